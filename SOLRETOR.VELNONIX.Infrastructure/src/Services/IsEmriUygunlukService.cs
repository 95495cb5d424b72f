/*
 * Prepares and confirms the schedule of a single work order. Each public entry loads the order
 * through IsEmriAl, which throws when it is absent. OnizlemeOlustur picks a start time by mode,
 * asks PlanlamaTakvimiService for free calendar intervals, splits them at special shift bounds and
 * marks pieces that overlap operator leave. Onayla passes the accepted pieces back to the same
 * service to write the plan. Both refuse an order whose planning state is already Planlandi, so
 * YenidenPlanlamayaCek has to move it back to Planlaniyor before it can be replanned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class IsEmriUygunlukService
    {
        /// <summary>
        /// Thrown by both OnizlemeOlustur and Onayla when the order's state is Planlandi.
        /// </summary>
        private const string KesinlesmisPlanMesaji =
            "İş emrinin planlaması 'Planlandı' olarak kesinleşmiş. Yeniden planlamak için önce 'Planlanıyor' durumuna çekilmelidir.";

        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly PlanlamaTakvimiService _planlamaTakvimiService;

        public IsEmriUygunlukService(VELNONIXUnitOfWork velnonix, PlanlamaTakvimiService planlamaTakvimiService)
        {
            _velnonix = velnonix;
            _planlamaTakvimiService = planlamaTakvimiService;
        }

        /// <summary>
        /// Gives a date only for a route of continuous type; for example, an order at sequence 3
        /// takes the end date of the sequence 2 order in the same production. It yields null when
        /// the route is missing or of another type, when no predecessor exists (as for the first
        /// operation), or when the predecessor has no end date.
        /// </summary>
        public DateTime? SurecliRotaOncekiOperasyonBitisiniBul(IsEmri isEmri)
        {
            var rota = _velnonix.RotaDb.IdIleBul(isEmri.RotaId);
            if (rota == null || rota.SurecTuru != RotaSurecTuru.Surecli)
                return null;

            var oncekiOperasyon = _velnonix.IsEmriDb.UretimIdIleBul(isEmri.UretimId)
                .FirstOrDefault(x => x.OperasyonSirasi == isEmri.OperasyonSirasi - 1);

            return oncekiOperasyon?.BitisTarihi;
        }

        public DateTime BaslangicTarihiniBelirle(
            IsEmri isEmri,
            PlanlamaBaslangicModu mod,
            DateTime? belirliTarih = null,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null)
        {
            // Every mode falls back to DateTime.Now when its source yields no date, and any
            // unlisted mode is handled like SonIsEmrindenSonra.
            switch (mod)
            {
                case PlanlamaBaslangicModu.SurecliRotaBitisi:
                    return SurecliRotaOncekiOperasyonBitisiniBul(isEmri)
                           ?? DateTime.Now;
                case PlanlamaBaslangicModu.BelirliTarih:
                    return belirliTarih ?? DateTime.Now;
                case PlanlamaBaslangicModu.Bugun:
                    return DateTime.Now;
                case PlanlamaBaslangicModu.SonIsEmrindenSonra:
                default:
                    // Latest end date among plans for the same operation, filtered by the given
                    // station, machine and operator; the order's own Id is passed as well.
                    return _velnonix.IsEmriPlanlamaDb.SonBitisTarihiniBul(isEmri.OperasyonId, istasyonId, makineId, operatorNo, isEmri.Id)
                           ?? DateTime.Now;
            }
        }

        /// <summary>
        /// True only when the stored state is Planlandi.
        /// </summary>
        public bool PlanlamaKesinlesmisMi(int isEmriId)
        {
            return KesinlesmisMi(IsEmriAl(isEmriId));
        }

        public void YenidenPlanlamayaCek(int isEmriId)
        {
            PlanlamaDurumuAta(isEmriId, UretimPlanlamaDurumu.Planlaniyor);
        }

        public void PlanlamayiKesinlestir(int isEmriId)
        {
            PlanlamaDurumuAta(isEmriId, UretimPlanlamaDurumu.Planlandi);
        }

        /// <summary>
        /// iş emrinin genel planlama durumunu (Planlanıyor / Planlandı) ata.
        /// </summary>
        private void PlanlamaDurumuAta(int isEmriId, UretimPlanlamaDurumu durum)
        {
            _velnonix.ServiceContext.PlanlamaDurumuService.IsEmriPlanlamaDurumuAta(isEmriId, durum);
        }

        public List<PlanlamaOnizlemeParcasi> OnizlemeOlustur(
            int isEmriId,
            PlanlamaBaslangicModu baslangicModu,
            DateTime? belirliBaslangicTarihi = null,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            PlanlamaSecenekleri secenekler = null)
        {
            var isEmri = IsEmriAl(isEmriId);

            if (KesinlesmisMi(isEmri))
                throw new VELNONIXException(KesinlesmisPlanMesaji);

            var operasyon = _velnonix.OperasyonDb.IdIleBul(isEmri.OperasyonId);
            // A zero or negative duration is rejected here, before any calendar lookup.
            var planlananSure = isEmri.PlanlananSureAl();
            if (planlananSure <= TimeSpan.Zero)
                throw new VELNONIXException("İş emrinin planlanacak bir süresi yok.");

            // When the caller supplies an options object, that same object is changed, so its
            // HaricTutulacakIsEmriId is left set to this order after the call.
            secenekler = secenekler ?? new PlanlamaSecenekleri();
            secenekler.HaricTutulacakIsEmriId = isEmriId;

            var baslangic = BaslangicTarihiniBelirle(isEmri, baslangicModu, belirliBaslangicTarihi, istasyonId, makineId, operatorNo);
            var araliklar = _planlamaTakvimiService.OnizlemeOlustur(
                baslangic,
                planlananSure,
                operasyon,
                istasyonId,
                makineId,
                operatorNo,
                secenekler);

            // An empty result means no usable time was found from the start date onward.
            if (araliklar.Count == 0)
                throw new VELNONIXException("Verilen tarihten itibaren çalışma takviminde uygun zaman aralığı bulunamadı. Çalışma takvimi, vardiya tanımları veya kaynak doluluk durumunu kontrol edin.");

            // The definition is loaded for the span from the earliest piece start to the latest
            // piece end, so that every special shift touching a piece is present for the split
            // below.
            var aralik = _planlamaTakvimiService.TakvimTaniminiYukle(
                araliklar.Min(x => x.Baslangic),
                araliklar.Max(x => x.Bitis),
                operasyon,
                secenekler);
            var onizleme = CalismaTakvimiHesaplayici.OzelVardiyaSinirlarindanBol(
                araliklar,
                aralik.OzelVardiyalar,
                istasyonId,
                operatorNo);

            // Leave is checked only when an operator is given and the operation is not flagged
            // OperatorBagimli; a missing operation also passes. Pieces that fall in leave keep
            // their place and only receive a warning text.
            if (operatorNo != null && operasyon?.OperatorBagimli != true)
            {
                foreach (var parca in onizleme.Where(x =>
                             _velnonix.OperatorIzinDb.IlgiliTarihlerteOperatorIzniTanimliMi(x.Baslangic, x.Bitis, operatorNo.Value)))
                {
                    parca.Uyari = "Operatör bu tarih aralığında izinli.";
                }
            }

            return onizleme;
        }

        public IsEmriPlanlamaGrup Onayla(
            int isEmriId,
            List<PlanlamaOnizlemeParcasi> onaylanmisParcalar,
            int? istasyonId = null,
            int? makineId = null,
            int? operatorNo = null,
            string aciklama = null)
        {
            var isEmri = IsEmriAl(isEmriId);

            if (KesinlesmisMi(isEmri))
                throw new VELNONIXException(KesinlesmisPlanMesaji);

            var operasyon = _velnonix.OperasyonDb.IdIleBul(isEmri.OperasyonId);
            // True when the operation is missing or when break times are not counted into the
            // duration.
            var gercekCalismaSuresiAyarli = operasyon == null || !operasyon.CalismaAralariniSureyeDahilEt;

            return _planlamaTakvimiService.IsEmriniPlanla(
                isEmriId,
                onaylanmisParcalar,
                istasyonId,
                makineId,
                operatorNo,
                gercekCalismaSuresiAyarli,
                aciklama,
                isEmriId,
                true);
        }

        /// <summary>
        /// Callers never receive null; a missing order becomes a VELNONIXException that carries the
        /// Id.
        /// </summary>
        private IsEmri IsEmriAl(int isEmriId)
        {
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);
            if (isEmri == null)
                throw new VELNONIXException($"İş emri bulunamadı (Id: {isEmriId})");
            return isEmri;
        }

        private static bool KesinlesmisMi(IsEmri isEmri)
        {
            return isEmri.PlanlamaDurumu == UretimPlanlamaDurumu.Planlandi;
        }
    }
}
