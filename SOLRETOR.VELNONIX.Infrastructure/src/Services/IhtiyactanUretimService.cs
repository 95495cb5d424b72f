/*
 * Turns a batch of need rows into production orders, one per row, each built from its recipe,
 * scaled to the requested quantity, filled with the row's reference fields, costed and saved.
 * UretimEmirleriniOlustur walks the rows and calls UretimEmriOlustur for each. A failure is
 * recorded on its row and does not stop the batch. A shared main production number is carried
 * across rows, and progress is reported as a percentage. Each order is saved inside its own call
 * before the next row starts.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Managers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class IhtiyactanUretimService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<IhtiyactanUretimService> _logger;

        public IhtiyactanUretimService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<IhtiyactanUretimService>();
        }

        /// <summary>
        /// Results go back on the same row objects: OlusanUretimId and OlusanUretimNo on success,
        /// Hata on failure.
        /// </summary>
        public List<IhtiyactanUretimSatiriDTO> UretimEmirleriniOlustur(List<IhtiyactanUretimSatiriDTO> satirlar, int kullaniciId, short firmaNo, short donemNo, IProgress<IlerlemeBilgisi> ilerleme = null)
        {
            // Null or empty input yields a new empty list rather than the argument.
            if (satirlar == null || satirlar.Count == 0)
                return new List<IhtiyactanUretimSatiriDTO>();

            int sayac = 0;
            // Seeds the shared main number from the first row that already has one. With ["",
            // "A1", ""], rows 1 and 3 both receive "A1".
            string anaUretimNo = satirlar.Select(x => x.AnaUretimNo).FirstOrDefault(x => !string.IsNullOrWhiteSpace(x));

            foreach (var satir in satirlar)
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(satir.AnaUretimNo))
                    {
                        satir.AnaUretimNo = anaUretimNo;
                    }

                    UretimEmriOlustur(satir, kullaniciId, firmaNo, donemNo);
                    // If no row supplied a main number, the first successfully created order's own
                    // number becomes the shared one. Rows that fail before that keep none.
                    if (string.IsNullOrWhiteSpace(anaUretimNo))
                    {
                        anaUretimNo = satir.OlusanUretimNo;
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is kept on the row, so the loop continues with the next
                    // row.
                    satir.Hata = ex.Message;
                    _logger.LogError(ex, "İhtiyaçtan üretim açılamadı. ReceteId: {ReceteId}, MalzemeKodu: {MalzemeKodu}", satir.ReceteId, satir.MalzemeKodu);
                }

                sayac++;
                if (ilerleme != null)
                {
                    // Integer percentage after each row, counting failed rows too. Three rows
                    // report 33, 66, 100.
                    ilerleme.Report(new IlerlemeBilgisi
                    {
                        SurecBilgisi = "Üretim Emirleri Oluşturuluyor...",
                        Yuzde = sayac * 100 / satirlar.Count
                    });
                }
            }

            return satirlar;
        }

        /// <summary>
        /// Builds the order from the recipe, scales it, copies the row's fields, updates costs,
        /// saves, then aligns work orders with the planning state.
        /// </summary>
        public Uretim UretimEmriOlustur(IhtiyactanUretimSatiriDTO satir, int kullaniciId, short firmaNo, short donemNo)
        {
            var receteUretimService = _velnonix.ServiceContext.ReceteUretimService;
            var uretim = receteUretimService.RecetedenUretimOlustur(satir.ReceteId, kullaniciId, firmaNo, donemNo);
            double receteMiktari = SeciliMamulReceteMiktariniAl(satir);

            // Scaling is skipped unless both quantities are positive, leaving the recipe's own
            // amounts. Recipe 4 and requested 10 give a duration factor of 2.5.
            if (receteMiktari > 0 && satir.UretilecekMiktar > 0)
            {
                receteUretimService.RecetedenUretimMiktarlariAyarla(receteMiktari, satir.UretilecekMiktar, uretim);
                receteUretimService.RecetedenUretimIsEmriSureleriAyarla(uretim, satir.UretilecekMiktar / receteMiktari);
            }

            // Runs before the DTO conversion and cost update so those see the copied fields.
            IhtiyacBilgileriniUretimeAktar(uretim, satir);

            var uretimDto = _velnonix.ServiceContext.UretimKayitService.UretimModelDtoModeleCevir(uretim);
            var uretimKayitManager = new UretimKayitManager(_velnonix, uretimDto, kullaniciId, firmaNo, donemNo);
            uretimKayitManager.MaliyetleriGuncelle();

            _velnonix.ServiceContext.UretimKayitService.DegistirKaydetHizli(ref uretim, uretimDto);

            if (uretim.PlanlamaDurumu.GetValueOrDefault() == UretimPlanlamaDurumu.Planlandi)
            {
                _velnonix.ServiceContext.UretimKayitService.UretimPlanlamaBilgileriniKaydet(uretim);
            }

            // The work-order alignment runs only after this save, using the order's Id and
            // planning state.
            _velnonix.SaveChanges();
            _velnonix.ServiceContext.PlanlamaDurumuService.IsEmirleriniUretimDurumunaUyarla(uretim.Id, uretim.PlanlamaDurumu);

            satir.OlusanUretimId = uretim.Id;
            satir.OlusanUretimNo = uretim.UretimNo;
            return uretim;
        }

        /// <summary>
        /// Returns the recipe's finished-product quantity for this row, or 0 when the recipe has
        /// none, which disables scaling above.
        /// </summary>
        private double SeciliMamulReceteMiktariniAl(IhtiyactanUretimSatiriDTO satir)
        {
            var receteMamulleri = _velnonix.ReceteMamulDb.ReceteIdIleBul(satir.ReceteId).Where(x => x.Tur == MamulTuru.Mamul).ToList();
            if (receteMamulleri.Count == 0)
                return 0;

            if (receteMamulleri.Count == 1)
                return receteMamulleri[0].Miktar;

            // With several products, match by ERP id first, then by material code when one is
            // given.
            var eslesenMamul = receteMamulleri.FirstOrDefault(x => x.MamulERPId == satir.MalzemeErpId);
            if (eslesenMamul == null && !string.IsNullOrWhiteSpace(satir.MalzemeKodu))
            {
                eslesenMamul = receteMamulleri.FirstOrDefault(x => x.MamulKodu == satir.MalzemeKodu);
            }

            // With no match, the quantities are summed: products of 2 and 3 give 5.
            return eslesenMamul?.Miktar ?? receteMamulleri.Sum(x => x.Miktar);
        }

        /// <summary>
        /// Blank row values never overwrite what the recipe put on the order.
        /// </summary>
        private void IhtiyacBilgileriniUretimeAktar(Uretim uretim, IhtiyactanUretimSatiriDTO satir)
        {
            if (!string.IsNullOrWhiteSpace(satir.UretimAciklamasi)) uretim.UretimAciklamasi = satir.UretimAciklamasi;
            if (!string.IsNullOrWhiteSpace(satir.UretimAciklamasi2)) uretim.UretimAciklamasi2 = satir.UretimAciklamasi2;
            if (!string.IsNullOrWhiteSpace(satir.UretimAciklamasi3)) uretim.UretimAciklamasi3 = satir.UretimAciklamasi3;
            if (!string.IsNullOrWhiteSpace(satir.UretimAciklamasi4)) uretim.UretimAciklamasi4 = satir.UretimAciklamasi4;
            if (!string.IsNullOrWhiteSpace(satir.EkAciklama)) uretim.EkAciklama = satir.EkAciklama;
            if (!string.IsNullOrWhiteSpace(satir.BelgeNo)) uretim.BelgeNo = satir.BelgeNo;
            if (!string.IsNullOrWhiteSpace(satir.CariKod)) uretim.CariKod = satir.CariKod;
            if (!string.IsNullOrWhiteSpace(satir.CariUnvan)) uretim.CariUnvan = satir.CariUnvan;
            if (!string.IsNullOrWhiteSpace(satir.SiparisNo)) uretim.SiparisNo = satir.SiparisNo;
            if (!string.IsNullOrWhiteSpace(satir.MusteriSiparisNumarasi)) uretim.MusteriSiparisNumarasi = satir.MusteriSiparisNumarasi;
            if (!string.IsNullOrWhiteSpace(satir.DokumanIzlemeNo)) uretim.DokumanIzlemeNo = satir.DokumanIzlemeNo;
            // Project code is cut to its first 50 characters.
            if (!string.IsNullOrWhiteSpace(satir.ProjeKodu)) uretim.ProjeKodu = satir.ProjeKodu.Length > 50 ? satir.ProjeKodu.Substring(0, 50) : satir.ProjeKodu;
            if (satir.SolretorProjeId.HasValue) uretim.SOLRETORProjeId = satir.SolretorProjeId;
            // Unlike the fields above, this is always assigned; a missing parent id becomes 0.
            uretim.UstUretimId = satir.UstUretimId.GetValueOrDefault();
            // Without a shared main number, the order points to itself as its main production.
            uretim.AnaUretimNo = string.IsNullOrWhiteSpace(satir.AnaUretimNo) ? uretim.UretimNo : satir.AnaUretimNo;
            uretim.IhracatAciklamasi = _velnonix.ServiceContext.UretimKayitService.IhracatAciklamasiAl(uretim.IhracatYapiliyorMu.GetValueOrDefault(), uretim.UretimNo, uretim.SiparisNo);
        }
    }
}
