/*
 * Builds a production DTO from a stored quote. TekliftenUretimDTOOlustur loads the quote into the
 * shared _teklif field. TeklifiUretimDTOyaAktar then copies the quote's header values, gets a new
 * production number and fills defaults from system settings. After that, in a fixed order, it
 * completes recipe fields, copies the product and consumption lines, copies the feature sets and
 * builds the work orders; each of these steps reads _teklif and writes into the same DTO. Work
 * orders come from the linked recipe, with quantity-dependent durations rescaled, or, when there
 * is no valid recipe id, from the route plan returned by RotaPlaniSecViewBul(1).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ApplicationCoreModel = SOLRETOR.VELNONIX.ApplicationCore.Models;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Mappers;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class TeklifUretimService
    {
        /// <summary>
        /// Single access point used here for the quote, recipe, route, operation, feature and
        /// expense stores, the system settings, the other production services and the per-firm ERP
        /// context.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<TeklifUretimService> _logger;
        /// <summary>
        /// The quote being converted. It is set only by TekliftenUretimDTOOlustur, and every
        /// private helper reads it, so those helpers are valid only after that call. A second call
        /// on the same instance replaces it.
        /// </summary>
        private Teklif _teklif;

        public TeklifUretimService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<TeklifUretimService>();
        }

        /// <summary>
        /// Teklif daha önce Üretimleştirilmiş mi?
        /// </summary>
        public bool TeklifUretimeAlinmisMi(int teklifId)
        {
            // Reports whether a production record already refers to this quote id.
            // TekliftenUretimDTOOlustur does not consult it, so a caller that must avoid
            // converting a quote twice has to check this first.
            return _velnonix.UretimDb.TeklifIdIleVarMi(teklifId);
        }

        /// <summary>
        /// Verilen TeklifId'ye karşılık gelen Teklif kaydındaki veriler ile UretimDTO doldurulur
        /// </summary>
        public UretimDTO TekliftenUretimDTOOlustur(int teklifId, int kullaniciId, short donemNo)
        {
            // Stores the loaded quote in the shared field so that the whole chain of helpers below
            // can read it without passing it along.
            _teklif = _velnonix.TeklifDb.IdIleBul(teklifId);

            if (_teklif is null)
            {
                // An unknown id stops here with an ArgumentException, before any production number
                // is requested.
                throw new ArgumentException($"Teklif bulunamadı. Id={teklifId}", nameof(teklifId));
            }

            var uretimDTO = new UretimDTO();
            // Fills the new DTO in place; the DTO is returned only once all line, feature and
            // work-order steps have run.
            TeklifiUretimDTOyaAktar(uretimDTO, kullaniciId, donemNo);

            return uretimDTO;
        }

        /// <summary>
        /// Teklif kaydındaki değerler UretimDTO aktarılır
        /// </summary>
        private void TeklifiUretimDTOyaAktar(UretimDTO uretimDTO, int kullaniciId, short donemNo)
        {
            // Firm number is kept as text on the quote. It becomes a short for the
            // production-number, ERP item and expense lookups, and falls back to 1 when it does
            // not parse.
            var firmaNo = ParseFirmaNo(_teklif.FirmaNo);

            // A fresh production number is requested per call. It is reused below as the fallback
            // document number, the main production number and the fallback group number.
            var uretimNo = _velnonix.ServiceContext.UretimService.YeniUretimNoAl(firmaNo);
            // Captured once so that every missing date below, and the start/end fallbacks, share
            // the same instant.
            var simdi = DateTime.Now;

            uretimDTO.UretimNo = uretimNo;
            uretimDTO.FirmaNo = _teklif.FirmaNo;
            uretimDTO.DonemNo = donemNo;
            // The default status comes from system settings and is cast to the ApplicationCore
            // enum, not copied from the quote.
            uretimDTO.Durum = (ApplicationCoreModel.UretimDurumu)_velnonix.SistemAyarlari.VarsayilanUretimDurumu;
            // A blank or whitespace document number on the quote is replaced by the new production
            // number.
            uretimDTO.BelgeNo = string.IsNullOrWhiteSpace(_teklif.BelgeNo) ? uretimNo : _teklif.BelgeNo;
            uretimDTO.UretimAciklamasi = _teklif.TeklifAciklamasi;
            uretimDTO.UretimAciklamasi2 = _teklif.TeklifAciklamasi2;
            uretimDTO.UretimAciklamasi3 = _teklif.TeklifAciklamasi3;
            uretimDTO.UretimAciklamasi4 = _teklif.TeklifAciklamasi4;
            uretimDTO.KayitTarihi = _teklif.KayitTarihi ?? simdi;
            // Date and time are stored separately on the quote. For example, date 2024-03-05 with
            // time "14:30" gives 2024-03-05 14:30; a missing date uses simdi instead.
            uretimDTO.BaslangicTarihi = CombineDateAndTime(_teklif.BaslangicTarihi, _teklif.BaslangicSaati, simdi);
            uretimDTO.BitisTarihi = CombineDateAndTime(_teklif.BitisTarihi, _teklif.BitisSaati, simdi);
            uretimDTO.TerminTarihi = _teklif.TerminTarihi ?? simdi;
            uretimDTO.ReceteId = _teklif.ReceteId;
            uretimDTO.ReceteKodu = _teklif.ReceteKodu;
            uretimDTO.ReceteAciklamasi = _teklif.ReceteAciklamasi;
            uretimDTO.ReceteOnayi = _teklif.ReceteOnayi;
            uretimDTO.RMKOD = _teklif.RMKOD;
            uretimDTO.RMACK = _teklif.RMACK;
            uretimDTO.RMREF = _teklif.RMREF;
            uretimDTO.MBIRIM = _teklif.MBIRIM;
            uretimDTO.MBREF = _teklif.MBREF;
            uretimDTO.MBRSET = _teklif.MBRSET;
            uretimDTO.MFIYAT = _teklif.MFIYAT;
            uretimDTO.Isyeri = _teklif.Isyeri;
            // Workplace text is turned into a number by taking what precedes the first comma. For
            // example, "12, Merkez" gives 12, and an unreadable value gives 0.
            uretimDTO.IsyeriNo = ParseKodNo(_teklif.Isyeri);
            uretimDTO.SarfFireAmbari = _teklif.SarfFireAmbari;
            uretimDTO.UretimAmbari = _teklif.UretimAmbari;
            uretimDTO.UretimAmbarNo = ParseKodNo(_teklif.UretimAmbari);
            uretimDTO.Miktar = _teklif.MIKTAR ?? _teklif.Mamuller.Sum(x => x.Miktar ?? 0);
            uretimDTO.MaliyetMalzemeToplam = _teklif.MALTOP;
            uretimDTO.MaliyetMasrafToplam = _teklif.MASTOP;
            uretimDTO.MaliyetGenelToplam = _teklif.GENTOP;
            uretimDTO.MaliyetToplamDoviz = _teklif.USDTOP;
            uretimDTO.MaliyetToplamEURO = _teklif.EURTOP;
            uretimDTO.SiparisNo = _teklif.SiparisNo;
            uretimDTO.MusteriSiparisNumarasi = _teklif.MusteriSiparisNumarasi;
            uretimDTO.CariKod = _teklif.CariKod;
            uretimDTO.CariUnvan = _teklif.CariUnvan;
            uretimDTO.SarfFisiOzelKodu = _teklif.SarfFisiOzelKodu;
            uretimDTO.FireFisiOzelKodu = _teklif.FireFisiOzelKodu;
            uretimDTO.UretimdenGirisFisiOzelKodu = _teklif.UretimdenGirisFisiOzelKodu;
            uretimDTO.MuhasebeFisiOzelKodu = _teklif.MuhasebeFisiOzelKodu;
            uretimDTO.SarfFisiYetkiKodu = _teklif.SarfFisiYetkiKodu;
            uretimDTO.FireFisiYetkiKodu = _teklif.FireFisiYetkiKodu;
            uretimDTO.UretimdenGirisFisiYetkiKodu = _teklif.UretimdenGirisFisiYetkiKodu;
            uretimDTO.MuhasebeFisiYetkiKodu = _teklif.MuhasebeFisiYetkiKodu;
            uretimDTO.DokumanIzlemeNo = _teklif.DokumanIzlemeNo;
            // Nullable quote fields from here on fall back to 0, or to the system currency type
            // for DovizTuru, so the DTO carries non-null values.
            uretimDTO.EkVergiTutariHesaplansin = _teklif.EkVergiTutariHesaplansin ?? (short)0;
            uretimDTO.ERPFisiIslendi = 0;
            uretimDTO.MuhasebeKarsiHesapId = _teklif.MKHREF ?? 0;
            uretimDTO.MuhasebeKarsiHesapKodu = _teklif.MKHKOD;
            uretimDTO.MuhasebeKarsiHesapAciklamasi = _teklif.MKHACK;
            uretimDTO.UYNT = _teklif.UYNT;
            uretimDTO.ProjeKodu = _teklif.ProjeKodu;
            uretimDTO.ParaBirimiTur = _teklif.PRTIP;
            uretimDTO.DovizTuru = _teklif.DovizTuru ?? (short)_velnonix.SistemAyarlari.UretimDovizTuru;
            uretimDTO.DovizKuru = _teklif.DovizKuru ?? 0;
            uretimDTO.AMBFIS = _teklif.AMBFIS ?? 0;
            uretimDTO.Fabrika = _teklif.Fabrika;
            uretimDTO.TeklifNo = _teklif.TeklifNumarasi;
            uretimDTO.TeklifId = _teklif.Id;
            uretimDTO.DosyaVeritabani = _teklif.DosyaVeritabani;
            uretimDTO.EtiketTasarimReferanslari = _teklif.ETIKET_TASARIM_ID;
            uretimDTO.KaliteKontrolFormReferanslari = _teklif.KKFORMID;
            uretimDTO.EtiketAciklamaSatirlari = _teklif.ETIKET_ACK;
            uretimDTO.Tarif = _teklif.Tarif;
            uretimDTO.TarifId = _teklif.TarifId;
            uretimDTO.MamulMasrafMerkeziId = _teklif.MamulMasrafMerkeziId;
            uretimDTO.SarfMasrafMerkeziId = _teklif.SarfMasrafMerkeziId;
            uretimDTO.MuhasebeMasrafMerkeziId = _teklif.MuhasebeMasrafMerkeziId;
            // Only Normal consumption lines count toward this total; a line with no type counts,
            // since it is copied as Normal. Fixed-expense and other line types are left out.
            uretimDTO.SarfToplamMiktari = _teklif.Sarflar.Where(x => (x.Tur ?? ApplicationCoreModel.SarfTuru.Malzeme) == ApplicationCoreModel.SarfTuru.Malzeme).Sum(x => x.Miktar ?? 0);
            // The values from here to UretimdenGirisCikisEsitlikDurumu are fixed starting values
            // for a new production, not copied from the quote.
            uretimDTO.EkMaliyetToplam = 0;
            uretimDTO.DepoKontrol = (short)0;
            uretimDTO.RezerveDurumu = (short)0;
            uretimDTO.KaliteKontrolSonuc = (ApplicationCoreModel.UretimKaliteKontrolSonucu)(-1);
            uretimDTO.AnaUretimNo = uretimNo;
            uretimDTO.GrupNo = string.IsNullOrWhiteSpace(_teklif.GRNO) ? uretimNo : _teklif.GRNO;
            uretimDTO.CikisKontrolBirimi = ApplicationCoreModel.UretimKontrolBirimi.Mamul;
            uretimDTO.UretimdenGirisCikisEsitlikDurumu = 0;
            // Planning status, quality-control requirement and export flag all come from system
            // settings. The boolean requirement is stored as 1 or 0.
            uretimDTO.PlanlamaDurumu = _velnonix.SistemAyarlari.UretimPlanlamaDurumu;
            uretimDTO.KaliteKontrolZorunlulugu = (short)(_velnonix.SistemAyarlari.UretimKaliteKontrolZorunluluk ? 1 : 0);
            uretimDTO.IhracatYapiliyorMu = _velnonix.SistemAyarlari.IhracatUretimiYapilacakMi;
            // Must run after UretimNo and SiparisNo are set above, since both are passed in. The
            // resulting text is later written onto product and consumption lines when export is
            // on.
            uretimDTO.IhracatAciklamasi = _velnonix.ServiceContext.UretimKayitService.IhracatAciklamasiAl(uretimDTO.IhracatYapiliyorMu.GetValueOrDefault(), uretimDTO.UretimNo, uretimDTO.SiparisNo);
            // The tracking number is built from the DTO as filled so far, so fields that
            // ReceteBilgileriniTamamla sets afterwards are not yet present when it is generated.
            uretimDTO.UretimIzlemeNo = _velnonix.ServiceContext.UretimService.UretimIzlemeNumarasiOlustur(uretimDTO);

            // Order matters here. Recipe completion may overwrite ReceteOnayi and the recipe code.
            // The feature-set step walks uretimDTO.Mamuller, so products must be copied first. The
            // work-order step re-reads the recipe id and the quantity.
            ReceteBilgileriniTamamla(uretimDTO);
            TeklifMamulleriUretimMamulDTOyaAktar(uretimDTO, firmaNo);
            TeklifSarflariUretimSarfDTOyaAktar(uretimDTO, firmaNo);
            TeklifOzellikSetiUretimDTOyaAktar(uretimDTO, kullaniciId);
            ReceteRotaPlanlariniAktar(uretimDTO, kullaniciId, donemNo);
        }

        /// <summary>
        /// Tekliften geçirilen recete id üzerinden receteden tamamlanması gereken alanlar doldurulur
        /// </summary>
        private void ReceteBilgileriniTamamla(UretimDTO uretimDTO)
        {
            // Without a usable recipe id (blank, non-numeric, zero or negative), production type,
            // calculation direction and type, quantity unit and approval come from system
            // settings, and approval is forced to true.
            if (!TryParseReceteId(_teklif.ReceteId, out var receteId))
            {
                uretimDTO.UretimTuru = _velnonix.SistemAyarlari.VarsayilanUretimTuru;
                uretimDTO.MamulSarfHesaplamaYonu = _velnonix.SistemAyarlari.SarftanMamulMiktariHesapla ? MamulSarfHesaplamaYonu.SarftanMamulHesapla : MamulSarfHesaplamaYonu.MamuldenSarfHesapla;
                uretimDTO.MamulSarfHesaplamaTuru = (int)_velnonix.SistemAyarlari.MamulSarfHesaplamaTuru;
                uretimDTO.MiktarHesaplamaBirimi = _velnonix.SistemAyarlari.VarsayilanMamulMiktarHesaplamaBirimi;
                uretimDTO.ReceteOnayi = true;

                return;
            }

            // A recipe id that parses but has no record returns without setting these fields, so
            // they keep whatever the DTO already held.
            var recete = _velnonix.ReceteDb.IdIleBul(receteId);

            if (recete is null)
            {
                return;
            }

            // Recipe type is cast directly to the production-type enum, so the two enums are
            // expected to share numeric values.
            uretimDTO.UretimTuru = (VarsayilanUretimTuru)recete.ReceteTuru;
            uretimDTO.MamulSarfHesaplamaYonu = recete.MamulSarfHesaplamaYonu;
            uretimDTO.MamulSarfHesaplamaTuru = recete.MamuldenSarfHesaplamaTuru;
            uretimDTO.MiktarHesaplamaBirimi = recete.MiktarHesaplamaBirimi;
            uretimDTO.ReceteOnayi = recete.ReceteOnayi;

            // Code and description on the quote take precedence; the recipe's values only fill
            // blanks.
            if (string.IsNullOrWhiteSpace(uretimDTO.ReceteKodu))
            {
                uretimDTO.ReceteKodu = recete.ReceteKodu;
            }

            if (string.IsNullOrWhiteSpace(uretimDTO.ReceteAciklamasi))
            {
                uretimDTO.ReceteAciklamasi = recete.ReceteAciklamasi;
            }
        }

        /// <summary>
        /// TeklifMamul listesini üretim mamul listesine aktarır
        /// </summary>
        private void TeklifMamulleriUretimMamulDTOyaAktar(UretimDTO uretimDTO, short firmaNo)
        {
            // Each quote product becomes one production product of type Mamul, in the order the
            // collection gives. Nulls default to 0, and ERP-specific codes, unit costs and extra
            // cost start empty or 0.
            foreach (var mamul in _teklif.Mamuller)
            {
                // MalzemeIzlemeTuruAl queries the ERP item store once per line. A missing code, an
                // unknown item or a failed lookup yields IzlemeYapilmayacak.
                var uretimMamulDTO = new UretimMamulDTO
                {
                    Tur = ApplicationCoreModel.MamulTuru.Mamul,
                    MamulERPId = mamul.MamulERPId ?? 0,
                    MamulKodu = mamul.MamulKodu,
                    MamulAciklamasi = mamul.MamulAciklamasi,
                    MamulAciklamasi2 = mamul.MamulAciklamasi2,
                    MamulAciklamasi3 = mamul.MamulAciklamasi3,
                    Carpan1 = mamul.Carpan1,
                    Carpan2 = mamul.Carpan2,
                    MalzemeIzlemeTuru = MalzemeIzlemeTuruAl(firmaNo, mamul.MamulKodu),
                    MalzemeTuru = mamul.MalzemeTuru ?? ApplicationCoreModel.MalzemeTuru.Mamul,
                    BirimSetiId = mamul.BirimSetiId ?? 0,
                    BirimId = mamul.BirimId ?? 0,
                    Birim = mamul.Birim,
                    Miktar = mamul.Miktar ?? 0,
                    TamamlananMiktar = mamul.TamamlananMiktar ?? 0,
                    TamamlananOran = mamul.TamamlananOran ?? 0,
                    Maliyet = mamul.Maliyet ?? 0,
                    MaliyetDoviz = mamul.MaliyetDoviz ?? 0,
                    MaliyetDagitimOrani = mamul.MaliyetDagitimOrani ?? 0,
                    MiktarOran = mamul.MIKORAN,
                    Ambar = mamul.Ambar,
                    EkAciklama = mamul.EkAciklama,
                    PaketMiktari = mamul.PaketMiktari,
                    VaryantAdi = mamul.VaryantAdi,
                    VaryantKodu = mamul.VaryantKodu,
                    Istasyon = mamul.ISTKOD ?? string.Empty,
                    IslemSira = mamul.ISSIRA,
                    MasrafMerkeziId = mamul.MasrafMerkeziId,
                    DovizTuru = mamul.DovizTuru ?? (short)_velnonix.SistemAyarlari.UretimDovizTuru,
                    DovizKuru = mamul.DovizKuru ?? 0,
                    ERPHareketOzelKodu = string.Empty,
                    ERPHareketOzelKodu2 = string.Empty,
                    MasrafMerkeziKod = string.Empty,
                    EkMaliyet = 0,
                    BirimMaliyet = 0,
                    BirimMaliyetDoviz = 0,
                    RotaTamamlamaZorunlulugu = false,
                    Kontrol = 0
                };

                // Must run after the line is built, because it may overwrite one of the ERP
                // movement codes that were just initialised to empty.
                IhracatHareketOzelKodlariniAktar(uretimDTO, uretimMamulDTO);

                // Lines are appended, so the DTO's Mamuller list is expected to start empty.
                uretimDTO.Mamuller.Add(uretimMamulDTO);
            }
        }

        /// <summary>
        /// TeklifSarf listesini üretim sarf listesine aktarır
        /// </summary>
        private void TeklifSarflariUretimSarfDTOyaAktar(UretimDTO uretimDTO, short firmaNo)
        {
            // Fixed amounts for every expense line are fetched in one query before the loop
            // instead of one lookup per line.
            var masrafSabitTutarlari = MasrafSabitTutarSozluguAl(firmaNo);

            // Lines are copied in ascending SiraNo. OrderBy is stable, so lines with equal SiraNo
            // keep their stored order.
            foreach (var teklifSarf in _teklif.Sarflar.OrderBy(x => x.SiraNo))
            {
                // A null type becomes Malzeme. Only Malzeme lines get an ERP tracking type looked
                // up by code; every other type is marked as not tracked.
                var uretimSarf = new UretimSarfDTO
                {
                    SiraNo = teklifSarf.SiraNo,
                    Tur = teklifSarf.Tur ?? ApplicationCoreModel.SarfTuru.Malzeme,
                    SarfERPId = teklifSarf.SarfERPId ?? 0,
                    SarfKodu = teklifSarf.SarfKodu,
                    SarfAciklamasi = teklifSarf.SarfAciklamasi,
                    SarfAciklamasi2 = teklifSarf.SarfAciklamasi2,
                    SarfAciklamasi3 = teklifSarf.SarfAciklamasi3,
                    MalzemeIzlemeTuru = ((teklifSarf.Tur ?? ApplicationCoreModel.SarfTuru.Malzeme) == ApplicationCoreModel.SarfTuru.Malzeme) ? MalzemeIzlemeTuruAl(firmaNo, teklifSarf.SarfKodu) : ApplicationCoreModel.MalzemeIzlemeTuru.IzlemeYapilmayacak, //Teknoloji teklifte malzeme izleme türü tutmadığı için sarf kaydındaki ürünün koduna göre malzeme izleme türü belirleniyor.
                    MalzemeTuru = teklifSarf.MalzemeTuru,
                    Carpan1 = teklifSarf.Carpan1,
                    Carpan2 = teklifSarf.Carpan2,
                    BirimSetiId = teklifSarf.BirimSetiId ?? 0,
                    BirimId = teklifSarf.BirimId ?? 0,
                    Birim = teklifSarf.Birim,
                    Miktar = teklifSarf.Miktar ?? 0,
                    FireOrani = teklifSarf.FireOrani ?? 0,
                    FireMiktari = teklifSarf.FireMiktari ?? 0,
                    MaliyetTuru = teklifSarf.MaliyetTuru,
                    BirimMaliyet = teklifSarf.BirimMaliyet,
                    BirimMaliyetDoviz = teklifSarf.BirimMaliyetDoviz,
                    Maliyet = teklifSarf.Maliyet,
                    MaliyetDoviz = teklifSarf.MaliyetDoviz,
                    DovizTuru = teklifSarf.DovizTuru,
                    DovizKuru = teklifSarf.DovizKuru ?? 0,
                    DovizTarihi = teklifSarf.DovizTarihi,
                    MarkUp = teklifSarf.MRKP,
                    MarkUpOrani = teklifSarf.MRKPORAN,
                    PaketMiktari = teklifSarf.PaketMiktari,
                    HareketOzelKodId = teklifSarf.HareketOzelKodId,
                    Ambar = teklifSarf.Ambar,
                    EkAciklama = teklifSarf.EkAciklama,
                    VaryantAdi = teklifSarf.VaryantAdi,
                    VaryantKodu = teklifSarf.VaryantKodu,
                    SevkiyatBilesenKontrol = false,
                    MiktarDepoKontrol = 0,
                    MasrafCarpani = teklifSarf.MasrafCarpani,
                    MasrafMerkeziId = teklifSarf.MasrafMerkeziId,
                    MasrafMerkeziKod = string.Empty,
                    Kontrol = 0,
                    RezervDurum = 0
                };

                // The raw nullable type is compared, so a line whose type is null (copied as
                // Malzeme) never takes a fixed amount. An expense line whose id is missing from
                // the dictionary keeps the DTO's default MasrafSabitMaliyet.
                if (teklifSarf.Tur == ApplicationCoreModel.SarfTuru.Masraf)
                {
                    if (teklifSarf.SarfERPId.HasValue && masrafSabitTutarlari.TryGetValue(teklifSarf.SarfERPId.Value, out var sabitTutar))
                    {
                        uretimSarf.MasrafSabitMaliyet = sabitTutar;
                    }
                }

                // Same export code handling as for product lines, applied after the line is built.
                IhracatHareketOzelKodlariniAktar(uretimDTO, uretimSarf);

                uretimDTO.Sarflar.Add(uretimSarf);
            }
        }

        /// <summary>
        /// TeklifOzellikSetiKayitlari listesini üretim özellik seti listesine aktarır
        /// </summary>
        private void TeklifOzellikSetiUretimDTOyaAktar(UretimDTO uretimDTO, int kullaniciId)
        {
            // Üretim ana kaydına ait özellik seti
            var teklifUretimOzellikSetiFiltre = new OzellikSetiKayitlariFiltre()
            {
                Modul = OzellikModul.Teklif,
                Tur = OzellikTurModul.Modul,
                KayitId = _teklif.Id,
                ModulKayitId = _teklif.Id
            };

            // Only the first matching set record is used. When none exists, no header feature set
            // or header feature values are copied.
            var teklifUretimOzellikSeti = _velnonix.OzellikSetiKayitlariDb.Bul(teklifUretimOzellikSetiFiltre).FirstOrDefault();
            if (teklifUretimOzellikSeti is not null)
            {
                // The copy keeps the set id and type but is re-tagged to the production module;
                // the source record itself is not modified.
                uretimDTO.OzellikSeti = new OzellikSetiKayitlari
                {
                    Modul = OzellikModul.Uretim,
                    Tur = teklifUretimOzellikSeti.Tur,
                    OzellikSetiId = teklifUretimOzellikSeti.OzellikSetiId
                };

                var teklifUretimOzellikDegerleriFiltre = new OzellikDegerKayitlariFiltre()
                {
                    Modul = OzellikModul.Teklif,
                    Tur = OzellikTurModul.Modul,
                    KayitId = _teklif.Id,
                    ModulKayitId = _teklif.Id
                };

                // Each source value becomes a new production-module record stamped with the
                // current time and the given user. Values are read only when a header set was
                // found.
                uretimDTO.OzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(teklifUretimOzellikDegerleriFiltre)
                    .Select(kaynakDeger => new OzellikDegerKayitlari()
                    {
                        Modul = OzellikModul.Uretim,
                        Tur = kaynakDeger.Tur,
                        OzellikId = kaynakDeger.OzellikId,
                        OperasyonId = kaynakDeger.OperasyonId,
                        OzellikSetId = kaynakDeger.OzellikSetId,
                        OzellikDeger = kaynakDeger.OzellikDeger,
                        OlusturulmaTarihi = DateTime.Now,
                        Olusturan = kullaniciId
                    }).ToList();
            }

            // Mamul kayıtlarına ait özellik seti
            foreach (var mamulDTO in uretimDTO.Mamuller)
            {
                // Quote products are matched by product code plus operation sequence. If two quote
                // products share both, the first one's feature set is used for each matching
                // production product.
                var teklifMamul = _teklif.Mamuller.FirstOrDefault(x => x.MamulKodu == mamulDTO.MamulKodu && x.ISSIRA == mamulDTO.IslemSira);
                if (teklifMamul is not null)
                {
                    var teklifMamulOzellikSetiFiltre = new OzellikSetiKayitlariFiltre()
                    {
                        Modul = OzellikModul.Teklif,
                        Tur = OzellikTurModul.Mamul,
                        KayitId = teklifMamul.Id,
                        ModulKayitId = _teklif.Id
                    };

                    // Lookup key is the quote product's own id, scoped to the quote through
                    // ModulKayitId.
                    var teklifMamulUretimOzellikSeti = _velnonix.OzellikSetiKayitlariDb.Bul(teklifMamulOzellikSetiFiltre).FirstOrDefault();
                    if (teklifMamulUretimOzellikSeti is not null)
                    {
                        mamulDTO.OzellikSeti = new OzellikSetiKayitlari
                        {
                            Modul = OzellikModul.Uretim,
                            Tur = teklifMamulUretimOzellikSeti.Tur,
                            OzellikSetiId = teklifMamulUretimOzellikSeti.OzellikSetiId
                        };

                        var teklifMamulUretimOzellikDegerleriFiltre = new OzellikDegerKayitlariFiltre()
                        {
                            Modul = OzellikModul.Teklif,
                            Tur = OzellikTurModul.Mamul,
                            KayitId = teklifMamul.Id,
                            ModulKayitId = _teklif.Id
                        };

                        // Mirrors the header copy: values are loaded and re-tagged only when the
                        // product has a set.
                        mamulDTO.OzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(teklifMamulUretimOzellikDegerleriFiltre)
                            .Select(kaynakDeger => new OzellikDegerKayitlari()
                            {
                                Modul = OzellikModul.Uretim,
                                Tur = kaynakDeger.Tur,
                                OzellikId = kaynakDeger.OzellikId,
                                OperasyonId = kaynakDeger.OperasyonId,
                                OzellikSetId = kaynakDeger.OzellikSetId,
                                OzellikDeger = kaynakDeger.OzellikDeger,
                                OlusturulmaTarihi = DateTime.Now,
                                Olusturan = kullaniciId
                            }).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Reçeteden geçirilmişse reçetedeki rota planını dönerek iş emirlerini oluşturur
        /// </summary>
        private void ReceteRotaPlanlariniAktar(UretimDTO uretimDTO, int kullaniciId, short donemNo)
        {
            // With a valid recipe id, a full recipe-based production DTO is built only for its
            // work orders; all other fields of that DTO are discarded.
            if (TryParseReceteId(_teklif.ReceteId, out var receteId))
            {
                var receteTabanliDTO = _velnonix.ServiceContext.ReceteUretimService.RecetedenUretimDTOOlustur(receteId, kullaniciId, donemNo);
                uretimDTO.IsEmirleri = receteTabanliDTO.IsEmirleri ?? new List<IsEmriDTO>();
                // Durations are rescaled only on this recipe path; route-plan work orders keep
                // their operation durations unchanged.
                IsEmriSureleriniTeklifMiktarinaGoreAyarla(uretimDTO, receteId);

                return;
            }

            // Without a valid recipe id, the route plan that RotaPlaniSecViewBul(1) returns
            // supplies the work orders.
            VarsayilanRotaPlaniniAktar(uretimDTO);
        }

        /// <summary>
        /// Teklif reçetesiz geçirilmişse aktif rota planındaki operasyonlardan iş emirlerini oluştur ve uretimDTO'ya ekle
        /// </summary>
        private void VarsayilanRotaPlaniniAktar(UretimDTO uretimDTO)
        {
            // A null mapper result is replaced by an empty list, so the DTO gets an empty
            // work-order list rather than null.
            var aktifRotaPlanoperasyonlariniListesi = RotaPlaniMapper.RotaPlaniViewListToIsEmriDtoList(_velnonix.RotaPlaniDb.RotaPlaniSecViewBul(1)) ?? new List<IsEmriDTO>();
            // All operations are loaded once so each work order is matched in memory.
            var operasyonlar = _velnonix.OperasyonDb.Listele();
            var simdi = DateTime.Now;

            foreach (var isEmriDTO in aktifRotaPlanoperasyonlariniListesi.OrderBy(x => x.OperasyonSirasi))
            {
                // List.Find returns null when no operation has this id. Such a work order gets
                // zero durations and is marked Bağımsız.
                var operasyon = operasyonlar.Find(x => x.Id == isEmriDTO.OperasyonId);

                // Id 0 marks each entry as a new work order instead of the route plan row it was
                // mapped from.
                isEmriDTO.Id = 0;
                isEmriDTO.Durum = IsEmriDurumu.Beklemede;
                isEmriDTO.Sure = operasyon?.Sure ?? 0;
                isEmriDTO.SureGun = operasyon?.SureGun ?? 0;
                isEmriDTO.SureSaat = operasyon?.SureSaat ?? 0;
                isEmriDTO.SureDakika = operasyon?.SureDakika ?? 0;
                isEmriDTO.SureSaniye = operasyon?.SureSaniye ?? 0;
                // The Bağımlı text is what IsEmriSureleriniTeklifMiktarinaGoreAyarla filters on.
                // Only a MiktarBagimlilikDurumu of exactly 1 counts as dependent.
                isEmriDTO.MiktarBagimlilikDurumAciklamasi = (operasyon is not null && operasyon.MiktarBagimlilikDurumu == 1) ? "Bağımlı" : "Bağımsız";
                isEmriDTO.TarifId = isEmriDTO.TarifId ?? 0;
                isEmriDTO.TarifIcerik = isEmriDTO.TarifIcerik ?? string.Empty;
                isEmriDTO.ExtraAciklama = string.Empty;
                isEmriDTO.IstasyondaGoruntulenmeTuru = IsEmriIstasyondaGoruntulenmeTuru.Goruntulenmesin;
                isEmriDTO.IstasyondaGoruntulenmeTarihi = simdi;
                isEmriDTO.BaslangicTarihi = simdi;
                // Every work order starts now and ends after its day/hour/minute/second parts. For
                // example, 0 days, 2 hours and 15 minutes ends 2 h 15 min after simdi. The
                // separate Sure value is not used here.
                isEmriDTO.BitisTarihi = isEmriDTO.BaslangicTarihi.Add(new TimeSpan(isEmriDTO.SureGun, isEmriDTO.SureSaat, isEmriDTO.SureDakika, isEmriDTO.SureSaniye));
            }

            uretimDTO.IsEmirleri = aktifRotaPlanoperasyonlariniListesi;
        }

        /// <summary>
        /// Reçete bağlı işemirlerine rotada isteplanlanan sürelerini teklif miktarına göre düzenle
        /// </summary>
        private void IsEmriSureleriniTeklifMiktarinaGoreAyarla(UretimDTO uretimDTO, int receteId)
        {
            // The recipe's product quantities are summed as the baseline that the recipe's
            // operation durations refer to.
            var receteMamulleri = _velnonix.ReceteMamulDb.ReceteIdIleBul(receteId);
            var receteMamulMiktariToplami = receteMamulleri.Sum(x => x.Miktar);

            // A zero or negative baseline leaves the durations as they are and also avoids
            // dividing by zero below.
            if (receteMamulMiktariToplami <= 0)
            {
                return;
            }

            // The quote's own quantity is preferred, and the DTO quantity (which may be the
            // product-line sum) is the fallback.
            var teklifMiktar = _teklif.MIKTAR ?? uretimDTO.Miktar ?? 0;

            if (teklifMiktar <= 0)
            {
                return;
            }

            // Example: quote quantity 250 against a recipe total of 100 gives 2.5, so dependent
            // durations grow 2.5 times.
            var oran = teklifMiktar / receteMamulMiktariToplami;

            // A ratio within 1e-7 of 1 is treated as no change, so floating-point noise does not
            // rewrite durations.
            if (Math.Abs(oran - 1) < 0.0000001)
            {
                return;
            }

            // Only work orders whose description equals Bağımlı, ignoring case, are scaled; all
            // others keep their recipe durations.
            foreach (var isEmri in uretimDTO.IsEmirleri.Where(x => string.Equals(x.MiktarBagimlilikDurumAciklamasi, "Bağımlı", StringComparison.OrdinalIgnoreCase)))
            {
                // The day, hour, minute and second parts are scaled as one total in seconds, so
                // SureGun is cleared below. Example: 1 h 30 min at ratio 2.5
                // gives 13500 s, which is 3 h 45 min.
                var yeniSure = TimeSpan.FromSeconds((isEmri.SureGun * 86400 + isEmri.SureSaat * 3600 + isEmri.SureDakika * 60 + isEmri.SureSaniye) * oran);

                // Whole days are folded back into hours. Example:
                // 30 h comes out as Days 1 and Hours 6 and is stored as 30 hours.
                isEmri.SureGun = 0;
                // TimeSpan.Seconds is a whole number, so fractions of a second produced by the
                // ratio are dropped.
                isEmri.SureSaat = yeniSure.Days * 24 + yeniSure.Hours;
                isEmri.SureDakika = yeniSure.Minutes;
                isEmri.SureSaniye = yeniSure.Seconds;
                // Sure is recomputed as whole seconds. For example, 100 s at ratio 1.5 gives 150
                // s, stored as 2 min 30 s and Sure 150.
                isEmri.Sure = isEmri.SureSaat * 3600 + isEmri.SureDakika * 60 + isEmri.SureSaniye;
                // End time is moved to match the new duration while the start time is kept.
                isEmri.BitisTarihi = isEmri.BaslangicTarihi.Add(new TimeSpan(isEmri.SureGun, isEmri.SureSaat, isEmri.SureDakika, isEmri.SureSaniye));
            }
        }

        /// <summary>
        /// İhracat yapılıyorsa ihracat açıklamasını ayarda seçilen hareket özel kodu satırına yazar
        /// </summary>
        private void IhracatHareketOzelKodlariniAktar(UretimDTO uretimDTO, IErpHareketOzelKod satir)
        {
            // A null export flag counts as false, so lines are left untouched.
            if (!(uretimDTO.IhracatYapiliyorMu.GetValueOrDefault()))
            {
                return;
            }

            // Only the two listed settings write the export text; any other setting value leaves
            // both movement codes as they are.
            switch (_velnonix.SistemAyarlari.IhracatUretimSatirTanim)
            {
                case IhracatUretimSatirTanim.HareketOzelKod1:
                    satir.ERPHareketOzelKodu = uretimDTO.IhracatAciklamasi;
                    break;

                case IhracatUretimSatirTanim.HareketOzelKod2:
                    satir.ERPHareketOzelKodu2 = uretimDTO.IhracatAciklamasi;
                    break;
            }
        }

        /// <summary>
        /// Malzema izleme türü
        /// </summary>
        private ApplicationCoreModel.MalzemeIzlemeTuru MalzemeIzlemeTuruAl(short firmaNo, string malzemeKodu)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(malzemeKodu))
                {
                    return ApplicationCoreModel.MalzemeIzlemeTuru.IzlemeYapilmayacak;
                }

                var logoUrun = _velnonix.ErpContext.GetFirmContext(firmaNo).ITEMS.KodIleBul(malzemeKodu);
                // ERP TRACKTYPE is cast straight to the enum, so its numeric values must line up.
                // An item that is not found is treated as not tracked.
                return logoUrun is null ? ApplicationCoreModel.MalzemeIzlemeTuru.IzlemeYapilmayacak : (ApplicationCoreModel.MalzemeIzlemeTuru)logoUrun.TRACKTYPE;
            }
            catch (Exception exc)
            {
                // A failed ERP lookup does not stop the conversion; it is logged and the line is
                // treated as not tracked.
                _logger.LogWarning(exc, "Malzeme izleme türü alınamadı. Kod={Kod}", malzemeKodu);
                return ApplicationCoreModel.MalzemeIzlemeTuru.IzlemeYapilmayacak;
            }
        }

        /// <summary>
        /// Sabit masraf kayıtlarının id'si ile fiyatını sözlük olarak döner
        /// </summary>
        private Dictionary<int, short> MasrafSabitTutarSozluguAl(short firmaNo)
        {
            // Only expense lines with an ERP id are collected, and duplicates are removed so each
            // id is queried once.
            var masrafIdleri = _teklif.Sarflar
                .Where(x => x.Tur == ApplicationCoreModel.SarfTuru.Masraf && x.SarfERPId.HasValue)
                .Select(x => x.SarfERPId!.Value)
                .Distinct()
                .ToList();

            // With no expense ids, the store is not queried at all.
            if (masrafIdleri.Count == 0)
            {
                return new Dictionary<int, short>();
            }

            var masrafListesi = _velnonix.MasrafDb.Bul(firmaNo, new MasrafFiltre { Idleri = masrafIdleri });

            // Maps each expense id to its fixed amount for the TryGetValue lookup in the
            // consumption loop.
            return masrafListesi.ToDictionary(x => x.Id, x => x.SabitTutar);
        }

        /// <summary>
        /// Tarih ile saati birleştirir. Tarih boşsa varsayılan tarih kullanılır; saat boşsa ya da okunamazsa tarih olduğu gibi döner.
        /// </summary>
        private static DateTime CombineDateAndTime(DateTime? tarih, string saat, DateTime varsayilan)
        {
            // A missing date falls back to the given default. If the time is blank, that value's
            // own time of day is kept.
            var datePart = tarih ?? varsayilan;

            if (string.IsNullOrWhiteSpace(saat))
            {
                return datePart;
            }

            // With a readable time, the date part is taken at midnight and the parsed time is
            // added, so the date's own time of day is replaced. For example, 09:10 on that date
            // plus "14:30" gives 14:30.
            if (TimeSpan.TryParse(saat, System.Globalization.CultureInfo.InvariantCulture, out var parsedTime))
            {
                return datePart.Date.Add(parsedTime);
            }

            return datePart;
        }

        /// <summary>
        /// Kodu numaraya çevir
        /// </summary>
        private static int ParseKodNo(string deger)
        {
            if (string.IsNullOrWhiteSpace(deger))
            {
                return 0;
            }

            // Only the part before the first comma is parsed. For example, "7,Depo" gives 7, and
            // "Depo,7" gives 0.
            var temiz = deger.Split(',')[0].Trim();

            if (!int.TryParse(temiz, out var numara))
            {
                return 0;
            }

            return numara;
        }

        /// <summary>
        /// Firma nosunu short çevir
        /// </summary>
        private static short ParseFirmaNo(string firmaNo)
        {
            // Null, non-numeric or out-of-range text for a short falls back to firm number 1.
            if (!short.TryParse(firmaNo, out var sonuc))
            {
                return 1;
            }

            return sonuc;
        }

        /// <summary>
        /// Reçeteyi numaraya çevir
        /// </summary>
        private static bool TryParseReceteId(string receteId, out int id)
        {
            id = 0;
            // Returns true only for a positive integer. For "0", "-5" or "abc" it returns false,
            // and the out value must then be ignored.
            return !string.IsNullOrWhiteSpace(receteId) && int.TryParse(receteId, out id) && id > 0;
        }
    }
}
