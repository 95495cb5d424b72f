/*
 * Keeps the PlanlamaDurumu of IsEmri records and of their Uretim in step, working through
 * VELNONIXUnitOfWork. IsEmirleriPlanlamaDurumuAta writes a status onto IsEmri rows and saves them.
 * It then calls UretimPlanlamaDurumunuTuret once for each UretimId it touched, to recompute that
 * Uretim status from all of its IsEmri rows. IsEmirleriniUretimDurumunaUyarla works the other way,
 * pushing an Uretim status down onto its IsEmri rows. Each of these paths calls SaveChanges
 * itself.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class PlanlamaDurumuService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<PlanlamaDurumuService> _logger;

        public PlanlamaDurumuService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<PlanlamaDurumuService>();
        }

        public void IsEmriPlanlamaDurumuAta(int isEmriId, UretimPlanlamaDurumu durum)
        {
            IsEmirleriPlanlamaDurumuAta(new List<int> { isEmriId }, durum);
        }

        /// <summary>
        /// Returns at once on a null or empty list. A missing id throws VELNONIXException before
        /// SaveChanges, so updates made earlier in this call are not saved here.
        /// </summary>
        public void IsEmirleriPlanlamaDurumuAta(List<int> isEmriIdleri, UretimPlanlamaDurumu durum)
        {
            if (isEmriIdleri == null || isEmriIdleri.Count == 0)
            {
                return;
            }

            HashSet<int> etkilenenUretimIdleri = new HashSet<int>();

            // Distinct skips repeated ids. An IsEmri already at durum still adds its UretimId, so
            // that Uretim is re-derived anyway.
            foreach (int isEmriId in isEmriIdleri.Distinct())
            {
                IsEmri isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);
                if (isEmri == null)
                {
                    throw new VELNONIXException($"İş emri bulunamadı (Id: {isEmriId})");
                }

                etkilenenUretimIdleri.Add(isEmri.UretimId);

                if (isEmri.PlanlamaDurumu == durum)
                {
                    continue;
                }

                isEmri.PlanlamaDurumu = durum;
                _velnonix.IsEmriDb.Guncelle(isEmri);
            }

            // Saved before derivation, because UretimPlanlamaDurumunuTuret reads the IsEmri rows
            // again by UretimId.
            _velnonix.SaveChanges();

            foreach (int uretimId in etkilenenUretimIdleri)
            {
                UretimPlanlamaDurumunuTuret(uretimId);
            }
        }

        public void IsEmirleriniUretimDurumunaUyarla(int uretimId, UretimPlanlamaDurumu? uretimDurumu)
        {
            // A null status is treated as Planlaniyor.
            UretimPlanlamaDurumu durum = uretimDurumu ?? UretimPlanlamaDurumu.Planlaniyor;

            List<IsEmri> isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId);
            if (isEmirleri.Count == 0)
            {
                return;
            }

            List<IsEmri> degisecekIsEmirleri;

            // Planlandi is written onto every IsEmri not yet at it. Any other status is applied
            // only when all IsEmri are Planlandi, and then it replaces all of them. For example,
            // statuses {Planlandi, Planlaniyor} with durum Planlaniyor return without any writes.
            if (durum == UretimPlanlamaDurumu.Planlandi)
            {
                degisecekIsEmirleri = isEmirleri.Where(x => x.PlanlamaDurumu != UretimPlanlamaDurumu.Planlandi).ToList();
            }
            else if (isEmirleri.All(x => x.PlanlamaDurumu == UretimPlanlamaDurumu.Planlandi))
            {
                degisecekIsEmirleri = isEmirleri;
            }
            else
            {
                return;
            }

            if (degisecekIsEmirleri.Count == 0)
            {
                return;
            }

            foreach (var isEmri in degisecekIsEmirleri)
            {
                isEmri.PlanlamaDurumu = durum;
                _velnonix.IsEmriDb.Guncelle(isEmri);
            }

            _velnonix.SaveChanges();
        }

        public void UretimPlanlamaDurumunuTuret(int uretimId)
        {
            List<IsEmri> isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId);
            if (isEmirleri.Count == 0)
            {
                return;
            }

            // The Uretim is Planlandi only when all its IsEmri are Planlandi. Any other mix, such
            // as {Planlandi, Planlaniyor}, gives Planlaniyor.
            UretimPlanlamaDurumu hesaplananDurum = isEmirleri.All(x => x.PlanlamaDurumu == UretimPlanlamaDurumu.Planlandi)
                ? UretimPlanlamaDurumu.Planlandi
                : UretimPlanlamaDurumu.Planlaniyor;

            Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            // A null stored status is compared as the enum default. When the stored value already
            // matches, nothing is saved and the planned-production record is left as it is.
            if (uretim == null || uretim.PlanlamaDurumu.GetValueOrDefault() == hesaplananDurum)
            {
                return;
            }

            uretim.PlanlamaDurumu = hesaplananDurum;
            _velnonix.UretimDb.Guncelle(uretim);

            _velnonix.SaveChanges();

            // The PlanlananUretim record follows the new status. It is created on Planlandi if
            // absent and deleted on Planlaniyor if present, and the Uretim is fetched again for
            // the create call.
            bool planlanmisUretimVar = _velnonix.PlanlananUretimDb.UretimIdIleBul(uretimId) != null;
            UretimKayitService uretimKayitService = _velnonix.ServiceContext.UretimKayitService;

            if (hesaplananDurum == UretimPlanlamaDurumu.Planlandi && !planlanmisUretimVar)
            {
                uretimKayitService.UretimPlanlamaBilgileriniKaydet(_velnonix.UretimDb.IdIleBul(uretimId));
            }
            else if (hesaplananDurum == UretimPlanlamaDurumu.Planlaniyor && planlanmisUretimVar)
            {
                uretimKayitService.UretimPlanlamaBilgileriniSil(uretimId);
            }

            // A second save stores the changes made through UretimKayitService.
            _velnonix.SaveChanges();

            _logger.LogInformation("Üretim planlama durumu iş emirlerinden türetildi. UretimId: {UretimId}, Durum: {Durum}",
                uretimId, hesaplananDurum);
        }
    }
}
