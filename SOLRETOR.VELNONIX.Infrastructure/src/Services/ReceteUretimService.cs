/*
 * Turns a stored recipe into a production order in two ways. One builds an unsaved UretimDTO:
 * RecetedenUretimDTOOlustur makes a new one, and ReceteyiMevcutUretimeAktar refills an existing
 * DTO while keeping its identity and order fields. The other, RecetedenUretimOlustur, writes
 * Uretim entities and their children through the unit of work. Both paths first load the recipe
 * into the shared _recete field, then copy the header, products (mamul), consumptions (sarf),
 * route plans as work orders with machines and equipment, and attribute sets, filling
 * production-only fields from system settings, DateTime.Now or fixed defaults. The saving path
 * runs in one transaction and saves after the header, each product and each work order, so
 * generated Ids can key child records. Two further public methods rescale a saved production: one
 * divides product and consumption quantities by a ratio, the other multiplies the durations of
 * quantity-dependent work orders.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Stateful service: one instance holds one current recipe in _recete, and every private helper
    /// below reads that field, so helpers only work after a public entry point has loaded it.
    /// </summary>
    public class ReceteUretimService
    {
        /// <summary>
        /// Unit of work used for everything here: repositories (the ...Db members), system
        /// settings, other services through ServiceContext, and the BeginTransaction, SaveChanges,
        /// CommitTransaction and RollbackTransaction calls.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<UretimService> _logger;

        /// <summary>
        /// Recipe loaded by RecetedenUretimDTOOlustur or RecetedenUretimOlustur; each of those
        /// calls overwrites it, and the helpers read it instead of taking the recipe as a
        /// parameter.
        /// </summary>
        private Recete _recete;

        public ReceteUretimService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<UretimService>();
        }

        /// <summary>
        /// theAPP tarafında reçeteyi üretimin kendi DTO bilgilerine çevirir
        /// </summary>
        /// <param name="receteId"></param>
        /// <param name="kullaniciId"></param>
        /// <param name="donemNo"></param>
        /// <returns></returns>
        public UretimDTO RecetedenUretimDTOOlustur(int receteId, int kullaniciId, short donemNo)
        {
            // The DTO's lists are filled by Add calls without null checks, so this path needs a
            // new UretimDTO to start with non-null Mamuller, Sarflar and IsEmirleri.
            var uretimDTO = new UretimDTO();
            // Must come before ReceteyiUretimDTOyaAktar, which reads _recete throughout; nothing
            // is saved on this path, so the returned DTO is only an in-memory proposal.
            _recete = _velnonix.ReceteDb.IdIleBul(receteId);

            ReceteyiUretimDTOyaAktar(uretimDTO, kullaniciId, donemNo);
            return uretimDTO;
        }

        /// <summary>
        /// Mevcdut üretimin bilgilerini reçete DTO olarak hazırlanan üretime aktarır
        /// </summary>
        /// <param name="hedef">Reçeteden bilgileri aktarılan DTO</param>
        /// <param name="receteId">Reçete</param>
        /// <param name="kullaniciId">Aktarmayı yapan kullanıcı</param>
        /// <param name="donemNo">Dönem no</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void ReceteyiMevcutUretimeAktar(UretimDTO hedef, int receteId, int kullaniciId, short donemNo)
        {
            // Checked before the recipe is loaded, so a null target fails without touching the
            // repositories or the shared _recete field.
            if (hedef == null)
            {
                throw new ArgumentNullException(nameof(hedef));
            }

            // kaynak is built by the same code as a brand-new DTO, so it carries freshly generated
            // numbers, dates and status; the fields captured next decide which of those reach
            // hedef.
            var kaynak = RecetedenUretimDTOOlustur(receteId, kullaniciId, donemNo);

            // Captures hedef's identity, numbering, dates and order, quote and project links, so
            // the existing production keeps them after the recipe data is copied in.
            int id = hedef.Id;
            string uretimNo = hedef.UretimNo;
            string belgeNo = hedef.BelgeNo;
            string anaUretimNo = hedef.AnaUretimNo;
            string grupNo = hedef.GrupNo;
            DateTime kayitTarihi = hedef.KayitTarihi;
            DateTime baslangicTarihi = hedef.BaslangicTarihi;
            DateTime bitisTarihi = hedef.BitisTarihi;
            DateTime terminTarihi = hedef.TerminTarihi;
            string uretimIzlemeNo = hedef.UretimIzlemeNo;
            string siparisNo = hedef.SiparisNo;
            string musteriSiparisNumarasi = hedef.MusteriSiparisNumarasi;
            string projeKodu = hedef.ProjeKodu;
            int? solretorProjeId = hedef.SOLRETORProjeId;
            string teklifNo = hedef.TeklifNo;
            int? teklifId = hedef.TeklifId;
            string dokumanIzlemeNo = hedef.DokumanIzlemeNo;
            // Recipe-derived values overwrite hedef; fields not assigned in this block or restored
            // below, such as FirmaNo, DonemNo, RezerveDurumu and KaliteKontrolSonuc, keep hedef's
            // own values.
            hedef.ReceteId = kaynak.ReceteId;
            hedef.ReceteKodu = kaynak.ReceteKodu;
            hedef.ReceteAciklamasi = kaynak.ReceteAciklamasi;
            hedef.ReceteOnayi = kaynak.ReceteOnayi;
            hedef.UretimAciklamasi = kaynak.UretimAciklamasi;
            hedef.Durum = kaynak.Durum;
            hedef.IsyeriNo = kaynak.IsyeriNo;
            hedef.Isyeri = kaynak.Isyeri;
            hedef.Fabrika = kaynak.Fabrika;
            hedef.SarfFireAmbari = kaynak.SarfFireAmbari;
            hedef.UretimAmbari = kaynak.UretimAmbari;
            hedef.UretimAmbarNo = kaynak.UretimAmbarNo;
            hedef.Miktar = kaynak.Miktar;
            hedef.MaliyetMalzemeToplam = kaynak.MaliyetMalzemeToplam;
            hedef.MaliyetMasrafToplam = kaynak.MaliyetMasrafToplam;
            hedef.MaliyetGenelToplam = kaynak.MaliyetGenelToplam;
            hedef.MaliyetToplamDoviz = kaynak.MaliyetToplamDoviz;
            hedef.MaliyetToplamEURO = kaynak.MaliyetToplamEURO;
            hedef.CariKod = kaynak.CariKod;
            hedef.CariUnvan = kaynak.CariUnvan;
            hedef.OzelKod1 = kaynak.OzelKod1;
            hedef.OzelKod2 = kaynak.OzelKod2;
            hedef.OzelKod3 = kaynak.OzelKod3;
            hedef.DosyaVeritabani = kaynak.DosyaVeritabani;
            hedef.Tarif = kaynak.Tarif;
            hedef.TarifId = kaynak.TarifId;
            hedef.MamulSarfHesaplamaYonu = kaynak.MamulSarfHesaplamaYonu;
            hedef.MamulSarfHesaplamaTuru = kaynak.MamulSarfHesaplamaTuru;
            hedef.DovizKuru = kaynak.DovizKuru;
            hedef.DovizTuru = kaynak.DovizTuru;
            hedef.MuhasebeKarsiHesapId = kaynak.MuhasebeKarsiHesapId;
            hedef.MuhasebeKarsiHesapKodu = kaynak.MuhasebeKarsiHesapKodu;
            hedef.MuhasebeKarsiHesapAciklamasi = kaynak.MuhasebeKarsiHesapAciklamasi;
            hedef.ParaBirimiTur = kaynak.ParaBirimiTur;
            hedef.UretimTuru = kaynak.UretimTuru;
            hedef.PlanlamaDurumu = kaynak.PlanlamaDurumu;
            hedef.SarfToplamMiktari = kaynak.SarfToplamMiktari;
            hedef.MiktarHesaplamaBirimi = kaynak.MiktarHesaplamaBirimi;
            hedef.EtiketTasarimReferanslari = kaynak.EtiketTasarimReferanslari;
            hedef.EtiketAciklamaSatirlari = kaynak.EtiketAciklamaSatirlari;
            hedef.KaliteKontrolZorunlulugu = kaynak.KaliteKontrolZorunlulugu;
            hedef.KaliteKontrolFormReferanslari = kaynak.KaliteKontrolFormReferanslari;
            hedef.MamulMasrafMerkeziId = kaynak.MamulMasrafMerkeziId;
            hedef.SarfMasrafMerkeziId = kaynak.SarfMasrafMerkeziId;
            hedef.MuhasebeMasrafMerkeziId = kaynak.MuhasebeMasrafMerkeziId;
            hedef.IhracatYapiliyorMu = kaynak.IhracatYapiliyorMu;
            hedef.IhracatAciklamasi = kaynak.IhracatAciklamasi;
            hedef.CikisKontrolBirimi = kaynak.CikisKontrolBirimi;
            hedef.UretimdenGirisCikisEsitlikDurumu = kaynak.UretimdenGirisCikisEsitlikDurumu;
            hedef.OzellikSeti = kaynak.OzellikSeti;
            hedef.OzellikDegerleri = kaynak.OzellikDegerleri;

            // An existing list is cleared and reused rather than replaced, so any caller holding a
            // reference to hedef.Mamuller sees the new rows; a null list is created instead. The
            // added items are the same objects that kaynak holds.
            if (hedef.Mamuller == null)
            {
                hedef.Mamuller = new List<UretimMamulDTO>();
            }
            else
            {
                hedef.Mamuller.Clear();
            }

            hedef.Mamuller.AddRange(kaynak.Mamuller);

            // Same clear-or-create rule for the consumption list: the old rows are all dropped,
            // none are merged with the recipe's.
            if (hedef.Sarflar == null)
            {
                hedef.Sarflar = new List<UretimSarfDTO>();
            }
            else
            {
                hedef.Sarflar.Clear();
            }

            hedef.Sarflar.AddRange(kaynak.Sarflar);

            // Work orders are replaced in the same way, so any work orders hedef had before are
            // discarded in favour of the recipe's route plans.
            if (hedef.IsEmirleri == null)
            {
                hedef.IsEmirleri = new List<IsEmriDTO>();
            }
            else
            {
                hedef.IsEmirleri.Clear();
            }

            hedef.IsEmirleri.AddRange(kaynak.IsEmirleri);

            // Writes the captured values back as the last step, so after the call hedef keeps
            // these fields rather than the ones generated for kaynak.
            hedef.Id = id;
            hedef.UretimNo = uretimNo;
            hedef.BelgeNo = belgeNo;
            hedef.AnaUretimNo = anaUretimNo;
            hedef.GrupNo = grupNo;
            hedef.KayitTarihi = kayitTarihi;
            hedef.BaslangicTarihi = baslangicTarihi;
            hedef.BitisTarihi = bitisTarihi;
            hedef.TerminTarihi = terminTarihi;
            hedef.UretimIzlemeNo = uretimIzlemeNo;
            hedef.SiparisNo = siparisNo;
            hedef.MusteriSiparisNumarasi = musteriSiparisNumarasi;
            hedef.ProjeKodu = projeKodu;
            hedef.SOLRETORProjeId = solretorProjeId;
            hedef.TeklifNo = teklifNo;
            hedef.TeklifId = teklifId;
            hedef.DokumanIzlemeNo = dokumanIzlemeNo;
        }

        /// <summary>
        /// Reçete bilgilerini üretimin kendi DTO bilgilerine çevirir
        /// </summary>
        /// <param name="uretimDTO"></param>
        /// <param name="kullaniciId"></param>
        /// <param name="donemNo"></param>
        private void ReceteyiUretimDTOyaAktar(UretimDTO uretimDTO, int kullaniciId, short donemNo)
        {
            //reçete bilgileri
            string yeniUretimNo = _velnonix.ServiceContext.UretimService.YeniUretimNoAl(Convert.ToInt16(_recete.FirmaNo));
            // One timestamp is taken and reused for the record, start, end and due dates, so all
            // of them hold exactly the same instant.
            var tarih = DateTime.Now;

            // The single new number feeds UretimNo, BelgeNo, AnaUretimNo and GrupNo, so a fresh
            // production starts as its own document, main production and group.
            uretimDTO.UretimNo = yeniUretimNo;
            uretimDTO.FirmaNo = _recete.FirmaNo.ToString();
            uretimDTO.DonemNo = donemNo;
            // The default status comes from system settings via a short cast, so the setting's
            // numeric value must match a UretimDurumu member.
            uretimDTO.Durum = (UretimDurumu)(short)_velnonix.SistemAyarlari.VarsayilanUretimDurumu;
            uretimDTO.BelgeNo = yeniUretimNo;
            uretimDTO.UretimAciklamasi = _recete.ReceteAciklamasi;
            uretimDTO.KayitTarihi = tarih;
            // Stored as text; ReceteSarflariUretimSarfDTOyaAktar converts it back with
            // Convert.ToInt32, which round-trips because it came from an int Id.
            uretimDTO.ReceteId = _recete.Id.ToString();
            uretimDTO.ReceteKodu = _recete.ReceteKodu;
            uretimDTO.ReceteAciklamasi = _recete.ReceteAciklamasi;
            uretimDTO.ReceteOnayi = _recete.ReceteOnayi;
            uretimDTO.IsyeriNo = _recete.IsyeriNo;
            uretimDTO.Isyeri = _recete.Isyeri;
            uretimDTO.SarfFireAmbari = _recete.SarfFireAmbari;
            uretimDTO.UretimAmbari = _recete.UretimAmbari;
            uretimDTO.UretimAmbarNo = _recete.UretimAmbarNo;
            // Total quantity is the sum over all recipe products; for products of 10 and 5 it
            // becomes 15, and an empty product list gives 0.
            uretimDTO.Miktar = _recete.Mamuller.Sum(x => x.Miktar);
            uretimDTO.MaliyetMalzemeToplam = _recete.MaliyetMalzemeToplam;
            uretimDTO.MaliyetMasrafToplam = _recete.MaliyetMasrafToplam;
            uretimDTO.MaliyetGenelToplam = _recete.MaliyetGenelToplam;
            uretimDTO.CariKod = _recete.CariKod;
            uretimDTO.CariUnvan = _recete.CariUnvan;
            uretimDTO.OzelKod1 = _recete.OzelKod1;
            uretimDTO.OzelKod2 = _recete.OzelKod2;
            uretimDTO.OzelKod3 = _recete.OzelKod3;
            uretimDTO.DosyaVeritabani = _recete.DosyaVeritabani;
            uretimDTO.Tarif = _recete.Tarif;
            uretimDTO.TarifId = _recete.TarifId;
            uretimDTO.MamulSarfHesaplamaYonu = _recete.MamulSarfHesaplamaYonu;
            uretimDTO.MamulSarfHesaplamaTuru = _recete.MamuldenSarfHesaplamaTuru;
            // The exchange rate starts at 0 while the currency type comes from settings rather
            // than from the recipe.
            uretimDTO.DovizKuru = 0;
            uretimDTO.DovizTuru = (short)_velnonix.SistemAyarlari.UretimDovizTuru;
            uretimDTO.Fabrika = _recete.Fabrika;

            // Start, end and due dates all equal the creation instant; nothing here derives an end
            // date from work order durations.
            uretimDTO.BaslangicTarihi = tarih;
            uretimDTO.BitisTarihi = tarih;
            uretimDTO.TerminTarihi = tarih;
            // Runs on the DTO as filled so far, so fields assigned after this line, such as
            // AnaUretimNo and GrupNo, are still unset when the tracking number is built.
            uretimDTO.UretimIzlemeNo = _velnonix.ServiceContext.UretimService.UretimIzlemeNumarasiOlustur(uretimDTO);
            uretimDTO.UretimdenGirisCikisEsitlikDurumu = UretimdenGirisCikisEsitlikDurumu.MiktarYok;
            uretimDTO.RezerveDurumu = 0;
            uretimDTO.KaliteKontrolSonuc = UretimKaliteKontrolSonucu.Tanimsiz;
            uretimDTO.AnaUretimNo = yeniUretimNo;
            uretimDTO.CikisKontrolBirimi = UretimKontrolBirimi.Mamul;
            // A recipe without an accounting counter-account id gives 0 here, while its code and
            // description are copied as they are.
            uretimDTO.MuhasebeKarsiHesapId = _recete.MuhasebeKarsiHesapId ?? 0;
            uretimDTO.MuhasebeKarsiHesapKodu = _recete.MuhasebeKarsiHesapKodu;
            uretimDTO.MuhasebeKarsiHesapAciklamasi = _recete.MuhasebeKarsiHesapAciklamasi;
            uretimDTO.AMBFIS = 0;
            uretimDTO.DepoKontrol = 0;
            uretimDTO.MaliyetMalzemeToplam = _recete.MaliyetMalzemeToplam;
            uretimDTO.MaliyetMasrafToplam = _recete.MaliyetMasrafToplam;
            uretimDTO.MaliyetGenelToplam = _recete.MaliyetGenelToplam;
            // In this DTO path the foreign-currency and EURO cost totals are copied from the
            // recipe.
            uretimDTO.MaliyetToplamDoviz = _recete.MaliyetToplamDoviz;
            uretimDTO.MaliyetToplamEURO = _recete.MaliyetToplamEURO;
            uretimDTO.EkMaliyetToplam = 0;
            uretimDTO.UYNT = 0;
            uretimDTO.ERPFisiIslendi = 0;
            uretimDTO.ParaBirimiTur = _recete.ParaBirimiTur;
            uretimDTO.GrupNo = yeniUretimNo;
            // Cast by numeric value, so each ReceteTuru value must match a VarsayilanUretimTuru
            // member with the same number.
            uretimDTO.UretimTuru = (VarsayilanUretimTuru)_recete.ReceteTuru;
            uretimDTO.PlanlamaDurumu = _velnonix.SistemAyarlari.UretimPlanlamaDurumu;
            // Only rows of type Malzeme count; with Malzeme rows of 4 and 6 and one other row of
            // 2, the total is 10.
            uretimDTO.SarfToplamMiktari = _recete.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Miktar);
            uretimDTO.MiktarHesaplamaBirimi = _recete.MiktarHesaplamaBirimi;
            uretimDTO.EtiketTasarimReferanslari = _recete.EtiketTasarimReferanslari;
            uretimDTO.EtiketAciklamaSatirlari = _recete.EtiketAciklamaSatirlari;
            // The boolean setting is stored as a short flag: true gives 1, false gives 0.
            uretimDTO.KaliteKontrolZorunlulugu = (short)(_velnonix.SistemAyarlari.UretimKaliteKontrolZorunluluk ? 1 : 0);
            uretimDTO.IhracatYapiliyorMu = _velnonix.SistemAyarlari.IhracatUretimiYapilacakMi;
            uretimDTO.KaliteKontrolFormReferanslari = _recete.KaliteKontrolFormReferanslari;

            uretimDTO.MamulMasrafMerkeziId = _recete.MamulMasrafMerkeziId;
            uretimDTO.SarfMasrafMerkeziId = _recete.SarfMasrafMerkeziId;
            uretimDTO.MuhasebeMasrafMerkeziId = _recete.MuhasebeMasrafMerkeziId;

            uretimDTO.IhracatYapiliyorMu = _velnonix.SistemAyarlari.IhracatUretimiYapilacakMi;
            // A null export flag is treated as false; SiparisNo has not been assigned in this
            // method, so the call receives whatever the DTO started with.
            uretimDTO.IhracatAciklamasi = _velnonix.ServiceContext.UretimKayitService.IhracatAciklamasiAl(uretimDTO.IhracatYapiliyorMu ?? false, uretimDTO.UretimNo, uretimDTO.SiparisNo);

            //mamul bilgileri
            ReceteMamulleriUretimMamulDTOyaAktar(uretimDTO);

            //sarf bilgileri
            ReceteSarflariUretimSarfDTOyaAktar(uretimDTO);

            // iş emri(rota plni) bilgileri
            ReceteRotaPlanlariniUretimIsEmriDTOyaAktar(uretimDTO);

            // özellik bilgileri
            ReceteOzellikSetiUretimDTOyaAktar(uretimDTO, _recete, kullaniciId);
        }

        /// <summary>
        /// Reçeteye ait mamul bilgilerini üretimin kendi yapısına aktarlır
        /// </summary>
        /// <param name="uretimDTO"></param>
        private void ReceteMamulleriUretimMamulDTOyaAktar(UretimDTO uretimDTO)
        {
            // Recipe products are taken in their stored order; each becomes a new UretimMamulDTO
            // appended to the DTO's product list.
            foreach (var receteMamul in _recete.Mamuller)
            {
                var uretimMamul = new UretimMamulDTO();
                uretimMamul.IslemSira = receteMamul.IslemSira;
                uretimMamul.Tur = receteMamul.Tur;
                uretimMamul.MamulERPId = receteMamul.MamulERPId;
                uretimMamul.MamulKodu = receteMamul.MamulKodu;
                uretimMamul.MamulAciklamasi = receteMamul.MamulAciklamasi;
                uretimMamul.MamulAciklamasi2 = receteMamul.MamulAciklamasi2;
                uretimMamul.MamulAciklamasi3 = receteMamul.MamulAciklamasi3;
                uretimMamul.Carpan1 = receteMamul.Carpan1;
                uretimMamul.Carpan2 = receteMamul.Carpan2;
                uretimMamul.MalzemeIzlemeTuru = receteMamul.MalzemeIzlemeTuru;
                // The material type is always set to Mamul, whatever the recipe row holds.
                uretimMamul.MalzemeTuru = MalzemeTuru.Mamul;
                uretimMamul.BirimSetiId = receteMamul.BirimSetiId;
                uretimMamul.BirimId = receteMamul.BirimId;
                uretimMamul.Birim = receteMamul.Birim;
                uretimMamul.Miktar = receteMamul.Miktar;
                // Total and currency cost are copied, while per-unit costs, extra cost and
                // exchange rate are set to 0 further down.
                uretimMamul.Maliyet = receteMamul.Maliyet;
                uretimMamul.MaliyetDoviz = receteMamul.MaliyetDoviz;
                uretimMamul.MaliyetDagitimOrani = receteMamul.MaliyetDagitimOrani;
                uretimMamul.MiktarOran = receteMamul.MiktarOran;
                uretimMamul.Ambar = receteMamul.Ambar;
                uretimMamul.EkAciklama = receteMamul.EkAciklama;
                uretimMamul.Yukseklik = receteMamul.Yukseklik;
                uretimMamul.En = receteMamul.En;
                uretimMamul.Boy = receteMamul.Boy;
                uretimMamul.Ambar = receteMamul.Ambar;
                uretimMamul.MiktarM2 = receteMamul.MiktarM2;
                uretimMamul.MiktarM3 = receteMamul.MiktarM3;
                uretimMamul.PaketMiktari = receteMamul.PaketMiktari;
                uretimMamul.VaryantAdi = receteMamul.VaryantAdi;
                uretimMamul.VaryantKodu = receteMamul.VaryantKodu;
                uretimMamul.Istasyon = receteMamul.Istasyon;
                uretimMamul.IslemSira = receteMamul.IslemSira;
                uretimMamul.RotaTamamlamaZorunlulugu = receteMamul.RotaTamamlamaZorunluluk;
                uretimMamul.MasrafMerkeziId = receteMamul.MasrafMerkeziId;
                // ERP movement codes and cost-centre code start empty; the cost-centre id itself
                // is copied above.
                uretimMamul.ERPHareketOzelKodu = string.Empty;
                uretimMamul.ERPHareketOzelKodu2 = string.Empty;
                // Currency type comes from system settings for every product, not from the recipe
                // row.
                uretimMamul.DovizTuru = (short)_velnonix.SistemAyarlari.UretimDovizTuru;
                uretimMamul.MasrafMerkeziKod = string.Empty;
                uretimMamul.EkMaliyet = 0;
                uretimMamul.DovizKuru = 0;
                uretimMamul.BirimMaliyet = 0;
                uretimMamul.BirimMaliyetDoviz = 0;
                uretimDTO.Mamuller.Add(uretimMamul);
            }
        }

        /// <summary>
        /// Reçeteye ait sarf bilgilerini üretimin kendi yapısına aktarır
        /// </summary>
        /// <param name="uretimDTO"></param>
        private void ReceteSarflariUretimSarfDTOyaAktar(UretimDTO uretimDTO)
        {
            // Operation definitions attached to recipe consumptions are loaded once for the whole
            // recipe, using the recipe id stored on the DTO.
            var tanimlar = _velnonix.SarfOperasyonTanimDb.Bul(SarfOperasyonTanimTur.Recete, new SarfOperasyonTanimFiltre()
            {
                KayitId = Convert.ToInt32(uretimDTO.ReceteId),
            });

            // Groups definitions by consumption ERP id; definitions for ids 12, 12 and 15 give
            // keys 12 (two entries) and 15 (one entry).
            var toplu = tanimlar
                .GroupBy(x => x.SarfErpId)
                .ToDictionary(x => x.Key, x => x.ToList());

            // Sorted by SiraNo, so production consumptions follow the recipe's sequence numbers
            // instead of the stored order.
            foreach (var receteSarf in _recete.Sarflar.OrderBy(x => x.SiraNo))
            {
                var uretimSarf = new UretimSarfDTO();
                uretimSarf.SiraNo = receteSarf.SiraNo;
                uretimSarf.Tur = receteSarf.Tur;
                uretimSarf.SarfERPId = receteSarf.SarfERPId;
                uretimSarf.SarfKodu = receteSarf.SarfKodu;
                uretimSarf.SarfAciklamasi = receteSarf.SarfAciklamasi;
                uretimSarf.SarfAciklamasi2 = receteSarf.SarfAciklamasi2;
                uretimSarf.SarfAciklamasi3 = receteSarf.SarfAciklamasi3;
                uretimSarf.MalzemeIzlemeTuru = receteSarf.MalzemeIzlemeTuru;
                uretimSarf.MalzemeTuru = receteSarf.MalzemeTuru;
                uretimSarf.Carpan1 = receteSarf.Carpan1;
                uretimSarf.Carpan2 = receteSarf.Carpan2;
                uretimSarf.BirimSetiId = receteSarf.BirimSetiId;
                uretimSarf.BirimId = receteSarf.BirimId;
                uretimSarf.Birim = receteSarf.Birim;
                uretimSarf.Miktar = receteSarf.Miktar;
                uretimSarf.FireOrani = receteSarf.FireOrani;
                uretimSarf.FireMiktari = receteSarf.FireMiktari;
                uretimSarf.MaliyetTuru = receteSarf.MaliyetTuru;
                uretimSarf.BirimMaliyet = receteSarf.BirimMaliyet;
                uretimSarf.BirimMaliyetDoviz = receteSarf.BirimMaliyetDoviz;
                uretimSarf.Maliyet = receteSarf.Maliyet;
                uretimSarf.MaliyetDoviz = receteSarf.MaliyetDoviz;
                uretimSarf.DovizTuru = receteSarf.DovizTuru;
                uretimSarf.DovizKuru = receteSarf.DovizKuru;
                uretimSarf.DovizTarihi = receteSarf.DovizTarihi;
                uretimSarf.MarkUp = receteSarf.MarkUp;
                uretimSarf.MarkUpOrani = receteSarf.MarkUpOrani;
                uretimSarf.PaketMiktari = receteSarf.PaketMiktari;
                uretimSarf.HareketOzelKodId = receteSarf.HareketOzelKodId;
                uretimSarf.Ambar = receteSarf.Ambar;
                uretimSarf.EkAciklama = receteSarf.EkAciklama;
                uretimSarf.VaryantAdi = receteSarf.VaryantAdi;
                uretimSarf.VaryantKodu = receteSarf.VaryantKodu;
                uretimSarf.SevkiyatBilesenKontrol = receteSarf.SevkiyatBilesenKontrol;
                // The stock-check quantity always starts at 0 for a new production consumption.
                uretimSarf.MiktarDepoKontrol = 0;
                uretimSarf.MasrafCarpani = receteSarf.MasrafCarpani;
                uretimSarf.MasrafMerkeziId = receteSarf.MasrafMerkeziId;

                // Must run after SarfERPId is set, because that id is the lookup key for the
                // operation definitions.
                ReceteSarfOperasyonTanimiUretimeAktar(toplu, uretimSarf);

                uretimDTO.Sarflar.Add(uretimSarf);
            }
        }

        /// <summary>
        /// Writes the operation ids defined for this consumption's ERP id as a comma-separated
        /// string; every consumption row with the same ERP id gets the same string.
        /// </summary>
        private void ReceteSarfOperasyonTanimiUretimeAktar(Dictionary<int, List<SarfOperasyonTanim>> tanimlar, UretimSarfDTO sarfDTO)
        {
            // With no definitions for the recipe at all, SarfOperasyonTanimlari is left as it is.
            if (tanimlar.Count() == 0)
            {
                return;
            }

            // A consumption without definitions also leaves the field untouched instead of setting
            // an empty string.
            if (!tanimlar.TryGetValue(sarfDTO.SarfERPId, out var tanim))
            {
                return;
            }

            // Operation ids 3 and 7 become "3,7", in the order the definitions were grouped.
            sarfDTO.SarfOperasyonTanimlari = String.Join(",", tanim.Select(x => x.OperasyonId));
        }

        /// <summary>
        /// Reçeteye ait rota plan bilgilerini üretimin kendi iş emir yapısına aktarır
        /// </summary>
        /// <param name="uretimDTO"></param>
        private void ReceteRotaPlanlariniUretimIsEmriDTOyaAktar(UretimDTO uretimDTO)
        {
            // Plans are sorted by OperasyonSirasi, so work orders appear in operation sequence and
            // the first plan is the lowest sequence.
            var rotaPlanlari = _velnonix.ReceteRotaPlaniDb
                .ReceteIdIleBul(_recete.Id)
                .OrderBy(x => x.OperasyonSirasi);
            // The first plan's route sets the process type for all work orders; with no plans,
            // no work orders are added.
            if (!rotaPlanlari.Any())
            {
                return;
            }

            // The process type is read from the route record, not from the plan; both its display
            // text and its numeric value are copied into every work order.
            var rotaTuru = _velnonix.RotaDb.IdIleBul(rotaPlanlari.FirstOrDefault().RotaId).SurecTuru;

            // Operator assignments, operators and machines are loaded once and passed to the
            // helpers for each plan.
            var operasyonOperatorTanimlari = _velnonix.OperasyonOperatorDb.Listele();
            var istasyonOperatorTanimlari = _velnonix.IstasyonOperatorDb.Listele();
            var operatorlar = _velnonix.OperatorDb.Listele();
            var makineler = _velnonix.MakineDb.Listele();

            foreach (var rotaPlan in rotaPlanlari)
            {
                var isEmriDTO = new IsEmriDTO();
                isEmriDTO.RotaId = rotaPlan.RotaId;
                isEmriDTO.RotaAdi = rotaPlan.RotaAdi;
                isEmriDTO.RotaNo = rotaPlan.RotaNo;
                isEmriDTO.OperasyonId = rotaPlan.OperasyonId;
                isEmriDTO.OperasyonAdi = rotaPlan.OperasyonAdi;
                isEmriDTO.OperasyonNo = rotaPlan.OperasyonNo;
                isEmriDTO.IstasyonId = rotaPlan.IstasyonId;
                isEmriDTO.IstasyonAdi = rotaPlan.IstasyonAdi;
                // A plan without ISTSEC gets 0.
                isEmriDTO.ISTSEC = rotaPlan.ISTSEC ?? 0;
                isEmriDTO.IstasyonNo = rotaPlan.IstasyonNo;
                isEmriDTO.TarifId = rotaPlan.TarifId;
                isEmriDTO.Tarif = rotaPlan.Tarif;
                isEmriDTO.TarifIcerik = rotaPlan.TarifIcerik;
                // Every new work order starts waiting, with no partner, undefined quality result
                // and the new-production operation type.
                isEmriDTO.Durum = IsEmriDurumu.Beklemede;
                isEmriDTO.RotaSurecTuruAciklamasi = rotaTuru.ToDisplayString();
                // Sure is nullable on the plan; a plan without it makes .Value throw, which stops
                // the whole conversion.
                isEmriDTO.Sure = rotaPlan.Sure.Value;
                isEmriDTO.SureSaniye = rotaPlan.SureSaniye;
                isEmriDTO.SureDakika = rotaPlan.SureDakika;
                isEmriDTO.SureSaat = rotaPlan.SureSaat;
                isEmriDTO.SureGun = rotaPlan.SureGun;
                isEmriDTO.OperasyonSirasi = rotaPlan.OperasyonSirasi;
                isEmriDTO.IstasyondaGoruntulenmeTarihi = rotaPlan.IstasyondaGoruntulenmeTarihi;
                isEmriDTO.IstasyondaGoruntulenmeTuru = rotaPlan.IstasyondaGoruntulenmeTuru;
                isEmriDTO.MiktarBagimlilikDurumAciklamasi = rotaPlan.MiktarBagimlilikDurumAciklamasi;
                isEmriDTO.ExtraAciklama = string.Empty;
                isEmriDTO.PartnerNo = 0;
                isEmriDTO.PartnerOperatorAdi = string.Empty;
                isEmriDTO.PARTNERVM = 0;
                isEmriDTO.KaliteKontrolSonuc = IsEmriKaliteKontrolSonucu.Tanimsiz;
                isEmriDTO.Islem = IsEmriIslemTuru.YeniUretim;
                isEmriDTO.StatuId = 0;
                // Each work order reads DateTime.Now itself, so start times can differ slightly
                // from the production's own timestamp and from each other.
                isEmriDTO.BaslangicTarihi = DateTime.Now;
                // End is start plus the plan's day, hour, minute and second parts; 0 d 2 h 30 min
                // 0 s from 08:00 gives 10:30.
                isEmriDTO.BitisTarihi = isEmriDTO.BaslangicTarihi.Add(new TimeSpan(isEmriDTO.SureGun, isEmriDTO.SureSaat, isEmriDTO.SureDakika, isEmriDTO.SureSaniye));
                isEmriDTO.OPRTREF = 0;
                isEmriDTO.RevizeReferansi = 0;
                // Stores the numeric value of the route process type, while
                // RotaSurecTuruAciklamasi holds its display text.
                isEmriDTO.SurecDevamOnay = (short)rotaTuru;
                isEmriDTO.VardiyaId = string.Empty;
                // Operator ids are resolved for this operation and station within the work order's
                // start and end window, using the lists loaded before the loop.
                isEmriDTO.OperatorIdleri = IsEmriOperatorTanimlariniAl(isEmriDTO.OperasyonId, isEmriDTO.IstasyonId, isEmriDTO.BaslangicTarihi, isEmriDTO.BitisTarihi, operasyonOperatorTanimlari, istasyonOperatorTanimlari);
                // Turns the resolved operator references into names using the preloaded operator
                // list.
                isEmriDTO.OperatorAdi = _velnonix.OperatorDb.OperatorReferanslariniIsimlereCevir(isEmriDTO.OperatorIdleri, operatorlar);
                // Besides returning the machine list, this call also sets isEmriDTO.MakinelerAdi.
                isEmriDTO.Makineler = ReceteMakineEkipmanBilgileriniUretimIsEmriDTOyaAktar(rotaPlan.Id, isEmriDTO, makineler);
                uretimDTO.IsEmirleri.Add(isEmriDTO);
            }
        }

        /// <summary>
        /// Reçeteye ait özellik bilgilerini üretimin kendi özellik yapısına aktarır
        /// </summary>
        /// <param name="uretimDTO"></param>
        /// <param name="recete"></param>
        /// <param name="kullaniciId"></param>
        private void ReceteOzellikSetiUretimDTOyaAktar(UretimDTO uretimDTO, Recete recete, int kullaniciId)
        {
            // Looks up the recipe-level attribute set: module Recete, type Modul, and both record
            // ids equal to the recipe id.
            var receteOzelliSetFiltre = new OzellikSetiKayitlariFiltre()
            {
                Modul = OzellikModul.Recete,
                Tur = OzellikTurModul.Modul,
                KayitId = recete.Id,
                ModulKayitId = recete.Id
            };

            // Only the first matching set is used; with none, the DTO's header attribute set and
            // values are left unset.
            var receteOzellikSeti = (_velnonix.OzellikSetiKayitlariDb.Bul(receteOzelliSetFiltre)).FirstOrDefault();
            if (receteOzellikSeti != null)
            {
                // The copy points to the same attribute set definition but is tagged with the
                // Uretim module; no record ids are filled, since nothing is saved on this path.
                var uretimOzelikSet = new OzellikSetiKayitlari()
                {
                    Modul = OzellikModul.Uretim,
                    Tur = receteOzellikSeti.Tur,
                    OzellikSetiId = receteOzellikSeti.OzellikSetiId
                };

                uretimDTO.OzellikSeti = uretimOzelikSet;

                // Values use the same recipe-level keys as the set lookup above.
                var receteOzelliDegeriFiltre = new OzellikDegerKayitlariFiltre()
                {
                    Modul = OzellikModul.Recete,
                    Tur = OzellikTurModul.Modul,
                    KayitId = recete.Id,
                    ModulKayitId = recete.Id
                };

                var receteOzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(receteOzelliDegeriFiltre);
                var uretimOzellikDegerleri = new List<OzellikDegerKayitlari>();

                foreach (var receteOzellikDegeri in receteOzellikDegerleri)
                {
                    // Each value is copied with module Uretim, the current time and the requesting
                    // user as creator.
                    var uretimOzellikDegeri = new OzellikDegerKayitlari()
                    {
                        Modul = OzellikModul.Uretim,
                        Tur = receteOzellikDegeri.Tur,
                        OzellikId = receteOzellikDegeri.OzellikId,
                        OperasyonId = receteOzellikDegeri.OperasyonId,
                        OzellikSetId = receteOzellikDegeri.OzellikSetId,
                        OzellikDeger = receteOzellikDegeri.OzellikDeger,
                        OlusturulmaTarihi = DateTime.Now,
                        Olusturan = kullaniciId
                    };
                    uretimOzellikDegerleri.Add(uretimOzellikDegeri);
                }

                uretimDTO.OzellikDegerleri = uretimOzellikDegerleri;
            }

            // Product attributes are looked up per production product after the product list has
            // been filled.
            foreach (var mamulDTO in uretimDTO.Mamuller)
            {
                // The recipe product is matched by code and IslemSira; if two recipe products
                // share both, the first one's attributes are used for each.
                var receteMamul = recete.Mamuller.FirstOrDefault(x => x.MamulKodu == mamulDTO.MamulKodu && x.IslemSira == mamulDTO.IslemSira);
                if (receteMamul != null)
                {
                    // Product-level keys: type Mamul, KayitId is the recipe product's id and
                    // ModulKayitId is the recipe id.
                    var receteOzelliSetFiltre1 = new OzellikSetiKayitlariFiltre()
                    {
                        Modul = OzellikModul.Recete,
                        Tur = OzellikTurModul.Mamul,
                        KayitId = receteMamul.Id,
                        ModulKayitId = recete.Id
                    };

                    // As with the header, only the first product-level set found is copied;
                    // without one, the product's attributes stay unset.
                    var receteOzellikSeti1 = (_velnonix.OzellikSetiKayitlariDb.Bul(receteOzelliSetFiltre1)).FirstOrDefault();
                    if (receteOzellikSeti1 != null)
                    {
                        var uretimOzelikSet1 = new OzellikSetiKayitlari()
                        {
                            Modul = OzellikModul.Uretim,
                            Tur = receteOzellikSeti1.Tur,
                            OzellikSetiId = receteOzellikSeti1.OzellikSetiId
                        };

                        mamulDTO.OzellikSeti = uretimOzelikSet1;

                        var receteOzelliDegeriFiltre1 = new OzellikDegerKayitlariFiltre()
                        {
                            Modul = OzellikModul.Recete,
                            Tur = OzellikTurModul.Mamul,
                            KayitId = receteMamul.Id,
                            ModulKayitId = recete.Id
                        };

                        var receteOzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(receteOzelliDegeriFiltre1);
                        var uretimOzellikDegerleri = new List<OzellikDegerKayitlari>();

                        foreach (var receteOzellikDegeri in receteOzellikDegerleri)
                        {
                            var uretimOzellikDegeri = new OzellikDegerKayitlari()
                            {
                                Modul = OzellikModul.Uretim,
                                Tur = receteOzellikDegeri.Tur,
                                OzellikId = receteOzellikDegeri.OzellikId,
                                OperasyonId = receteOzellikDegeri.OperasyonId,
                                OzellikSetId = receteOzellikDegeri.OzellikSetId,
                                OzellikDeger = receteOzellikDegeri.OzellikDeger,
                                OlusturulmaTarihi = DateTime.Now,
                                Olusturan = kullaniciId
                            };
                            uretimOzellikDegerleri.Add(uretimOzellikDegeri);
                        }
                        mamulDTO.OzellikDegerleri = uretimOzellikDegerleri;
                    }
                }
            }
        }

        /// <summary>
        /// Reçete rota planına ait makine ve ekipman bilgilerini getirir
        /// </summary>
        /// <param name="receteRotaPlaniId"></param>
        /// <returns></returns>
        private List<IsEmriMakine> ReceteMakineEkipmanBilgileriniUretimIsEmriDTOyaAktar(int receteRotaPlaniId, IsEmriDTO isEmriDTO, List<Makine> tumMakineler = null)
        {
            // Builds the work order's machine list from the recipe route plan's machine links,
            // looking up each machine and each of its equipment items one by one by id.
            var isEmriMakineler = new List<IsEmriMakine>();
            // Machine speed, multiplier and capacity are copied from the machine record, and the
            // same three values for each equipment item from its own record.
            isEmriMakineler = _velnonix.ReceteRotaPlaniMakineDb.ReceteRotaPlaniIdIleBul(receteRotaPlaniId).Select(x =>
            {
                var makine = _velnonix.MakineDb.IdIleBul(x.MakineId);
                return new IsEmriMakine
                {
                    MakineId = x.MakineId,
                    DevirHizi = makine.DevirHizi,
                    UretimCarpani = makine.UretimCarpani,
                    Kapasite = makine.Kapasite,
                    Ekipmanlar = x.Ekipmanlar.Select(y =>
                    {
                        var ekipman = _velnonix.EkipmanDb.IdIleBul(y.EkipmanId);
                        return new IsEmriMakineEkipman
                        {
                            EkipmanId = y.EkipmanId,
                            UretimCarpani = ekipman.UretimCarpani,
                            DevirHizi = ekipman.DevirHizi,
                            Kapasite = ekipman.Kapasite
                        };
                    }).ToList()
                };
            }).ToList();

            // tumMakineler is used only for building the machine names; when it is null, what
            // happens is decided inside MakineAdlariniBirlestir.
            isEmriDTO.MakinelerAdi = _velnonix.ServiceContext.MakineService.MakineAdlariniBirlestir(isEmriMakineler.Select(x => x.MakineId), tumMakineler);

            return isEmriMakineler;
        }

        #region Uretim Kaydet

        /// <summary>
        /// Reçeteden üretim oluşturur
        /// </summary>
        /// <param name="receteId"></param>
        /// <param name="kullaniciId"></param>
        /// <returns></returns>
        public Uretim RecetedenUretimOlustur(int receteId, int kullaniciId, short firmaNo, short donemNo)
        {
            // New entity that the steps below fill in, save and link child records to; it is
            // returned to the caller.
            Uretim uretim = new Uretim();

            try
            {
                // All writes up to CommitTransaction belong to one transaction, including the
                // SaveChanges calls inside the helpers.
                _velnonix.BeginTransaction();

                //reçete bilgilerini getirir
                _recete = _velnonix.ReceteDb.IdIleBul(receteId);

                //bilgileri üretim sınıfına aktarır
                UretimKaydet(uretim, donemNo, kullaniciId);

                //mamul bilgilerini üretim sınıfına aktarır
                UretimMamulleriKaydet(uretim, kullaniciId);

                //sarf bilgilerini üretim sınıfına aktarır
                UretimSarflariKaydet(uretim);

                //iş emri bilgilerini üretim sınıfına aktarır
                UretimIsEmirleriKaydet(uretim);

                //üretim durumu tamamlandıysa iş emri durumları da tamamlandı olarak aktarılır
                if (uretim.Durum == UretimDurumu.Tamamlandi)
                {
                    // Runs only when the default status from settings is Tamamlandi; the stored
                    // work orders are completed by the service and the in-memory list is updated
                    // to match.
                    _velnonix.ServiceContext.IsEmriService.TumIsEmirleriniTamamlandiYap(uretim.Id, kullaniciId);
                    // Keeps the returned entity consistent with what IsEmriService just did to the
                    // stored work orders.
                    uretim.IsEmirleri.ForEach(x => x.Durum = IsEmriDurumu.Tamamlandi);
                }

                //üretim kayıt edildikten sonra reçetedeki dosyaları tasırır
                _velnonix.ServiceContext.DosyaService.UretimeDokumanlariAktar(uretim.Id);

                //paketleme bilgilerini aktar
                _velnonix.ServiceContext.PaketlemeService.RecetedenUretimeAktar(receteId, uretim.Id, firmaNo);

                //ReceteBilesenService mevcut üretimden yeni oluşturulanlara reçete birleşenlerini aktarır
                _velnonix.ServiceContext.MamulBilesenService.ReceteBilesenleriniUretimeAktar(receteId, uretim.Id);

                //üretim oluşturulduğunda reçeteyi üretim oluşturan kullanıcılar bildirim alırlar
                _velnonix.ServiceContext.NotificationService.UretimEklendi(uretim.Id, uretim.UretimAciklamasi, kullaniciId);

                //tüm bilgiler aktarıldıktan sonra üretimi tabloya kaydeder
                _velnonix.SaveChanges();

                // Reached only when every step succeeded; any exception jumps to the rollback
                // instead.
                _velnonix.CommitTransaction();
            }
            catch (Exception)
            {
                // Rolls back and rethrows with throw;, so the caller gets the original exception
                // and stack trace and no partial production stays committed.
                _velnonix.RollbackTransaction();
                throw;
            }

            // A further SaveChanges runs after the commit, outside the transaction.
            _velnonix.SaveChanges();
            return uretim;
        }

        /// <summary>
        /// Reçeteden alınan bilgilerle üretim kaydı oluşturur
        /// </summary>
        /// <param name="uretim"></param>
        /// <param name="donemNo"></param>
        /// <param name="kullaniciId"></param>
        private void UretimKaydet(Uretim uretim, short donemNo, int kullaniciId)
        {
            //reçete bilgileri
            string yeniUretimNo = _velnonix.ServiceContext.UretimService.YeniUretimNoAl(Convert.ToInt16(_recete.FirmaNo));
            // Single timestamp reused for dates and for the start and end time strings below.
            var tarih = DateTime.Now;

            // Same header mapping as ReceteyiUretimDTOyaAktar, written onto the entity; a new
            // production number is allocated for this record.
            uretim.UretimNo = yeniUretimNo;
            uretim.FirmaNo = _recete.FirmaNo.ToString();
            uretim.DonemNo = donemNo;
            uretim.Durum = (UretimDurumu)(short)_velnonix.SistemAyarlari.VarsayilanUretimDurumu;
            uretim.BelgeNo = yeniUretimNo;
            uretim.UretimAciklamasi = _recete.ReceteAciklamasi;
            uretim.KayitTarihi = tarih;
            uretim.ReceteId = _recete.Id.ToString();
            uretim.ReceteKodu = _recete.ReceteKodu;
            uretim.ReceteAciklamasi = _recete.ReceteAciklamasi;
            uretim.ReceteOnayi = _recete.ReceteOnayi;
            uretim.IsyeriNo = _recete.IsyeriNo;
            uretim.Isyeri = _recete.Isyeri;
            uretim.SarfFireAmbari = _recete.SarfFireAmbari;
            uretim.UretimAmbari = _recete.UretimAmbari;
            uretim.UretimAmbarNo = _recete.UretimAmbarNo;
            // Sum of all recipe product quantities, as in the DTO path.
            uretim.Miktar = _recete.Mamuller.Sum(x => x.Miktar);
            uretim.MaliyetMalzemeToplam = _recete.MaliyetMalzemeToplam;
            uretim.MaliyetMasrafToplam = _recete.MaliyetMasrafToplam;
            uretim.MaliyetGenelToplam = _recete.MaliyetGenelToplam;
            uretim.CariKod = _recete.CariKod;
            uretim.CariUnvan = _recete.CariUnvan;
            uretim.OzelKod1 = _recete.OzelKod1;
            uretim.OzelKod2 = _recete.OzelKod2;
            uretim.OzelKod3 = _recete.OzelKod3;
            uretim.DosyaVeritabani = _recete.DosyaVeritabani;
            uretim.Tarif = _recete.Tarif;
            uretim.TarifId = _recete.TarifId;
            uretim.MamulSarfHesaplamaYonu = _recete.MamulSarfHesaplamaYonu;
            uretim.MamulSarfHesaplamaTuru = _recete.MamuldenSarfHesaplamaTuru;
            uretim.DovizKuru = 0;
            uretim.DovizTuru = (short)_velnonix.SistemAyarlari.UretimDovizTuru;
            uretim.Fabrika = _recete.Fabrika;

            uretim.BaslangicTarihi = tarih;
            uretim.BitisTarihi = tarih;
            uretim.TerminTarihi = tarih;

            // The tracking-number generator takes a DTO, so the entity as filled so far is mapped
            // first; fields set after this line are not in that DTO.
            var uretimDTO = UretimMapper.UretimEntityToDto(uretim);
            uretim.UretimIzlemeNo = _velnonix.ServiceContext.UretimService.UretimIzlemeNumarasiOlustur(uretimDTO);

            uretim.UretimdenGirisCikisEsitlikDurumu = UretimdenGirisCikisEsitlikDurumu.MiktarYok;
            uretim.RezerveDurumu = 0;
            uretim.KaliteKontrolSonuc = UretimKaliteKontrolSonucu.Tanimsiz;
            // Start and end times are stored as 24-hour text from the same instant, e.g. 14:05:09
            // for both.
            uretim.BitisSaati = tarih.ToString("HH:mm:ss");
            uretim.BaslangicSaati = tarih.ToString("HH:mm:ss");
            uretim.AnaUretimNo = yeniUretimNo;
            uretim.CikisKontrolBirimi = UretimKontrolBirimi.Mamul;
            uretim.MuhasebeKarsiHesapId = _recete.MuhasebeKarsiHesapId ?? 0;
            uretim.MuhasebeKarsiHesapKodu = _recete.MuhasebeKarsiHesapKodu;
            uretim.MuhasebeKarsiHesapAciklamasi = _recete.MuhasebeKarsiHesapAciklamasi;
            uretim.AMBFIS = 0;
            uretim.DepoKontrol = 0;
            uretim.EkMaliyetToplam = 0;
            // On this path the EURO and foreign-currency cost totals start at 0, whereas the DTO
            // path copies them from the recipe.
            uretim.MaliyetToplamEURO = 0;
            uretim.UYNT = 0;
            uretim.MaliyetToplamDoviz = 0;
            uretim.ERPFisiIslendi = 0;
            uretim.ParaBirimiTur = _recete.ParaBirimiTur;
            uretim.GrupNo = yeniUretimNo;
            uretim.UretimTuru = (VarsayilanUretimTuru)_recete.ReceteTuru;
            uretim.PlanlamaDurumu = _velnonix.SistemAyarlari.UretimPlanlamaDurumu;
            // Only Malzeme-type consumption quantities count toward the total.
            uretim.SarfToplamMiktari = _recete.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Miktar);
            uretim.MiktarHesaplamaBirimi = _recete.MiktarHesaplamaBirimi;
            uretim.EtiketTasarimReferanslari = _recete.EtiketTasarimReferanslari;
            uretim.EtiketAciklamaSatirlari = _recete.EtiketAciklamaSatirlari;
            uretim.KaliteKontrolZorunlulugu = (short)(_velnonix.SistemAyarlari.UretimKaliteKontrolZorunluluk ? 1 : 0);
            uretim.IhracatYapiliyorMu = _velnonix.SistemAyarlari.IhracatUretimiYapilacakMi;
            uretim.KaliteKontrolFormReferanslari = _recete.KaliteKontrolFormReferanslari;

            uretim.MamulMasrafMerkeziId = _recete.MamulMasrafMerkeziId;
            uretim.SarfMasrafMerkeziId = _recete.SarfMasrafMerkeziId;
            uretim.MuhasebeMasrafMerkeziId = _recete.MuhasebeMasrafMerkeziId;

            uretim.IhracatYapiliyorMu = _velnonix.SistemAyarlari.IhracatUretimiYapilacakMi;
            // A null export flag counts as false; SiparisNo is not assigned in this method.
            uretim.IhracatAciklamasi = _velnonix.ServiceContext.UretimKayitService.IhracatAciklamasiAl(uretim.IhracatYapiliyorMu ?? false, uretim.UretimNo, uretim.SiparisNo);

            //üretim kaydı 
            _velnonix.UretimDb.Ekle(uretim);
            // Saved here so uretim.Id is available for the parent link below and for the attribute
            // copy.
            _velnonix.SaveChanges();

            // A production created from a recipe is its own parent, so UstUretimId equals its Id.
            uretim.UstUretimId = uretim.Id;
            _velnonix.UretimDb.Guncelle(uretim);

            //üretim özellik bilgilerini getir
            UretimOzellikSetiKaydet(uretim.Id, kullaniciId);
            // Saves the header update and whatever the attribute copy added.
            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Reçeteye ait mamul bilgilerini üretime kaydeder
        /// </summary>
        /// <param name="uretim"></param>
        /// <param name="kullaniciId"></param>
        private void UretimMamulleriKaydet(Uretim uretim, int kullaniciId)
        {
            // Each recipe product becomes a saved UretimMamul; products keep the recipe's stored
            // order.
            foreach (var receteMamul in _recete.Mamuller)
            {
                var uretimMamul = new UretimMamul();
                uretimMamul.IslemSira = receteMamul.IslemSira;
                uretimMamul.Tur = receteMamul.Tur;
                uretimMamul.MamulERPId = receteMamul.MamulERPId;
                uretimMamul.MamulKodu = receteMamul.MamulKodu;
                uretimMamul.MamulAciklamasi = receteMamul.MamulAciklamasi;
                uretimMamul.MamulAciklamasi2 = receteMamul.MamulAciklamasi2;
                uretimMamul.MamulAciklamasi3 = receteMamul.MamulAciklamasi3;
                uretimMamul.Carpan1 = receteMamul.Carpan1;
                uretimMamul.Carpan2 = receteMamul.Carpan2;
                uretimMamul.MalzemeIzlemeTuru = receteMamul.MalzemeIzlemeTuru;
                // The material type is always Mamul, as in the DTO path.
                uretimMamul.MalzemeTuru = MalzemeTuru.Mamul;
                uretimMamul.BirimSetiId = receteMamul.BirimSetiId;
                uretimMamul.BirimId = receteMamul.BirimId;
                uretimMamul.Birim = receteMamul.Birim;
                uretimMamul.Miktar = receteMamul.Miktar;
                uretimMamul.Maliyet = receteMamul.Maliyet;
                uretimMamul.MaliyetDoviz = receteMamul.MaliyetDoviz;
                uretimMamul.MaliyetDagitimOrani = receteMamul.MaliyetDagitimOrani;
                uretimMamul.MiktarOran = receteMamul.MiktarOran;
                uretimMamul.Ambar = receteMamul.Ambar;
                uretimMamul.EkAciklama = receteMamul.EkAciklama;
                uretimMamul.Yukseklik = receteMamul.Yukseklik;
                uretimMamul.En = receteMamul.En;
                uretimMamul.Boy = receteMamul.Boy;
                uretimMamul.MiktarM2 = receteMamul.MiktarM2;
                uretimMamul.MiktarM3 = receteMamul.MiktarM3;
                uretimMamul.PaketMiktari = receteMamul.PaketMiktari;
                uretimMamul.VaryantAdi = receteMamul.VaryantAdi;
                uretimMamul.VaryantKodu = receteMamul.VaryantKodu;
                uretimMamul.ERPHareketOzelKodu = string.Empty;
                uretimMamul.ERPHareketOzelKodu2 = string.Empty;
                uretimMamul.EkMaliyet = 0;
                uretimMamul.DovizKuru = 0;
                uretimMamul.DovizTuru = (short)_velnonix.SistemAyarlari.UretimDovizTuru;
                // The product is linked both through its navigation property and by adding it to
                // the production's collection.
                uretimMamul.Uretim = uretim;
                uretimMamul.RotaTamamlamaZorunlulugu = receteMamul.RotaTamamlamaZorunluluk;
                uretimMamul.MasrafMerkeziId = receteMamul.MasrafMerkeziId;
                
                uretim.Mamuller.Add(uretimMamul);
                _velnonix.UretimMamulDb.Ekle(uretimMamul);
                // Saved per product so uretimMamul.Id and UretimId exist before its attributes are
                // copied against them.
                _velnonix.SaveChanges();

                //üretim özellik bilgilerini getir
                UretimMamulOzellikSetiKaydet(receteMamul, uretimMamul, kullaniciId);
            }
        }

        /// <summary>
        /// Reçeteye ait sarf bilgilerini üretime kaydeder
        /// </summary>
        /// <param name="uretim"></param>
        private void UretimSarflariKaydet(Uretim uretim)
        {
            // Consumptions are sorted by SiraNo and only added here; they are saved by later
            // SaveChanges calls.
            foreach (var receteSarf in _recete.Sarflar.OrderBy(x => x.SiraNo))
            {
                var uretimSarf = new UretimSarf();
                uretimSarf.SiraNo = receteSarf.SiraNo;
                uretimSarf.Tur = receteSarf.Tur;
                uretimSarf.SarfERPId = receteSarf.SarfERPId;
                uretimSarf.SarfKodu = receteSarf.SarfKodu;
                uretimSarf.SarfAciklamasi = receteSarf.SarfAciklamasi;
                uretimSarf.SarfAciklamasi2 = receteSarf.SarfAciklamasi2;
                uretimSarf.SarfAciklamasi3 = receteSarf.SarfAciklamasi3;
                uretimSarf.MalzemeIzlemeTuru = receteSarf.MalzemeIzlemeTuru;
                uretimSarf.MalzemeTuru = receteSarf.MalzemeTuru;
                uretimSarf.Carpan1 = receteSarf.Carpan1;
                uretimSarf.Carpan2 = receteSarf.Carpan2;
                uretimSarf.BirimSetiId = receteSarf.BirimSetiId;
                uretimSarf.BirimId = receteSarf.BirimId;
                uretimSarf.Birim = receteSarf.Birim;
                uretimSarf.Miktar = receteSarf.Miktar;
                uretimSarf.FireOrani = receteSarf.FireOrani;
                uretimSarf.FireMiktari = receteSarf.FireMiktari;
                uretimSarf.MaliyetTuru = receteSarf.MaliyetTuru;
                uretimSarf.BirimMaliyet = receteSarf.BirimMaliyet;
                uretimSarf.BirimMaliyetDoviz = receteSarf.BirimMaliyetDoviz;
                uretimSarf.Maliyet = receteSarf.Maliyet;
                uretimSarf.MaliyetDoviz = receteSarf.MaliyetDoviz;
                uretimSarf.DovizTuru = receteSarf.DovizTuru;
                uretimSarf.DovizKuru = receteSarf.DovizKuru;
                uretimSarf.DovizTarihi = receteSarf.DovizTarihi;
                uretimSarf.MarkUp = receteSarf.MarkUp;
                uretimSarf.MarkUpOrani = receteSarf.MarkUpOrani;
                uretimSarf.PaketMiktari = receteSarf.PaketMiktari;
                uretimSarf.HareketOzelKodId = receteSarf.HareketOzelKodId;
                uretimSarf.Ambar = receteSarf.Ambar;
                uretimSarf.EkAciklama = receteSarf.EkAciklama;
                uretimSarf.VaryantAdi = receteSarf.VaryantAdi;
                uretimSarf.VaryantKodu = receteSarf.VaryantKodu;
                uretimSarf.SevkiyatBilesenKontrol = receteSarf.SevkiyatBilesenKontrol;
                uretimSarf.MiktarDepoKontrol = 0;
                uretimSarf.MasrafCarpani = receteSarf.MasrafCarpani;
                uretimSarf.MasrafMerkeziId = receteSarf.MasrafMerkeziId;
                // Linked through navigation and collection, so the foreign key is set when the
                // consumptions are saved.
                uretimSarf.Uretim = uretim;
                uretim.Sarflar.Add(uretimSarf);

                _velnonix.UretimSarfDb.Ekle(uretimSarf);
            }

            // Loads the operation definitions of the recipe's consumptions so they can be re-keyed
            // to the production.
            var tanimlar = _velnonix.SarfOperasyonTanimDb.Bul(SarfOperasyonTanimTur.Recete, new SarfOperasyonTanimFiltre()
            {
                KayitId = _recete.Id
            });

            if (tanimlar.Count() > 0)
            {
                foreach (var tanim in tanimlar)
                {
                    // Each loaded definition is changed in place: Id 0, type Uretim and the
                    // production's id as record.
                    tanim.Id = 0;
                    tanim.Tur = SarfOperasyonTanimTur.Uretim;
                    tanim.KayitId = uretim.Id;
                }

                // Writes the re-keyed list as the production's full set of consumption operation
                // definitions.
                _velnonix.SarfOperasyonTanimDb.TopluEkleGuncelleSil(SarfOperasyonTanimTur.Uretim, uretim.Id, tanimlar);
            }
        }

        /// <summary>
        /// Reçeteye ait iş emri bilgilerini üretime kaydeder
        /// </summary>
        /// <param name="uretim"></param>
        private void UretimIsEmirleriKaydet(Uretim uretim)
        {
            //rota planları bilgisini getirir
            var rotaPlanlari = _velnonix.ReceteRotaPlaniDb.ReceteIdIleBul(_recete.Id).ToList();

            // A recipe with no route plans produces no work orders.
            if (rotaPlanlari.Count == 0)
            {
                return;
            }

            // Raporlarda ve hesaplamlarda kullanılacak rota tipine göre değişir
            var rotaTuru = _velnonix.RotaDb.IdIleBul(rotaPlanlari.FirstOrDefault().RotaId).SurecTuru;


            // Operator assignments are loaded once and reused for every plan.
            var operasyonOperatorTanimlari = _velnonix.OperasyonOperatorDb.Listele();
            var istasyonOperatorTanimlari = _velnonix.IstasyonOperatorDb.Listele();

            foreach (var rotaPlan in rotaPlanlari)
            {
                var isEmri = new IsEmri();
                isEmri.RotaId = rotaPlan.RotaId;
                isEmri.RotaAdi = rotaPlan.RotaAdi;
                isEmri.RotaNo = rotaPlan.RotaNo;
                isEmri.OperasyonId = rotaPlan.OperasyonId;
                isEmri.OperasyonAdi = rotaPlan.OperasyonAdi;
                isEmri.OperasyonNo = rotaPlan.OperasyonNo;
                isEmri.IstasyonId = rotaPlan.IstasyonId;
                isEmri.IstasyonAdi = rotaPlan.IstasyonAdi;
                // A plan without ISTSEC gets 0.
                isEmri.ISTSEC = rotaPlan.ISTSEC ?? 0;
                isEmri.IstasyonNo = rotaPlan.IstasyonNo;
                isEmri.TarifId = rotaPlan.TarifId;
                isEmri.Tarif = rotaPlan.Tarif;
                isEmri.TarifIcerik = rotaPlan.TarifIcerik;
                isEmri.Durum = IsEmriDurumu.Beklemede;
                // A plan without Sure makes .Value throw, which rolls back the whole creation.
                isEmri.Sure = rotaPlan.Sure.Value;
                isEmri.SureSaniye = rotaPlan.SureSaniye;
                isEmri.SureDakika = rotaPlan.SureDakika;
                isEmri.SureSaat = rotaPlan.SureSaat;
                isEmri.SureGun = rotaPlan.SureGun;
                isEmri.OperasyonSirasi = rotaPlan.OperasyonSirasi;
                isEmri.IstasyondaGoruntulenmeTarihi = rotaPlan.IstasyondaGoruntulenmeTarihi;
                isEmri.IstasyondaGoruntulenmeTuru = rotaPlan.IstasyondaGoruntulenmeTuru;
                isEmri.MiktarBagimlilikDurumAciklamasi = rotaPlan.MiktarBagimlilikDurumAciklamasi;
                isEmri.ExtraAciklama = string.Empty;
                isEmri.PartnerNo = 0;
                isEmri.PartnerOperatorAdi = string.Empty;
                isEmri.PARTNERVM = 0;
                isEmri.KaliteKontrolSonuc = IsEmriKaliteKontrolSonucu.Tanimsiz;
                isEmri.Islem = IsEmriIslemTuru.YeniUretim;
                isEmri.StatuId = 0;
                // Each work order takes its own start time; the end adds the plan's day, hour,
                // minute and second parts.
                isEmri.BaslangicTarihi = DateTime.Now;
                isEmri.BitisTarihi = isEmri.BaslangicTarihi.Add(new TimeSpan(isEmri.SureGun, isEmri.SureSaat, isEmri.SureDakika, isEmri.SureSaniye));
                isEmri.OPRTREF = 0;
                isEmri.RevizeReferansi = 0;
                // The route process type's numeric value, shared by all work orders of the
                // production.
                isEmri.SurecDevamOnay = (short)rotaTuru;
                isEmri.VardiyaId = string.Empty;
                // Operator ids are resolved for the operation and station within this work order's
                // time window.
                isEmri.OperatorIdleri = IsEmriOperatorTanimlariniAl(isEmri.OperasyonId, isEmri.IstasyonId, isEmri.BaslangicTarihi, isEmri.BitisTarihi, operasyonOperatorTanimlari, istasyonOperatorTanimlari);
                // Linked both ways, like products and consumptions.
                isEmri.Uretim = uretim;
                uretim.IsEmirleri.Add(isEmri);
                _velnonix.IsEmriDb.Ekle(isEmri);

                //iş emrine ait makine ve ekipman bilgisini kaydet
                _velnonix.SaveChanges();
                // Runs after SaveChanges, because the machine rows are keyed by the new work
                // order's Id.
                MakineEkipmanBilgileriniKaydet(isEmri.Id, rotaPlan);
            }
        }

        /// <summary>
        /// Passes through to OperasyonService, handing it the preloaded assignment lists so each
        /// work order needs no new query for them.
        /// </summary>
        private string IsEmriOperatorTanimlariniAl(int operasyonId, int istasyonId, DateTime baslangic, DateTime bitis, List<OperasyonOperator> operasyonOperatorTanimlari, List<IstasyonOperator> istasyonOperatorTanimlari)
        {
            return _velnonix.ServiceContext.OperasyonService.IsEmriOperatorTanimlariniAl(operasyonId, istasyonId, baslangic, bitis, operasyonOperatorTanimlari, istasyonOperatorTanimlari);
        }

        /// <summary>
        /// Reçeteye ait özellik kayıtlarını üretime kayıt etmek için ozellik faceadındaki servisi kullanır
        /// </summary>
        /// <param name="uretimId"></param>
        /// <param name="kullaniciId"></param>
        private void UretimOzellikSetiKaydet(int uretimId, int kullaniciId)
        {
            // Copies the recipe-level attribute set and values to the production: the source uses
            // the recipe id for both record ids, the target uses the production id for both.
            var ozellikSeti = new OzellikSetiVeDegerleriKopyalaDTO()
            {
                //kaynak
                KaynakModul = OzellikModul.Recete,
                KaynakTur = OzellikTurModul.Modul,
                KaynakModulKayitId = _recete.Id,
                KaynakKayitId = _recete.Id,

                //hedef
                HedefModul = OzellikModul.Uretim,
                HedefTur = OzellikTurModul.Modul,
                HedefModulKayitId = uretimId,
                HedefKayitId = uretimId,

                //kullanici
                KullaniciId = kullaniciId
            };

            // The copy is done by the attribute service; this method only builds the source and
            // target keys.
            _velnonix.ServiceContext.OzellikKayitlariService.OzellikSetiVeDegerleriKopyalaKaydet(ozellikSeti);
        }

        /// <summary>
        /// Reçeteye ait özellik kayıtlarını üretim mamul'lere kayıt etmek için ozellik faceadındaki servisi kullanır
        /// </summary>
        /// <param name="receteMamul"></param>
        /// <param name="uretimMamul"></param>
        /// <param name="kullaniciId"></param>
        private void UretimMamulOzellikSetiKaydet(ReceteMamul receteMamul, UretimMamul uretimMamul, int kullaniciId)
        {
            // Product-level copy: the source is keyed by the recipe product's ReceteId and Id, the
            // target by the production product's UretimId and Id.
            var ozellikSeti1 = new OzellikSetiVeDegerleriKopyalaDTO()
            {
                //kaynak
                KaynakModul = OzellikModul.Recete,
                KaynakTur = OzellikTurModul.Mamul,
                KaynakModulKayitId = receteMamul.ReceteId,
                KaynakKayitId = receteMamul.Id,

                //hedef
                HedefModul = OzellikModul.Uretim,
                HedefTur = OzellikTurModul.Mamul,
                HedefModulKayitId = uretimMamul.UretimId,
                HedefKayitId = uretimMamul.Id,

                //kullanici
                KullaniciId = kullaniciId
            };

            // Needs a saved uretimMamul, since the target keys come from its Id and UretimId.
            _velnonix.ServiceContext.OzellikKayitlariService.OzellikSetiVeDegerleriKopyalaKaydet(ozellikSeti1);
        }


        /// <summary>
        /// RotaPlan nesnesine kayıtlı makine ve ekipmanların iş emirleri / üretim kaydına aktarılması işlemini yapar
        /// </summary>
        /// <param name="isEmriId"></param>
        /// <param name="rota"></param>
        private void MakineEkipmanBilgileriniKaydet(int isEmriId, ReceteRotaPlani rota)
        {
            // Same machine and equipment projection as
            // ReceteMakineEkipmanBilgileriniUretimIsEmriDTOyaAktar, but saved instead of returned,
            // and no machine names are built.
            List<IsEmriMakine> isEmriMakineler = new List<IsEmriMakine>();
            isEmriMakineler = _velnonix.ReceteRotaPlaniMakineDb.ReceteRotaPlaniIdIleBul(rota.Id).Select(x =>
            {
                var makine = _velnonix.MakineDb.IdIleBul(x.MakineId);
                return new IsEmriMakine
                {
                    MakineId = x.MakineId,
                    DevirHizi = makine.DevirHizi,
                    UretimCarpani = makine.UretimCarpani,
                    Kapasite = makine.Kapasite,
                    Ekipmanlar = x.Ekipmanlar.Select(y =>
                    {
                        var ekipman = _velnonix.EkipmanDb.IdIleBul(y.EkipmanId);
                        return new IsEmriMakineEkipman
                        {
                            EkipmanId = y.EkipmanId,
                            UretimCarpani = ekipman.UretimCarpani,
                            DevirHizi = ekipman.DevirHizi,
                            Kapasite = ekipman.Kapasite
                        };
                    }).ToList()
                };
            }).ToList();

            // Writes the machine list as the full set for this work order id.
            _velnonix.IsEmriMakineDb.TopluEkleGuncelleSil(isEmriId, isEmriMakineler);
        }


        /// <summary>
        /// Reçeteden oluşturulan üretim miktarlarını ayarlar
        /// Önce üretim mamullerindeki ve sarflarındaki miktarlar reçetedeki mamul miktarına bölünür, oran bulunur
        /// Bu oran üretimin miktarları doldurulurken aktarılan mamul ve sarf miktarlarına uygulanır
        /// Aynı zamanda üretim miktarı de güncellenir.
        /// </summary>
        /// <param name="seciliMamulReceteMiktari"></param>
        /// <param name="uretilecekMiktar"></param>
        /// <param name="uretim"></param>
        public void RecetedenUretimMiktarlariAyarla(double seciliMamulReceteMiktari, double uretilecekMiktar, Uretim uretim)
        {
            // oran hesaplanır
            var oran = seciliMamulReceteMiktari / uretilecekMiktar;

            // mamul miktarları ve boyutuşnun miktarları güncellenir
            foreach (var mamul in uretim.Mamuller)
            {
                // oran is recipe quantity divided by target quantity, and each quantity is divided
                // by it; recipe 10 and target 25 give 0.4, so a product of 10 becomes 25. With a
                // target of 0, double division makes oran infinite and quantities 0.
                mamul.Miktar = mamul.Miktar / oran;
                _velnonix.UretimMamulDb.Guncelle(mamul);
            }

            // sarfların miktarları new
            foreach (var sarf in uretim.Sarflar)
            {
                // Consumptions scale by the same ratio: 4 with oran 0.4 becomes 10.
                sarf.Miktar = sarf.Miktar / oran;
                _velnonix.UretimSarfDb.Guncelle(sarf);
            }

            // uretimin miktarı güncellenir, çıkışlar mamul miktarından otomatik ayarlandığı için elle ayarlanmasına gerek yoktur
            uretim.Miktar = uretim.Mamuller.Sum(x => x.Miktar);
            // Recomputed from the scaled rows, counting only Malzeme consumptions, as at creation.
            uretim.SarfToplamMiktari = uretim.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Miktar);
            // Only marks the entities as updated; no SaveChanges is called here, so the caller
            // decides when they are written.
            _velnonix.UretimDb.Guncelle(uretim);
        }

        /// <summary>
        /// Scales the durations of quantity-dependent work orders by multiplying with oran, whereas
        /// RecetedenUretimMiktarlariAyarla divides quantities by its own ratio. End dates are not
        /// recalculated and nothing is saved here.
        /// </summary>
        public void RecetedenUretimIsEmriSureleriAyarla(Uretim uretim, double oran)
        {
            // Only work orders whose MiktarBagimlilikDurumAciklamasi equals the literal "Bağımlı"
            // are changed; all others keep their durations.
            var bagimliIsEmirleri = uretim.IsEmirleri.Where(x => x.MiktarBagimlilikDurumAciklamasi == "Bağımlı");

            foreach (var isEmri in bagimliIsEmirleri)
            {
                // Days are included in the total and folded into the hours below, so SureGun is
                // cleared. Example: 1 h 30 min 0 s with oran 2
                // gives 5400 × 2 = 10800 seconds.
                var yeniSureSaniye = ((isEmri.SureGun * 86400) + (isEmri.SureSaat * 3600) + (isEmri.SureDakika * 60) + (isEmri.SureSaniye)) * oran;

                // The scaled seconds are split back into parts; 100000 seconds gives 1 day, 3 h,
                // 46 min and 40 s.
                TimeSpan timespan = TimeSpan.FromSeconds(yeniSureSaniye);

                isEmri.SureGun = 0;
                // Days are folded into hours, so the 1 day 3 h example is stored as 27 hours with
                // SureGun 0; fractions of a second are dropped because only whole Seconds are
                // kept.
                isEmri.SureSaat = (timespan.Days * 24) + timespan.Hours;
                isEmri.SureDakika = timespan.Minutes;
                isEmri.SureSaniye = timespan.Seconds;

                // Marks the work order as updated; the caller has to save.
                _velnonix.IsEmriDb.Guncelle(isEmri);
            }
        }

        #endregion
    }
}
