/*
 * Converts production records between entity models and DTOs in both directions. It covers four
 * record kinds: the production header, its finished-product lines, its consumption lines and its
 * work orders. A one-way path also turns the planned-production entities into the same DTOs. Each
 * two-way kind has a creator that returns null for null, an in-place updater that overwrites an
 * existing object and returns it, and list wrappers that run the creator over every item. The
 * header, finished-product and consumption kinds also have an Id-matched list updater that calls
 * the in-place updater only on pairs whose Ids already agree. All members are static and the only
 * shared state is one format constant, so calls need no particular order.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Mappers
{
    /// <summary>
    /// Static and free of mutable fields, so each result depends only on the arguments. The only
    /// objects ever written are the new ones built here, or the target passed to an updater.
    /// </summary>
    public static class UretimMapper
    {
        /// <summary>
        /// Custom TimeSpan format giving two-digit hours, minutes and seconds. The colons are
        /// escaped because TimeSpan custom formats reject an unescaped colon instead of treating it
        /// as a separator. The format is only applied to a DateTime's TimeOfDay, which is always
        /// under one day, so no day part is lost. A time of 14:05:09.750 becomes "14:05:09" with
        /// the fraction dropped, and a default or midnight date becomes "00:00:00".
        /// </summary>
        private const string TimeSpanStringFormat = @"hh\:mm\:ss";


        #region Uretim

        /// <summary>
        /// Builds a new header entity from a DTO field by field, as the write-direction counterpart
        /// of UretimEntityToDto. The two hour strings are the one place where a value is rebuilt
        /// instead of copied. They come from the time part of the start and end dates, so whatever
        /// BaslangicSaati and BitisSaati the DTO carries are ignored here.
        /// </summary>
        public static Uretim UretimDtoToEntity(UretimDTO source)
        {
            // DTO null ise null dön
            if (source == null) return null;

            // The object initializer fills the whole entity before it is returned, so no caller
            // sees a half-filled instance. BaslangicTarihi and BitisTarihi are plain DateTime
            // values on the DTO, which is why TimeOfDay is read without a null check. For example,
            // a start of 08:30:00 on any day gives BaslangicSaati "08:30:00", and an end left at
            // the default DateTime gives BitisSaati "00:00:00".
            return new Uretim
            {
                Id = source.Id,
                FirmaNo = source.FirmaNo,
                Durum = source.Durum,
                UretimNo = source.UretimNo,
                BelgeNo = source.BelgeNo,
                UretimAciklamasi = source.UretimAciklamasi,
                UretimAciklamasi2 = source.UretimAciklamasi2,
                UretimAciklamasi3 = source.UretimAciklamasi3,
                UretimAciklamasi4 = source.UretimAciklamasi4,
                KayitTarihi = source.KayitTarihi,
                BaslangicTarihi = source.BaslangicTarihi,
                BaslangicSaati = source.BaslangicTarihi.TimeOfDay.ToString(TimeSpanStringFormat),
                BitisTarihi = source.BitisTarihi,
                BitisSaati = source.BitisTarihi.TimeOfDay.ToString(TimeSpanStringFormat),
                TerminTarihi = source.TerminTarihi,

                ReceteId = source.ReceteId,
                ReceteKodu = source.ReceteKodu,
                ReceteAciklamasi = source.ReceteAciklamasi,
                RMKOD = source.RMKOD,
                RMACK = source.RMACK,
                MBRSET = source.MBRSET,
                MBREF = source.MBREF,
                MBIRIM = source.MBIRIM,
                MFIYAT = source.MFIYAT,
                RMREF = source.RMREF,
                IsyeriNo = source.IsyeriNo,
                Isyeri = source.Isyeri,
                SarfFireAmbari = source.SarfFireAmbari,
                UretimAmbarNo = source.UretimAmbarNo,
                UretimAmbari = source.UretimAmbari,
                Miktar = source.Miktar,
                MaliyetMalzemeToplam = source.MaliyetMalzemeToplam,
                MaliyetMasrafToplam = source.MaliyetMasrafToplam,
                MaliyetGenelToplam = source.MaliyetGenelToplam,
                SiparisNo = source.SiparisNo,
                CariKod = source.CariKod,
                CariUnvan = source.CariUnvan,
                SarfFisiOzelKodu = source.SarfFisiOzelKodu,
                FireFisiOzelKodu = source.FireFisiOzelKodu,
                UretimdenGirisFisiOzelKodu = source.UretimdenGirisFisiOzelKodu,
                MuhasebeFisiOzelKodu = source.MuhasebeFisiOzelKodu,
                SarfFisiYetkiKodu = source.SarfFisiYetkiKodu,
                FireFisiYetkiKodu = source.FireFisiYetkiKodu,
                UretimdenGirisFisiYetkiKodu = source.UretimdenGirisFisiYetkiKodu,
                MuhasebeFisiYetkiKodu = source.MuhasebeFisiYetkiKodu,
                DokumanIzlemeNo = source.DokumanIzlemeNo,
                EkVergiTutariHesaplansin = source.EkVergiTutariHesaplansin,
                ERPFisiIslendi = source.ERPFisiIslendi,
                GrupNo = source.GrupNo,
                MuhasebeKarsiHesapId = source.MuhasebeKarsiHesapId,
                MuhasebeKarsiHesapKodu = source.MuhasebeKarsiHesapKodu,
                MuhasebeKarsiHesapAciklamasi = source.MuhasebeKarsiHesapAciklamasi,
                UYNT = source.UYNT,
                ProjeKodu = source.ProjeKodu,
                MaliyetToplamDoviz = source.MaliyetToplamDoviz,
                MaliyetToplamEURO = source.MaliyetToplamEURO,
                ParaBirimiTur = source.ParaBirimiTur,
                DovizTuru = source.DovizTuru,
                DovizKuru = source.DovizKuru,
                AMBFIS = source.AMBFIS,
                Fabrika = source.Fabrika,
                TeklifNo = source.TeklifNo,
                TeklifId = source.TeklifId,
                SarfToplamMiktari = source.SarfToplamMiktari,
                EkMaliyetToplam = source.EkMaliyetToplam,
                MALREF = source.MALREF,
                OzelKod1 = source.OzelKod1,
                OzelKod2 = source.OzelKod2,
                OzelKod3 = source.OzelKod3,
                CikisKontrolBirimi = source.CikisKontrolBirimi,
                SOLRETORProjeId = source.SOLRETORProjeId,
                StatuId = source.StatuId,
                MiktarHesaplamaBirimi = source.MiktarHesaplamaBirimi,
                EkAciklama = source.EkAciklama,
                DosyaVeritabani = source.DosyaVeritabani,
                DepoKontrol = source.DepoKontrol,
                EtiketTasarimReferanslari = source.EtiketTasarimReferanslari,
                KaliteKontrolFormReferanslari = source.KaliteKontrolFormReferanslari,
                EtiketAciklamaSatirlari = source.EtiketAciklamaSatirlari,
                Tarif = source.Tarif,
                PlanlamaDurumu = source.PlanlamaDurumu,
                UretimTuru = source.UretimTuru,
                MamulSarfHesaplamaTuru = source.MamulSarfHesaplamaTuru,
                MusteriSiparisNumarasi = source.MusteriSiparisNumarasi,
                UstUretimId = source.UstUretimId,
                AnaUretimNo = source.AnaUretimNo,
                HareketOzelKodu = source.HareketOzelKodu,
                DEGISTIR_KAYDET_ZORLA = source.DEGISTIR_KAYDET_ZORLA,
                KaliteKontrolZorunlulugu = source.KaliteKontrolZorunlulugu,
                KaliteKontrolSonuc = source.KaliteKontrolSonuc,
                IhracatYapiliyorMu = source.IhracatYapiliyorMu,
                IhracatAciklamasi = source.IhracatAciklamasi,
                RezerveDurumu = source.RezerveDurumu,
                ReceteOnayi = source.ReceteOnayi,
                MamulSarfHesaplamaYonu = source.MamulSarfHesaplamaYonu,
                UretimdenGirisCikisEsitlikDurumu = source.UretimdenGirisCikisEsitlikDurumu,
                TarifId = source.TarifId,
                UretimIzlemeNo = source.UretimIzlemeNo,
                DonemNo = source.DonemNo,
                MamulMasrafMerkeziId = source.MamulMasrafMerkeziId,
                SarfMasrafMerkeziId = source.SarfMasrafMerkeziId,
                MuhasebeMasrafMerkeziId = source.MuhasebeMasrafMerkeziId,
                SiralamaNo = source.SiralamaNo
            };
        }
        /// <summary>
        /// Mirror of UretimDtoToEntity for the read direction, copying the same member set onto a
        /// new DTO. It also rebuilds the hour strings from the entity's dates and never reads the
        /// entity's own BaslangicSaati and BitisSaati. As a result, a DTO produced here always
        /// shows times that agree with its dates, even if the stored strings do not.
        /// </summary>
        public static UretimDTO UretimEntityToDto(Uretim source)
        {
            // Entity null ise null dön
            if (source == null) return null;

            // Members are assigned directly, so any member of a reference type ends up shared by
            // the entity and the new DTO rather than duplicated. Strings cannot change, but a
            // mutable member changed through one object shows up through the other.
            return new UretimDTO
            {
                Id = source.Id,
                FirmaNo = source.FirmaNo,
                Durum = source.Durum,
                UretimNo = source.UretimNo,
                BelgeNo = source.BelgeNo,
                UretimAciklamasi = source.UretimAciklamasi,
                UretimAciklamasi2 = source.UretimAciklamasi2,
                UretimAciklamasi3 = source.UretimAciklamasi3,
                UretimAciklamasi4 = source.UretimAciklamasi4,
                KayitTarihi = source.KayitTarihi,
                BaslangicTarihi = source.BaslangicTarihi,
                BaslangicSaati = source.BaslangicTarihi.TimeOfDay.ToString(TimeSpanStringFormat),
                BitisTarihi = source.BitisTarihi,
                BitisSaati = source.BitisTarihi.TimeOfDay.ToString(TimeSpanStringFormat),
                TerminTarihi = source.TerminTarihi,

                ReceteId = source.ReceteId,
                ReceteKodu = source.ReceteKodu,
                ReceteAciklamasi = source.ReceteAciklamasi,
                RMKOD = source.RMKOD,
                RMACK = source.RMACK,
                MBRSET = source.MBRSET,
                MBREF = source.MBREF,
                MBIRIM = source.MBIRIM,
                MFIYAT = source.MFIYAT,
                RMREF = source.RMREF,
                IsyeriNo = source.IsyeriNo,
                Isyeri = source.Isyeri,
                SarfFireAmbari = source.SarfFireAmbari,
                UretimAmbarNo = source.UretimAmbarNo,
                UretimAmbari = source.UretimAmbari,
                Miktar = source.Miktar,
                MaliyetMalzemeToplam = source.MaliyetMalzemeToplam,
                MaliyetMasrafToplam = source.MaliyetMasrafToplam,
                MaliyetGenelToplam = source.MaliyetGenelToplam,
                SiparisNo = source.SiparisNo,
                CariKod = source.CariKod,
                CariUnvan = source.CariUnvan,
                SarfFisiOzelKodu = source.SarfFisiOzelKodu,
                FireFisiOzelKodu = source.FireFisiOzelKodu,
                UretimdenGirisFisiOzelKodu = source.UretimdenGirisFisiOzelKodu,
                MuhasebeFisiOzelKodu = source.MuhasebeFisiOzelKodu,
                SarfFisiYetkiKodu = source.SarfFisiYetkiKodu,
                FireFisiYetkiKodu = source.FireFisiYetkiKodu,
                UretimdenGirisFisiYetkiKodu = source.UretimdenGirisFisiYetkiKodu,
                MuhasebeFisiYetkiKodu = source.MuhasebeFisiYetkiKodu,
                DokumanIzlemeNo = source.DokumanIzlemeNo,
                EkVergiTutariHesaplansin = source.EkVergiTutariHesaplansin,
                ERPFisiIslendi = source.ERPFisiIslendi,
                GrupNo = source.GrupNo,
                MuhasebeKarsiHesapId = source.MuhasebeKarsiHesapId,
                MuhasebeKarsiHesapKodu = source.MuhasebeKarsiHesapKodu,
                MuhasebeKarsiHesapAciklamasi = source.MuhasebeKarsiHesapAciklamasi,
                UYNT = source.UYNT,
                ProjeKodu = source.ProjeKodu,
                MaliyetToplamDoviz = source.MaliyetToplamDoviz,
                MaliyetToplamEURO = source.MaliyetToplamEURO,
                ParaBirimiTur = source.ParaBirimiTur,
                DovizTuru = source.DovizTuru,
                DovizKuru = source.DovizKuru,
                AMBFIS = source.AMBFIS,
                Fabrika = source.Fabrika,
                TeklifNo = source.TeklifNo,
                TeklifId = source.TeklifId,
                SarfToplamMiktari = source.SarfToplamMiktari,
                EkMaliyetToplam = source.EkMaliyetToplam,
                MALREF = source.MALREF,
                OzelKod1 = source.OzelKod1,
                OzelKod2 = source.OzelKod2,
                OzelKod3 = source.OzelKod3,
                CikisKontrolBirimi = source.CikisKontrolBirimi,
                SOLRETORProjeId = source.SOLRETORProjeId,
                StatuId = source.StatuId,
                MiktarHesaplamaBirimi = source.MiktarHesaplamaBirimi,
                EkAciklama = source.EkAciklama,
                DosyaVeritabani = source.DosyaVeritabani,
                DepoKontrol = source.DepoKontrol,
                EtiketTasarimReferanslari = source.EtiketTasarimReferanslari,
                KaliteKontrolFormReferanslari = source.KaliteKontrolFormReferanslari,
                EtiketAciklamaSatirlari = source.EtiketAciklamaSatirlari,
                Tarif = source.Tarif,
                PlanlamaDurumu = source.PlanlamaDurumu,
                UretimTuru = source.UretimTuru,
                MamulSarfHesaplamaTuru = source.MamulSarfHesaplamaTuru,
                MusteriSiparisNumarasi = source.MusteriSiparisNumarasi,
                UstUretimId = source.UstUretimId,
                AnaUretimNo = source.AnaUretimNo,
                HareketOzelKodu = source.HareketOzelKodu,
                DEGISTIR_KAYDET_ZORLA = source.DEGISTIR_KAYDET_ZORLA,
                KaliteKontrolZorunlulugu = source.KaliteKontrolZorunlulugu,
                KaliteKontrolSonuc = source.KaliteKontrolSonuc,
                IhracatYapiliyorMu = source.IhracatYapiliyorMu,
                IhracatAciklamasi = source.IhracatAciklamasi,
                RezerveDurumu = source.RezerveDurumu,
                ReceteOnayi = source.ReceteOnayi,
                MamulSarfHesaplamaYonu = source.MamulSarfHesaplamaYonu,
                UretimdenGirisCikisEsitlikDurumu = source.UretimdenGirisCikisEsitlikDurumu,
                TarifId = source.TarifId,
                UretimIzlemeNo = source.UretimIzlemeNo,
                DonemNo = source.DonemNo,
                MamulMasrafMerkeziId = source.MamulMasrafMerkeziId,
                SarfMasrafMerkeziId = source.SarfMasrafMerkeziId,
                MuhasebeMasrafMerkeziId = source.MuhasebeMasrafMerkeziId,
                SiralamaNo = source.SiralamaNo
            };
        }

        /// <summary>
        /// Overwrites every listed member of an existing header entity with the DTO's values and
        /// returns that same instance, so an object already held elsewhere is updated without
        /// swapping references. Unlike UretimDtoToEntity, it copies BaslangicSaati and BitisSaati
        /// straight from the DTO instead of deriving them from the dates. The stored strings are
        /// therefore exactly what the caller sent.
        /// </summary>
        public static Uretim UpdateUretimEntityFromDto(UretimDTO source, Uretim target)
        {
            // If either argument is null there is nothing to copy, and target comes back as it
            // arrived. That result is null when target itself was null, so callers cannot assume a
            // non-null return.
            if (source == null || target == null) return target;

            // Id is overwritten like any other member, so a DTO with a different Id changes the
            // identity of the target. UpdateUretimEntitiesFromDtoById avoids this by only pairing
            // objects whose Ids already agree.
            target.Id = source.Id;
            target.FirmaNo = source.FirmaNo;
            target.Durum = source.Durum;
            target.UretimNo = source.UretimNo;
            target.BelgeNo = source.BelgeNo;
            target.UretimAciklamasi = source.UretimAciklamasi;
            target.UretimAciklamasi2 = source.UretimAciklamasi2;
            target.UretimAciklamasi3 = source.UretimAciklamasi3;
            target.UretimAciklamasi4 = source.UretimAciklamasi4;
            target.KayitTarihi = source.KayitTarihi;
            target.BaslangicTarihi = source.BaslangicTarihi;
            target.BitisTarihi = source.BitisTarihi;
            target.TerminTarihi = source.TerminTarihi;
            // Each assignment here reads only the DTO, so the order of these lines has no effect.
            // It also means the hour strings can disagree with BaslangicTarihi and BitisTarihi
            // above if the caller set them separately. For example, a start date at 09:00 with
            // BaslangicSaati "10:00:00" is stored exactly as given.
            target.BaslangicSaati = source.BaslangicSaati;
            target.BitisSaati = source.BitisSaati;
            target.ReceteId = source.ReceteId;
            target.ReceteKodu = source.ReceteKodu;
            target.ReceteAciklamasi = source.ReceteAciklamasi;
            target.RMKOD = source.RMKOD;
            target.RMACK = source.RMACK;
            target.MBRSET = source.MBRSET;
            target.MBREF = source.MBREF;
            target.MBIRIM = source.MBIRIM;
            target.MFIYAT = source.MFIYAT;
            target.RMREF = source.RMREF;
            target.IsyeriNo = source.IsyeriNo;
            target.Isyeri = source.Isyeri;
            target.SarfFireAmbari = source.SarfFireAmbari;
            target.UretimAmbarNo = source.UretimAmbarNo;
            target.UretimAmbari = source.UretimAmbari;
            target.Miktar = source.Miktar;
            target.MaliyetMalzemeToplam = source.MaliyetMalzemeToplam;
            target.MaliyetMasrafToplam = source.MaliyetMasrafToplam;
            target.MaliyetGenelToplam = source.MaliyetGenelToplam;
            target.SiparisNo = source.SiparisNo;
            target.CariKod = source.CariKod;
            target.CariUnvan = source.CariUnvan;
            target.SarfFisiOzelKodu = source.SarfFisiOzelKodu;
            target.FireFisiOzelKodu = source.FireFisiOzelKodu;
            target.UretimdenGirisFisiOzelKodu = source.UretimdenGirisFisiOzelKodu;
            target.MuhasebeFisiOzelKodu = source.MuhasebeFisiOzelKodu;
            target.SarfFisiYetkiKodu = source.SarfFisiYetkiKodu;
            target.FireFisiYetkiKodu = source.FireFisiYetkiKodu;
            target.UretimdenGirisFisiYetkiKodu = source.UretimdenGirisFisiYetkiKodu;
            target.MuhasebeFisiYetkiKodu = source.MuhasebeFisiYetkiKodu;
            target.DokumanIzlemeNo = source.DokumanIzlemeNo;
            target.EkVergiTutariHesaplansin = source.EkVergiTutariHesaplansin;
            target.ERPFisiIslendi = source.ERPFisiIslendi;
            target.GrupNo = source.GrupNo;
            target.MuhasebeKarsiHesapId = source.MuhasebeKarsiHesapId;
            target.MuhasebeKarsiHesapKodu = source.MuhasebeKarsiHesapKodu;
            target.MuhasebeKarsiHesapAciklamasi = source.MuhasebeKarsiHesapAciklamasi;
            target.UYNT = source.UYNT;
            target.ProjeKodu = source.ProjeKodu;
            target.MaliyetToplamDoviz = source.MaliyetToplamDoviz;
            target.MaliyetToplamEURO = source.MaliyetToplamEURO;
            target.ParaBirimiTur = source.ParaBirimiTur;
            target.DovizTuru = source.DovizTuru;
            target.DovizKuru = source.DovizKuru;
            target.AMBFIS = source.AMBFIS;
            target.Fabrika = source.Fabrika;
            target.TeklifNo = source.TeklifNo;
            target.TeklifId = source.TeklifId;
            target.SarfToplamMiktari = source.SarfToplamMiktari;
            target.EkMaliyetToplam = source.EkMaliyetToplam;
            target.MALREF = source.MALREF;
            target.OzelKod1 = source.OzelKod1;
            target.OzelKod2 = source.OzelKod2;
            target.OzelKod3 = source.OzelKod3;
            target.CikisKontrolBirimi = source.CikisKontrolBirimi;
            target.SOLRETORProjeId = source.SOLRETORProjeId;
            target.StatuId = source.StatuId;
            target.MiktarHesaplamaBirimi = source.MiktarHesaplamaBirimi;
            target.EkAciklama = source.EkAciklama;
            target.DosyaVeritabani = source.DosyaVeritabani;
            target.DepoKontrol = source.DepoKontrol;
            target.EtiketTasarimReferanslari = source.EtiketTasarimReferanslari;
            target.KaliteKontrolFormReferanslari = source.KaliteKontrolFormReferanslari;
            target.EtiketAciklamaSatirlari = source.EtiketAciklamaSatirlari;
            target.Tarif = source.Tarif;
            target.PlanlamaDurumu = source.PlanlamaDurumu;
            target.UretimTuru = source.UretimTuru;
            target.MamulSarfHesaplamaTuru = source.MamulSarfHesaplamaTuru;
            target.MusteriSiparisNumarasi = source.MusteriSiparisNumarasi;
            target.UstUretimId = source.UstUretimId;
            target.AnaUretimNo = source.AnaUretimNo;
            target.HareketOzelKodu = source.HareketOzelKodu;
            target.DEGISTIR_KAYDET_ZORLA = source.DEGISTIR_KAYDET_ZORLA;
            target.KaliteKontrolZorunlulugu = source.KaliteKontrolZorunlulugu;
            target.KaliteKontrolSonuc = source.KaliteKontrolSonuc;
            target.IhracatYapiliyorMu = source.IhracatYapiliyorMu;
            target.IhracatAciklamasi = source.IhracatAciklamasi;
            target.RezerveDurumu = source.RezerveDurumu;
            target.ReceteOnayi = source.ReceteOnayi;
            target.MamulSarfHesaplamaYonu = source.MamulSarfHesaplamaYonu;
            target.UretimdenGirisCikisEsitlikDurumu = source.UretimdenGirisCikisEsitlikDurumu;
            target.TarifId = source.TarifId;
            target.UretimIzlemeNo = source.UretimIzlemeNo;
            target.DonemNo = source.DonemNo;
            target.MamulMasrafMerkeziId = source.MamulMasrafMerkeziId;
            target.SarfMasrafMerkeziId = source.SarfMasrafMerkeziId;
            target.MuhasebeMasrafMerkeziId = source.MuhasebeMasrafMerkeziId;
            target.SiralamaNo = source.SiralamaNo;
            // Returning the argument lets callers assign or chain the result, but the change has
            // already been made on the object they passed in.
            return target;
        }

        /// <summary>
        /// Maps each DTO through UretimDtoToEntity and materialises the result at once with ToList,
        /// so later changes to the source sequence don't reach the returned list. A null sequence
        /// gives null rather than an empty list, an empty sequence gives an empty list, and a null
        /// item gives a null entry in the same position. Item order is kept.
        /// </summary>
        public static List<Uretim> UretimDtoListToEntityList(IEnumerable<UretimDTO> source)
        {
            // The null-conditional operator skips both Select and ToList when source is null,
            // which is where the null result comes from.
            return source?.Select(UretimDtoToEntity).ToList();
        }
        /// <summary>
        /// Read-direction twin of the list method above, with the same rules: null in gives null
        /// out, null items stay null entries, and the order of items is kept.
        /// </summary>
        public static List<UretimDTO> UretimEntityListToDtoList(IEnumerable<Uretim> source)
        {
            return source?.Select(UretimEntityToDto).ToList();
        }

        /// <summary>
        /// DTO listesi ile eşleşen entity'leri günceller (Id'ye göre)
        /// </summary>
        public static List<Uretim> UpdateUretimEntitiesFromDtoById(List<UretimDTO> sourceList, List<Uretim> targetList)
        {
            // Either list null returns targetList unchanged. Matching is by Id only: a DTO whose
            // Id is absent from targetList is skipped, not added, and entities without a matching
            // DTO are left as they were. This method therefore never inserts or removes entities.
            if (sourceList == null || targetList == null) return targetList;
            // Each DTO scans the target list from the start, so the work grows with the product of
            // the two sizes. For example, 200 DTOs against 200 entities can take up to 40,000 Id
            // comparisons.
            foreach (var source in sourceList)
            {
                // FirstOrDefault takes the first entity with an equal Id, so if targetList holds
                // two with the same Id, only the earlier one is updated. The predicate reads x.Id
                // and source.Id, so a null item in either list throws once a comparison runs. A
                // null DTO against an empty targetList passes, because the predicate is never
                // called.
                var target = targetList.FirstOrDefault(x => x.Id == source.Id);
                // No match yields null, which is the signal to skip this DTO.
                if (target != null)
                {
                    // If sourceList repeats an Id, each repeat is applied to the same entity in
                    // turn and the last one's values remain. Because the Ids already match here,
                    // the Id assignment inside the updater leaves the entity's identity unchanged.
                    UpdateUretimEntityFromDto(source, target);
                }
            }
            // The same list instance is returned; only the entities inside it have changed.
            return targetList;
        }

        #endregion



        #region UretimMamul

        /// <summary>
        /// Builds a new finished-product line entity by copying each member one to one, with no
        /// derived fields, unlike the header mapper. UretimMamulEntityToDto and
        /// UpdateUretimMamulEntityFromDto copy the same member set, so a value set on one side
        /// survives a round trip through the other.
        /// </summary>
        public static UretimMamul UretimMamulDtoToEntity(UretimMamulDTO source)
        {
            // Returning null for null is what lets the list wrapper turn null items into null
            // entries instead of failing.
            if (source == null) return null;


            return new UretimMamul
            {
                Id = source.Id,
                Tur = source.Tur,
                UretimId = source.UretimId,
                Durum = source.Durum,
                MamulERPId = source.MamulERPId,
                MamulKodu = source.MamulKodu,
                MamulAciklamasi = source.MamulAciklamasi,
                MamulAciklamasi2 = source.MamulAciklamasi2,
                MamulAciklamasi3 = source.MamulAciklamasi3,
                Carpan1 = source.Carpan1,
                Carpan2 = source.Carpan2,
                MalzemeIzlemeTuru = source.MalzemeIzlemeTuru,
                MalzemeTuru = source.MalzemeTuru,
                BirimSetiId = source.BirimSetiId,
                BirimId = source.BirimId,
                Birim = source.Birim,
                Miktar = source.Miktar,
                TamamlananMiktar = source.TamamlananMiktar,
                TamamlananOran = source.TamamlananOran,
                Maliyet = source.Maliyet,
                MaliyetDoviz = source.MaliyetDoviz,
                MaliyetDagitimOrani = source.MaliyetDagitimOrani,
                MiktarOran = source.MiktarOran,
                EkMaliyet = source.EkMaliyet,
                DovizKuru = source.DovizKuru,
                DovizTuru = source.DovizTuru,
                Istasyon = source.Istasyon,
                IslemSira = source.IslemSira,
                Ambar = source.Ambar,
                EkAciklama = source.EkAciklama,
                En = source.En,
                Boy = source.Boy,
                Yukseklik = source.Yukseklik,
                MiktarM2 = source.MiktarM2,
                MiktarM3 = source.MiktarM3,
                PaketMiktari = source.PaketMiktari,
                Uinfo1 = source.Uinfo1,
                Uinfo2 = source.Uinfo2,
                ERPHareketOzelKodu = source.ERPHareketOzelKodu,
                ERPHareketOzelKodu2 = source.ERPHareketOzelKodu2,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                Kontrol = source.Kontrol,
                RotaTamamlamaZorunlulugu = source.RotaTamamlamaZorunlulugu,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }
        /// <summary>
        /// Read direction for finished-product lines, with the same member set as
        /// UretimMamulDtoToEntity. The two must be kept in step when a member is added, or the new
        /// member is lost on one leg of the round trip.
        /// </summary>
        public static UretimMamulDTO UretimMamulEntityToDto(UretimMamul source)
        {
            // A null entity maps to a null DTO.
            if (source == null) return null;

            return new UretimMamulDTO
            {
                Id = source.Id,
                Tur = source.Tur,
                UretimId = source.UretimId,
                Durum = source.Durum,
                MamulERPId = source.MamulERPId,
                MamulKodu = source.MamulKodu,
                MamulAciklamasi = source.MamulAciklamasi,
                MamulAciklamasi2 = source.MamulAciklamasi2,
                MamulAciklamasi3 = source.MamulAciklamasi3,
                Carpan1 = source.Carpan1,
                Carpan2 = source.Carpan2,
                MalzemeIzlemeTuru = source.MalzemeIzlemeTuru,
                MalzemeTuru = source.MalzemeTuru,
                BirimSetiId = source.BirimSetiId,
                BirimId = source.BirimId,
                Birim = source.Birim,
                Miktar = source.Miktar,
                TamamlananMiktar = source.TamamlananMiktar,
                TamamlananOran = source.TamamlananOran,
                Maliyet = source.Maliyet,
                MaliyetDoviz = source.MaliyetDoviz,
                MaliyetDagitimOrani = source.MaliyetDagitimOrani,
                MiktarOran = source.MiktarOran,
                EkMaliyet = source.EkMaliyet,
                DovizKuru = source.DovizKuru,
                DovizTuru = source.DovizTuru,
                Istasyon = source.Istasyon,
                IslemSira = source.IslemSira,
                Ambar = source.Ambar,
                EkAciklama = source.EkAciklama,
                En = source.En,
                Boy = source.Boy,
                Yukseklik = source.Yukseklik,
                MiktarM2 = source.MiktarM2,
                MiktarM3 = source.MiktarM3,
                PaketMiktari = source.PaketMiktari,
                Uinfo1 = source.Uinfo1,
                Uinfo2 = source.Uinfo2,
                ERPHareketOzelKodu = source.ERPHareketOzelKodu,
                ERPHareketOzelKodu2 = source.ERPHareketOzelKodu2,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                Kontrol = source.Kontrol,
                RotaTamamlamaZorunlulugu = source.RotaTamamlamaZorunlulugu,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }
        /// <summary>
        /// Overwrites an existing finished-product line with the DTO's values and returns the same
        /// instance. Every member is replaced, including Id, UretimId and Durum. A DTO that carries
        /// only some values still overwrites the rest with whatever it holds for them.
        /// </summary>
        public static UretimMamul UpdateUretimMamulEntityFromDto(UretimMamulDTO source, UretimMamul target)
        {
            // If either side is null, target is returned untouched, and it may itself be null.
            if (source == null || target == null) return target;

            // Both Id and UretimId come from the DTO, so this call can give the line a different
            // identity or attach it to a different production if the DTO says so.
            // UpdateUretimMamulEntitiesFromDtoById only calls it when the Ids already agree.
            target.Id = source.Id;
            target.Tur = source.Tur;
            target.UretimId = source.UretimId;
            target.Durum = source.Durum;
            target.MamulERPId = source.MamulERPId;
            target.MamulKodu = source.MamulKodu;
            target.MamulAciklamasi = source.MamulAciklamasi;
            target.MamulAciklamasi2 = source.MamulAciklamasi2;
            target.MamulAciklamasi3 = source.MamulAciklamasi3;
            target.Carpan1 = source.Carpan1;
            target.Carpan2 = source.Carpan2;
            target.MalzemeIzlemeTuru = source.MalzemeIzlemeTuru;
            target.MalzemeTuru = source.MalzemeTuru;
            target.BirimSetiId = source.BirimSetiId;
            target.BirimId = source.BirimId;
            target.Birim = source.Birim;
            target.Miktar = source.Miktar;
            target.TamamlananMiktar = source.TamamlananMiktar;
            target.TamamlananOran = source.TamamlananOran;
            target.Maliyet = source.Maliyet;
            target.MaliyetDoviz = source.MaliyetDoviz;
            target.MaliyetDagitimOrani = source.MaliyetDagitimOrani;
            target.MiktarOran = source.MiktarOran;
            target.EkMaliyet = source.EkMaliyet;
            target.DovizKuru = source.DovizKuru;
            target.DovizTuru = source.DovizTuru;
            target.Istasyon = source.Istasyon;
            target.IslemSira = source.IslemSira;
            target.Ambar = source.Ambar;
            target.EkAciklama = source.EkAciklama;
            target.En = source.En;
            target.Boy = source.Boy;
            target.Yukseklik = source.Yukseklik;
            target.MiktarM2 = source.MiktarM2;
            target.MiktarM3 = source.MiktarM3;
            target.PaketMiktari = source.PaketMiktari;
            target.Uinfo1 = source.Uinfo1;
            target.Uinfo2 = source.Uinfo2;
            target.ERPHareketOzelKodu = source.ERPHareketOzelKodu;
            target.ERPHareketOzelKodu2 = source.ERPHareketOzelKodu2;
            target.VaryantKodu = source.VaryantKodu;
            target.VaryantAdi = source.VaryantAdi;
            target.Kontrol = source.Kontrol;
            target.RotaTamamlamaZorunlulugu = source.RotaTamamlamaZorunlulugu;
            target.MasrafMerkeziId = source.MasrafMerkeziId;
            // The result is the caller's own object, already modified.
            return target;
        }
        /// <summary>
        /// Runs UretimMamulDtoToEntity over each item and builds the list immediately. A null
        /// sequence gives null, a null item gives a null entry, and order is kept.
        /// </summary>
        public static List<UretimMamul> UretimMamulDtoListToEntityList(IEnumerable<UretimMamulDTO> source)
        {
            return source?.Select(UretimMamulDtoToEntity).ToList();
        }
        /// <summary>
        /// Entity-to-DTO list version with the same null and order rules as the DTO-to-entity list
        /// above.
        /// </summary>
        public static List<UretimMamulDTO> UretimMamulEntityListToDtoList(IEnumerable<UretimMamul> source)
        {
            return source?.Select(UretimMamulEntityToDto).ToList();
        }
        /// <summary>
        /// Updates finished-product lines in place by pairing each DTO with the first line of equal
        /// Id. DTOs without a match are dropped and lines without a match are untouched, so lines
        /// are never added or removed.
        /// </summary>
        public static List<UretimMamul> UpdateUretimMamulEntitiesFromDtoById(List<UretimMamulDTO> sourceList, List<UretimMamul> targetList)
        {
            // A null list on either side returns targetList as it is.
            if (sourceList == null || targetList == null) return targetList;
            foreach (var source in sourceList)
            {
                // Runs a linear search per DTO. When targetList has duplicate Ids, all but the
                // first stay unchanged. A null item in either list throws once the predicate reads
                // its Id.
                var target = targetList.FirstOrDefault(x => x.Id == source.Id);
                if (target != null)
                {
                    // Repeated Ids in sourceList are applied in order, and the last DTO's values
                    // are the ones that remain.
                    UpdateUretimMamulEntityFromDto(source, target);
                }
            }
            // The same list instance is returned with its matched items changed.
            return targetList;
        }
        #endregion

        #region UretimSarf

        /// <summary>
        /// Builds a consumption line entity by copying each member one to one, with no derived
        /// values. UretimSarfEntityToDto and UpdateUretimSarfEntityFromDto copy the same member
        /// set, so the three must change together when a member is added.
        /// </summary>
        public static UretimSarf UretimSarfDtoToEntity(UretimSarfDTO source)
        {
            // Null source gives null, which the list wrapper passes on as a null entry.
            if (source == null) return null;

            return new UretimSarf
            {
                Id = source.Id,
                UretimId = source.UretimId,
                SiraNo = source.SiraNo,
                Tur = source.Tur,
                SarfERPId = source.SarfERPId,
                SarfKodu = source.SarfKodu,
                SarfAciklamasi = source.SarfAciklamasi,
                SarfAciklamasi2 = source.SarfAciklamasi2,
                SarfAciklamasi3 = source.SarfAciklamasi3,
                MalzemeIzlemeTuru = source.MalzemeIzlemeTuru,
                MalzemeTuru = source.MalzemeTuru,
                Carpan1 = source.Carpan1,
                Carpan2 = source.Carpan2,
                BirimSetiId = source.BirimSetiId,
                BirimId = source.BirimId,
                Birim = source.Birim,
                Miktar = source.Miktar,
                FireOrani = source.FireOrani,
                FireMiktari = source.FireMiktari,
                MaliyetTuru = source.MaliyetTuru,
                BirimMaliyet = source.BirimMaliyet,
                BirimMaliyetDoviz = source.BirimMaliyetDoviz,
                Maliyet = source.Maliyet,
                MaliyetDoviz = source.MaliyetDoviz,
                DovizTuru = source.DovizTuru,
                DovizTarihi = source.DovizTarihi,
                DovizKuru = source.DovizKuru,
                MarkUp = source.MarkUp,
                MarkUpOrani = source.MarkUpOrani,
                PaketMiktari = source.PaketMiktari,
                MiktarDepoKontrol = source.MiktarDepoKontrol,
                HareketOzelKodId = source.HareketOzelKodId,
                Ambar = source.Ambar,
                EkAciklama = source.EkAciklama,
                ERPHareketOzelKodu = source.ERPHareketOzelKodu,
                ERPHareketOzelKodu2 = source.ERPHareketOzelKodu2,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                Kontrol = source.Kontrol,
                RezervDurum = source.RezervDurum,
                Uinfo1 = source.Uinfo1,
                Uinfo2 = source.Uinfo2,
                SevkiyatBilesenKontrol = source.SevkiyatBilesenKontrol,
                MasrafCarpani = source.MasrafCarpani,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }
        /// <summary>
        /// Read direction for consumption lines, returning null for a null entity and otherwise a
        /// new DTO holding the same member values.
        /// </summary>
        public static UretimSarfDTO UretimSarfEntityToDto(UretimSarf source)
        {
            if (source == null) return null;
            return new UretimSarfDTO
            {
                Id = source.Id,
                UretimId = source.UretimId,
                SiraNo = source.SiraNo,
                Tur = source.Tur,
                SarfERPId = source.SarfERPId,
                SarfKodu = source.SarfKodu,
                SarfAciklamasi = source.SarfAciklamasi,
                SarfAciklamasi2 = source.SarfAciklamasi2,
                SarfAciklamasi3 = source.SarfAciklamasi3,
                MalzemeIzlemeTuru = source.MalzemeIzlemeTuru,
                MalzemeTuru = source.MalzemeTuru,
                Carpan1 = source.Carpan1,
                Carpan2 = source.Carpan2,
                BirimSetiId = source.BirimSetiId,
                BirimId = source.BirimId,
                Birim = source.Birim,
                Miktar = source.Miktar,
                FireOrani = source.FireOrani,
                FireMiktari = source.FireMiktari,
                MaliyetTuru = source.MaliyetTuru,
                BirimMaliyet = source.BirimMaliyet,
                BirimMaliyetDoviz = source.BirimMaliyetDoviz,
                Maliyet = source.Maliyet,
                MaliyetDoviz = source.MaliyetDoviz,
                DovizTuru = source.DovizTuru,
                DovizTarihi = source.DovizTarihi,
                DovizKuru = source.DovizKuru,
                MarkUp = source.MarkUp,
                MarkUpOrani = source.MarkUpOrani,
                PaketMiktari = source.PaketMiktari,
                MiktarDepoKontrol = source.MiktarDepoKontrol,
                HareketOzelKodId = source.HareketOzelKodId,
                Ambar = source.Ambar,
                EkAciklama = source.EkAciklama,
                ERPHareketOzelKodu = source.ERPHareketOzelKodu,
                ERPHareketOzelKodu2 = source.ERPHareketOzelKodu2,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                Kontrol = source.Kontrol,
                RezervDurum = source.RezervDurum,
                Uinfo1 = source.Uinfo1,
                Uinfo2 = source.Uinfo2,
                SevkiyatBilesenKontrol = source.SevkiyatBilesenKontrol,
                MasrafCarpani = source.MasrafCarpani,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }

        /// <summary>
        /// Overwrites a consumption line in place and returns the same instance. SiraNo, UretimId
        /// and Id are replaced along with the rest, so the line's position, parent and identity all
        /// follow the DTO.
        /// </summary>
        public static UretimSarf UpdateUretimSarfEntityFromDto(UretimSarfDTO source, UretimSarf target)
        {
            // If either argument is null, target is returned as it came, possibly null.
            if (source == null || target == null) return target;

            // Overwriting Id is harmless when UpdateUretimSarfEntitiesFromDtoById calls this,
            // since it pairs objects with equal Ids. A direct caller must make sure the Ids
            // already match if identity should stay the same.
            target.Id = source.Id;
            target.UretimId = source.UretimId;
            target.SiraNo = source.SiraNo;
            target.Tur = source.Tur;
            target.SarfERPId = source.SarfERPId;
            target.SarfKodu = source.SarfKodu;
            target.SarfAciklamasi = source.SarfAciklamasi;
            target.SarfAciklamasi2 = source.SarfAciklamasi2;
            target.SarfAciklamasi3 = source.SarfAciklamasi3;
            target.MalzemeIzlemeTuru = source.MalzemeIzlemeTuru;
            target.MalzemeTuru = source.MalzemeTuru;
            target.Carpan1 = source.Carpan1;
            target.Carpan2 = source.Carpan2;
            target.BirimSetiId = source.BirimSetiId;
            target.BirimId = source.BirimId;
            target.Birim = source.Birim;
            target.Miktar = source.Miktar;
            target.FireOrani = source.FireOrani;
            target.FireMiktari = source.FireMiktari;
            target.MaliyetTuru = source.MaliyetTuru;
            target.BirimMaliyet = source.BirimMaliyet;
            target.BirimMaliyetDoviz = source.BirimMaliyetDoviz;
            target.Maliyet = source.Maliyet;
            target.MaliyetDoviz = source.MaliyetDoviz;
            target.DovizTuru = source.DovizTuru;
            target.DovizTarihi = source.DovizTarihi;
            target.DovizKuru = source.DovizKuru;
            target.MarkUp = source.MarkUp;
            target.MarkUpOrani = source.MarkUpOrani;
            target.PaketMiktari = source.PaketMiktari;
            target.MiktarDepoKontrol = source.MiktarDepoKontrol;
            target.HareketOzelKodId = source.HareketOzelKodId;
            target.Ambar = source.Ambar;
            target.EkAciklama = source.EkAciklama;
            target.ERPHareketOzelKodu = source.ERPHareketOzelKodu;
            target.ERPHareketOzelKodu2 = source.ERPHareketOzelKodu2;
            target.VaryantKodu = source.VaryantKodu;
            target.VaryantAdi = source.VaryantAdi;
            target.Kontrol = source.Kontrol;
            target.RezervDurum = source.RezervDurum;
            target.Uinfo1 = source.Uinfo1;
            target.Uinfo2 = source.Uinfo2;
            target.SevkiyatBilesenKontrol = source.SevkiyatBilesenKontrol;
            target.MasrafCarpani = source.MasrafCarpani;
            target.MasrafMerkeziId = source.MasrafMerkeziId;
            return target;
        }
        /// <summary>
        /// Maps each DTO with UretimSarfDtoToEntity and materialises the list at once. A null
        /// sequence gives null, and null items become null entries at the same index.
        /// </summary>
        public static List<UretimSarf> UretimSarfDtoListToEntityList(IEnumerable<UretimSarfDTO> source)
        {
            return source?.Select(UretimSarfDtoToEntity).ToList();
        }
        /// <summary>
        /// Entity-to-DTO list version with the same null, order and eager-evaluation rules.
        /// </summary>
        public static List<UretimSarfDTO> UretimSarfEntityListToDtoList(IEnumerable<UretimSarf> source)
        {
            return source?.Select(UretimSarfEntityToDto).ToList();
        }
        /// <summary>
        /// Updates consumption lines in place, matching by Id. It never adds a line for an unknown
        /// Id and never removes a line that has no DTO.
        /// </summary>
        public static List<UretimSarf> UpdateUretimSarfEntitiesFromDtoById(List<UretimSarfDTO> sourceList, List<UretimSarf> targetList)
        {
            // A null list on either side returns targetList unchanged.
            if (sourceList == null || targetList == null) return targetList;
            foreach (var source in sourceList)
            {
                // Takes the first line with an equal Id, so duplicates further down targetList are
                // not reached. Each lookup rescans the list, and null items in either list throw
                // once their Id is read.
                var target = targetList.FirstOrDefault(x => x.Id == source.Id);
                if (target != null)
                {
                    // A DTO repeated in sourceList is applied again to the same line; the last
                    // one's values win.
                    UpdateUretimSarfEntityFromDto(source, target);
                }
            }
            // The same list instance is returned.
            return targetList;
        }
        #endregion


        #region IsEmri

        /// <summary>
        /// Builds a work-order entity from its DTO. Besides its scalar members, it passes along the
        /// Rota, Istasyon, Operasyon, Tarif and Statu objects and four child collections. The
        /// fallback list types show that the DTO and the entity use the same element types for
        /// those collections, which is why items pass across with no per-item mapping.
        /// </summary>
        public static IsEmri IsEmriDtoToEntity(IsEmriDTO source)
        {
            // A null DTO gives a null entity, and the list wrapper keeps that as a null entry.
            if (source == null) return null;
            // Rota, Istasyon, Operasyon, Tarif and Statu are assigned by reference, so both
            // objects point at the same related instances. Each collection is copied into a new
            // List with ToList: adding or removing items on the new object leaves the source's
            // collection alone, but the items themselves are shared. A null collection becomes an
            // empty list, so the result's four collections are never null.
            return new IsEmri
            {
                Id = source.Id,
                UretimId = source.UretimId,
                RotaId = source.RotaId,
                RotaNo = source.RotaNo,
                RotaAdi = source.RotaAdi,
                OperasyonSirasi = source.OperasyonSirasi,
                OperasyonId = source.OperasyonId,
                OperasyonNo = source.OperasyonNo,
                OperasyonAdi = source.OperasyonAdi,
                ISTSEC = source.ISTSEC,
                IstasyonId = source.IstasyonId,
                IstasyonNo = source.IstasyonNo,
                IstasyonAdi = source.IstasyonAdi,
                Durum = source.Durum,
                IstasyondaGoruntulenmeTuru = source.IstasyondaGoruntulenmeTuru,
                IstasyondaGoruntulenmeTarihi = source.IstasyondaGoruntulenmeTarihi,
                Sure = source.Sure,
                OPRTREF = source.OPRTREF,
                OperatorIdleri = source.OperatorIdleri,
                Islem = source.Islem,
                SureGun = source.SureGun,
                SureSaat = source.SureSaat,
                SureDakika = source.SureDakika,
                SureSaniye = source.SureSaniye,
                StatuId = source.StatuId,
                BaslangicTarihi = source.BaslangicTarihi,
                BitisTarihi = source.BitisTarihi,
                TarifId = source.TarifId,
                TarifIcerik = source.TarifIcerik,
                VardiyaId = source.VardiyaId,
                PlanlamaDurumu = source.PlanlamaDurumu,
                MiktarBagimlilikDurumAciklamasi = source.MiktarBagimlilikDurumAciklamasi,
                PARTNERVM = source.PARTNERVM,
                PartnerNo = source.PartnerNo,
                PartnerOperatorAdi = source.PartnerOperatorAdi,
                SurecDevamOnay = source.SurecDevamOnay,
                RevizeReferansi = source.RevizeReferansi,
                ExtraAciklama = source.ExtraAciklama,
                KaliteKontrolSonuc = source.KaliteKontrolSonuc,
                AktifSaat = source.AktifSaat,
                AktifDakika = source.AktifDakika,
                AktifSaniye = source.AktifSaniye,
                PasifSaat = source.PasifSaat,
                PasifDakika = source.PasifDakika,
                PasifSaniye = source.PasifSaniye,
                SonHareketTarihi = source.SonHareketTarihi,
                Rota = source.Rota,
                Istasyon = source.Istasyon,
                Operasyon = source.Operasyon,
                Tarif = source.Tarif,
                Statu = source.Statu,
                Makineler = source.Makineler != null ? source.Makineler.ToList() : new List<IsEmriMakine>(),
                DurumHareketleri = source.DurumHareketleri != null ? source.DurumHareketleri.ToList() : new List<IsEmriDurumHareketi>(),
                MalzemeHareketleri = source.MalzemeHareketleri != null ? source.MalzemeHareketleri.ToList() : new List<IsEmriMalzemeHareketi>(),
                ProsesKaliteKontrolFormGirisleri = source.ProsesKaliteKontrolFormGirisleri != null ? source.ProsesKaliteKontrolFormGirisleri.ToList() : new List<ProsesKaliteKontrolFormGirisi>()
            };
        }
        /// <summary>
        /// Read direction for work orders, built the same way as IsEmriDtoToEntity. Related objects
        /// are passed by reference, the four collections are copied into new lists whose items are
        /// shared, and null collections are replaced by empty lists.
        /// </summary>
        public static IsEmriDTO IsEmriEntityToDto(IsEmri source)
        {
            // A null entity gives a null DTO.
            if (source == null) return null;
            // Because the collections are new lists, code that adds items to the DTO's Makineler,
            // for example, does not change the entity's list. Editing an item already in the list
            // does change the entity's item, since that item is shared.
            return new IsEmriDTO
            {
                Id = source.Id,
                UretimId = source.UretimId,
                RotaId = source.RotaId,
                RotaNo = source.RotaNo,
                RotaAdi = source.RotaAdi,
                OperasyonSirasi = source.OperasyonSirasi,
                OperasyonId = source.OperasyonId,
                OperasyonNo = source.OperasyonNo,
                OperasyonAdi = source.OperasyonAdi,
                ISTSEC = source.ISTSEC,
                IstasyonId = source.IstasyonId,
                IstasyonNo = source.IstasyonNo,
                IstasyonAdi = source.IstasyonAdi,
                Durum = source.Durum,
                IstasyondaGoruntulenmeTuru = source.IstasyondaGoruntulenmeTuru,
                IstasyondaGoruntulenmeTarihi = source.IstasyondaGoruntulenmeTarihi,
                Sure = source.Sure,
                OPRTREF = source.OPRTREF,
                OperatorIdleri = source.OperatorIdleri,
                Islem = source.Islem,
                SureGun = source.SureGun,
                SureSaat = source.SureSaat,
                SureDakika = source.SureDakika,
                SureSaniye = source.SureSaniye,
                StatuId = source.StatuId,
                BaslangicTarihi = source.BaslangicTarihi,
                BitisTarihi = source.BitisTarihi,
                TarifId = source.TarifId,
                TarifIcerik = source.TarifIcerik,
                VardiyaId = source.VardiyaId,
                PlanlamaDurumu = source.PlanlamaDurumu,
                MiktarBagimlilikDurumAciklamasi = source.MiktarBagimlilikDurumAciklamasi,
                PARTNERVM = source.PARTNERVM,
                PartnerNo = source.PartnerNo,
                PartnerOperatorAdi = source.PartnerOperatorAdi,
                SurecDevamOnay = source.SurecDevamOnay,
                RevizeReferansi = source.RevizeReferansi,
                ExtraAciklama = source.ExtraAciklama,
                KaliteKontrolSonuc = source.KaliteKontrolSonuc,
                AktifSaat = source.AktifSaat,
                AktifDakika = source.AktifDakika,
                AktifSaniye = source.AktifSaniye,
                PasifSaat = source.PasifSaat,
                PasifDakika = source.PasifDakika,
                PasifSaniye = source.PasifSaniye,
                SonHareketTarihi = source.SonHareketTarihi,
                Rota = source.Rota,
                Istasyon = source.Istasyon,
                Operasyon = source.Operasyon,
                Tarif = source.Tarif,
                Statu = source.Statu,
                Makineler = source.Makineler != null ? source.Makineler.ToList() : new List<IsEmriMakine>(),
                DurumHareketleri = source.DurumHareketleri != null ? source.DurumHareketleri.ToList() : new List<IsEmriDurumHareketi>(),
                MalzemeHareketleri = source.MalzemeHareketleri != null ? source.MalzemeHareketleri.ToList() : new List<IsEmriMalzemeHareketi>(),
                ProsesKaliteKontrolFormGirisleri = source.ProsesKaliteKontrolFormGirisleri != null ? source.ProsesKaliteKontrolFormGirisleri.ToList() : new List<ProsesKaliteKontrolFormGirisi>()
            };
        }

        /// <summary>
        /// Overwrites an existing work order from its DTO and returns it. The four collections on
        /// the target are replaced by new lists built from the DTO, not merged. An item in the
        /// target's old list but not in the DTO's is no longer reachable from the target, and a
        /// null DTO collection leaves the target with an empty one.
        /// </summary>
        public static IsEmri UpdateIsEmriEntityFromDto(IsEmriDTO source, IsEmri target)
        {
            // If either argument is null, target is returned unchanged, possibly null.
            if (source == null || target == null) return target;

            // Id is overwritten along with everything else. This section has no Id-matched list
            // updater, so callers must pair work orders themselves.
            target.Id = source.Id;
            target.UretimId = source.UretimId;
            target.RotaId = source.RotaId;
            target.RotaNo = source.RotaNo;
            target.RotaAdi = source.RotaAdi;
            target.OperasyonSirasi = source.OperasyonSirasi;
            target.OperasyonId = source.OperasyonId;
            target.OperasyonNo = source.OperasyonNo;
            target.OperasyonAdi = source.OperasyonAdi;
            target.ISTSEC = source.ISTSEC;
            target.IstasyonId = source.IstasyonId;
            target.IstasyonNo = source.IstasyonNo;
            target.IstasyonAdi = source.IstasyonAdi;
            target.Durum = source.Durum;
            target.IstasyondaGoruntulenmeTuru = source.IstasyondaGoruntulenmeTuru;
            target.IstasyondaGoruntulenmeTarihi = source.IstasyondaGoruntulenmeTarihi;
            target.Sure = source.Sure;
            target.OPRTREF = source.OPRTREF;
            target.OperatorIdleri = source.OperatorIdleri;
            target.Islem = source.Islem;
            target.SureGun = source.SureGun;
            target.SureSaat = source.SureSaat;
            target.SureDakika = source.SureDakika;
            target.SureSaniye = source.SureSaniye;
            target.StatuId = source.StatuId;
            target.BaslangicTarihi = source.BaslangicTarihi;
            target.BitisTarihi = source.BitisTarihi;
            target.TarifId = source.TarifId;
            target.TarifIcerik = source.TarifIcerik;
            target.VardiyaId = source.VardiyaId;
            target.PlanlamaDurumu = source.PlanlamaDurumu;
            target.MiktarBagimlilikDurumAciklamasi = source.MiktarBagimlilikDurumAciklamasi;
            target.PARTNERVM = source.PARTNERVM;
            target.PartnerNo = source.PartnerNo;
            target.PartnerOperatorAdi = source.PartnerOperatorAdi;
            target.SurecDevamOnay = source.SurecDevamOnay;
            target.RevizeReferansi = source.RevizeReferansi;
            target.ExtraAciklama = source.ExtraAciklama;
            target.KaliteKontrolSonuc = source.KaliteKontrolSonuc;
            target.AktifSaat = source.AktifSaat;
            target.AktifDakika = source.AktifDakika;
            target.AktifSaniye = source.AktifSaniye;
            target.PasifSaat = source.PasifSaat;
            target.PasifDakika = source.PasifDakika;
            target.PasifSaniye = source.PasifSaniye;
            target.SonHareketTarihi = source.SonHareketTarihi;
            // Related objects are swapped by reference; a null in the DTO clears the target's
            // reference to that object.
            target.Rota = source.Rota;
            target.Istasyon = source.Istasyon;
            target.Operasyon = source.Operasyon;
            target.Tarif = source.Tarif;
            target.Statu = source.Statu;
            // Each assignment replaces the target's list object instead of editing it. Any other
            // reference to the old list keeps seeing the old items. For example, a target that
            // held three machines and a DTO with one leaves the target's Makineler holding one.
            target.Makineler = source.Makineler != null ? source.Makineler.ToList() : new List<IsEmriMakine>();
            target.DurumHareketleri = source.DurumHareketleri != null ? source.DurumHareketleri.ToList() : new List<IsEmriDurumHareketi>();
            target.MalzemeHareketleri = source.MalzemeHareketleri != null ? source.MalzemeHareketleri.ToList() : new List<IsEmriMalzemeHareketi>();
            target.ProsesKaliteKontrolFormGirisleri = source.ProsesKaliteKontrolFormGirisleri != null ? source.ProsesKaliteKontrolFormGirisleri.ToList() : new List<ProsesKaliteKontrolFormGirisi>();

            // The caller's own object comes back, already changed.
            return target;
        }

        /// <summary>
        /// Maps each DTO with IsEmriDtoToEntity into a list built at once. A null sequence gives
        /// null, and null items become null entries.
        /// </summary>
        public static List<IsEmri> IsEmriDtoListToEntityList(IEnumerable<IsEmriDTO> source)
        {
            return source?.Select(IsEmriDtoToEntity).ToList();
        }
        /// <summary>
        /// Entity-to-DTO list version, keeping order, returning null for a null sequence and null
        /// entries for null items.
        /// </summary>
        public static List<IsEmriDTO> IsEmriEntityListToDtoList(IEnumerable<IsEmri> source)
        {
            return source?.Select(IsEmriEntityToDto).ToList();
        }
        #endregion


        #region PlanlananUretim


        /// <summary>
        /// Vew icin haricinde UretimDTO gonderilmemeli entity geri dönüsü yok
        /// </summary>
        public static UretimDTO PlanlananUretimEntityToUretimDto(PlanlananUretim source)
        {
            // A null entity yields a null DTO, as with the other single-object mappers.
            if (source == null) return null;

            // Nullable members of the planned entity are flattened with GetValueOrDefault, so a
            // null becomes the default of the underlying type, such as zero, false or
            // DateTime.MinValue. For example, an entity with no BaslangicTarihi gives a DTO whose
            // start date is DateTime.MinValue, which cannot be told apart from a stored minimum.
            // BaslangicSaati and BitisSaati are copied as stored instead of being rebuilt from the
            // dates. UretimAmbarNo, DEGISTIR_KAYDET_ZORLA, KaliteKontrolZorunlulugu,
            // KaliteKontrolSonuc and SiralamaNo are not set and keep the DTO's starting values.
            return new UretimDTO
            {
                // Temel fields
                Id = source.Id,
                FirmaNo = source.FirmaNo,
                IsyeriNo = source.IsyeriNo.GetValueOrDefault(),
                KayitTarihi = source.KayitTarihi.GetValueOrDefault(),
                UretimNo = source.UretimNo,
                UretimAciklamasi = source.UretimAciklamasi,
                Durum = source.Durum,

                // Dates and times
                BaslangicTarihi = source.BaslangicTarihi.GetValueOrDefault(),
                BitisTarihi = source.BitisTarihi.GetValueOrDefault(),
                TerminTarihi = source.TerminTarihi.GetValueOrDefault(),

                // Reçete bilgileri
                ReceteId = source.ReceteId,
                ReceteKodu = source.ReceteKodu,
                ReceteAciklamasi = source.ReceteAciklamasi,

                // RM fields
                RMKOD = source.RMKOD,
                RMACK = source.RMACK,
                MBIRIM = source.MBIRIM,
                MBREF = source.MBREF,
                MBRSET = source.MBRSET,
                MFIYAT = source.MFIYAT,
                RMREF = source.RMREF,

                // Other information
                Isyeri = source.Isyeri,
                SarfFireAmbari = source.SarfFireAmbari,
                UretimAmbari = source.UretimAmbari,
                Miktar = source.Miktar,
                MaliyetMalzemeToplam = source.MaliyetMalzemeToplam,
                MaliyetMasrafToplam = source.MaliyetMasrafToplam,
                MaliyetGenelToplam = source.MaliyetGenelToplam,
                SiparisNo = source.SiparisNo,
                CariKod = source.CariKod,
                CariUnvan = source.CariUnvan,
                SarfFisiOzelKodu = source.SarfFisiOzelKodu,
                FireFisiOzelKodu = source.FireFisiOzelKodu,
                UretimdenGirisFisiOzelKodu = source.UretimdenGirisFisiOzelKodu,
                MuhasebeFisiOzelKodu = source.MuhasebeFisiOzelKodu,
                SarfFisiYetkiKodu = source.SarfFisiYetkiKodu,
                FireFisiYetkiKodu = source.FireFisiYetkiKodu,
                UretimdenGirisFisiYetkiKodu = source.UretimdenGirisFisiYetkiKodu,
                MuhasebeFisiYetkiKodu = source.MuhasebeFisiYetkiKodu,
                BelgeNo = source.BelgeNo,
                UretimAciklamasi2 = source.UretimAciklamasi2,
                UretimAciklamasi3 = source.UretimAciklamasi3,
                UretimAciklamasi4 = source.UretimAciklamasi4,
                DokumanIzlemeNo = source.DokumanIzlemeNo,
                EkVergiTutariHesaplansin = source.EkVergiTutariHesaplansin.GetValueOrDefault(),
                ERPFisiIslendi = source.ERPFisiIslendi.GetValueOrDefault(),
                GrupNo = source.GrupNo,
                MuhasebeKarsiHesapId = source.MuhasebeKarsiHesapId,
                MuhasebeKarsiHesapKodu = source.MuhasebeKarsiHesapKodu,
                MuhasebeKarsiHesapAciklamasi = source.MuhasebeKarsiHesapAciklamasi,
                UYNT = source.UYNT,
                ProjeKodu = source.ProjeKodu,
                MaliyetToplamDoviz = source.MaliyetToplamDoviz,
                MaliyetToplamEURO = source.MaliyetToplamEURO,
                ParaBirimiTur = source.ParaBirimiTur,
                BaslangicSaati = source.BaslangicSaati,
                BitisSaati = source.BitisSaati,
                DovizTuru = source.DovizTuru,
                DovizKuru = source.DovizKuru,
                AMBFIS = source.AMBFIS,
                Fabrika = source.Fabrika,
                TeklifNo = source.TeklifNo,
                TeklifId = source.TeklifId,
                SarfToplamMiktari = source.SarfToplamMiktari,
                EkMaliyetToplam = source.EkMaliyetToplam,
                MALREF = source.MALREF,
                OzelKod1 = source.OzelKod1,
                OzelKod2 = source.OzelKod2,
                OzelKod3 = source.OzelKod3,
                CikisKontrolBirimi = source.CikisKontrolBirimi.GetValueOrDefault(),
                SOLRETORProjeId = source.SOLRETORProjeId,
                StatuId = source.StatuId,
                MiktarHesaplamaBirimi = source.MiktarHesaplamaBirimi,
                UstUretimId = source.UstUretimId,
                EkAciklama = source.EkAciklama,
                DosyaVeritabani = source.DosyaVeritabani,
                DepoKontrol = source.DepoKontrol.GetValueOrDefault(),
                EtiketTasarimReferanslari = source.EtiketTasarimReferanslari,
                KaliteKontrolFormReferanslari = source.KaliteKontrolFormReferanslari,
                EtiketAciklamaSatirlari = source.EtiketAciklamaSatirlari,
                Tarif = source.Tarif,
                PlanlamaDurumu = source.PlanlamaDurumu,
                UretimTuru = source.UretimTuru,
                MamulSarfHesaplamaTuru = source.MamulSarfHesaplamaTuru,
                MusteriSiparisNumarasi = source.MusteriSiparisNumarasi,
                AnaUretimNo = source.AnaUretimNo,
                HareketOzelKodu = source.HareketOzelKodu,
                IhracatYapiliyorMu = source.IhracatYapiliyorMu,
                IhracatAciklamasi = source.IhracatAciklamasi,
                RezerveDurumu = source.RezerveDurumu,
                ReceteOnayi = source.ReceteOnayi,
                MamulSarfHesaplamaYonu = source.MamulSarfHesaplamaYonu,
                UretimdenGirisCikisEsitlikDurumu = source.UretimdenGirisCikisEsitlikDurumu,
                TarifId = source.TarifId,
                UretimIzlemeNo = source.UretimIzlemeNo,
                DonemNo = source.DonemNo,
                MamulMasrafMerkeziId = source.MamulMasrafMerkeziId,
                SarfMasrafMerkeziId = source.SarfMasrafMerkeziId,
                MuhasebeMasrafMerkeziId = source.MuhasebeMasrafMerkeziId
            };
        }
        /// <summary>
        /// Runs PlanlananUretimEntityToUretimDto over each item and builds the list at once. A null
        /// sequence gives null, and null items become null entries. The DTOs are ordinary UretimDTO
        /// objects, so downstream code cannot tell them from those built by UretimEntityToDto
        /// except through the members this mapper leaves unset.
        /// </summary>
        public static List<UretimDTO> PlanlananUretimEntityListToUretimDtoList(IEnumerable<PlanlananUretim> source)
        {
            // The null-conditional operator returns null for a null sequence without calling
            // Select.
            return source?.Select(PlanlananUretimEntityToUretimDto).ToList();
        }

        /// <summary>
        /// Turns a planned finished-product line into an ordinary UretimMamulDTO. UretimId, Miktar,
        /// BirimId, BirimSetiId, Maliyet, MaliyetDagitimOrani, TamamlananMiktar, TamamlananOran,
        /// Durum, MaliyetDoviz and MalzemeTuru go through GetValueOrDefault, so a missing value
        /// becomes its type's default. For example, a planned line with null Miktar shows a
        /// quantity of zero in the DTO.
        /// </summary>
        public static UretimMamulDTO PlanlananMamulEntityToDto(PlanlananUretimMamul source)
        {
            // A null planned line gives a null DTO.
            if (source == null) return null;
            // Every member that UretimMamulEntityToDto sets is set here too, only in a different
            // order. Unlike the planned header mapper, no member is left at the DTO's starting
            // value.
            return new UretimMamulDTO
            {
                Id = source.Id,
                UretimId = source.UretimId.GetValueOrDefault(),
                MamulERPId = source.MamulERPId,
                MamulKodu = source.MamulKodu,
                MamulAciklamasi = source.MamulAciklamasi,
                Birim = source.Birim,
                Miktar = source.Miktar.GetValueOrDefault(),
                BirimId = source.BirimId.GetValueOrDefault(),
                BirimSetiId = source.BirimSetiId.GetValueOrDefault(),
                Maliyet = source.Maliyet.GetValueOrDefault(),
                MaliyetDagitimOrani = source.MaliyetDagitimOrani.GetValueOrDefault(),
                Istasyon = source.Istasyon,
                IslemSira = source.IslemSira,
                Ambar = source.Ambar,
                TamamlananMiktar = source.TamamlananMiktar.GetValueOrDefault(),
                TamamlananOran = source.TamamlananOran.GetValueOrDefault(),
                Durum = source.Durum.GetValueOrDefault(),
                MaliyetDoviz = source.MaliyetDoviz.GetValueOrDefault(),
                DovizKuru = source.DovizKuru,
                DovizTuru = source.DovizTuru,
                EkAciklama = source.EkAciklama,
                MiktarOran = source.MiktarOran,
                EkMaliyet = source.EkMaliyet,
                Tur = source.Tur,
                En = source.En,
                Boy = source.Boy,
                Yukseklik = source.Yukseklik,
                MiktarM2 = source.MiktarM2,
                MiktarM3 = source.MiktarM3,
                Carpan1 = source.Carpan1,
                Carpan2 = source.Carpan2,
                MalzemeIzlemeTuru = source.MalzemeIzlemeTuru,
                MamulAciklamasi2 = source.MamulAciklamasi2,
                MamulAciklamasi3 = source.MamulAciklamasi3,
                PaketMiktari = source.PaketMiktari,
                MalzemeTuru = source.MalzemeTuru.GetValueOrDefault(),
                Uinfo1 = source.Uinfo1,
                Uinfo2 = source.Uinfo2,
                ERPHareketOzelKodu = source.ERPHareketOzelKodu,
                ERPHareketOzelKodu2 = source.ERPHareketOzelKodu2,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                Kontrol = source.Kontrol,
                RotaTamamlamaZorunlulugu = source.RotaTamamlamaZorunlulugu,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }

        /// <summary>
        /// Maps each planned finished-product line with PlanlananMamulEntityToDto into a list built
        /// at once. A null sequence gives null, and null items become null entries.
        /// </summary>
        public static List<UretimMamulDTO> PlanlananUretimMamulEntityListToUretimMamulDtoList(IEnumerable<PlanlananUretimMamul> source)
        {
            return source?.Select(PlanlananMamulEntityToDto).ToList();
        }

        /// <summary>
        /// Turns a planned consumption line into an ordinary UretimSarfDTO. Miktar, FireOrani,
        /// FireMiktari, BirimSetiId, BirimId, UretimId, MaliyetTuru and DovizKuru go through
        /// GetValueOrDefault. For example, a planned line with no DovizKuru gets a rate of 0 in the
        /// DTO, so an amount multiplied by that rate comes out as 0 instead of missing.
        /// </summary>
        public static UretimSarfDTO PlanlananSarfEntityToDto(PlanlananUretimSarf source)
        {
            // A null planned line gives a null DTO.
            if (source == null) return null;
            // Covers the same member set that UretimSarfEntityToDto sets, in a different order.
            // The order has no effect, because each member is assigned on its own from the source.
            return new UretimSarfDTO
            {
                Id = source.Id,
                SiraNo = source.SiraNo,
                Tur = source.Tur,
                SarfKodu = source.SarfKodu,
                SarfAciklamasi = source.SarfAciklamasi,
                Miktar = source.Miktar.GetValueOrDefault(),
                Birim = source.Birim,
                BirimMaliyet = source.BirimMaliyet,
                Maliyet = source.Maliyet,
                FireOrani = source.FireOrani.GetValueOrDefault(),
                FireMiktari = source.FireMiktari.GetValueOrDefault(),
                Ambar = source.Ambar,
                SarfERPId = source.SarfERPId,
                BirimSetiId = source.BirimSetiId.GetValueOrDefault(),
                BirimId = source.BirimId.GetValueOrDefault(),
                UretimId = source.UretimId.GetValueOrDefault(),
                MaliyetTuru = source.MaliyetTuru.GetValueOrDefault(),
                BirimMaliyetDoviz = source.BirimMaliyetDoviz,
                DovizTuru = source.DovizTuru,
                MaliyetDoviz = source.MaliyetDoviz,
                DovizTarihi = source.DovizTarihi,
                DovizKuru = source.DovizKuru.GetValueOrDefault(),
                EkAciklama = source.EkAciklama,
                MarkUp = source.MarkUp,
                MarkUpOrani = source.MarkUpOrani,
                Carpan1 = source.Carpan1,
                Carpan2 = source.Carpan2,
                MalzemeIzlemeTuru = source.MalzemeIzlemeTuru,
                SarfAciklamasi2 = source.SarfAciklamasi2,
                SarfAciklamasi3 = source.SarfAciklamasi3,
                PaketMiktari = source.PaketMiktari,
                MiktarDepoKontrol = source.MiktarDepoKontrol,
                MalzemeTuru = source.MalzemeTuru,
                HareketOzelKodId = source.HareketOzelKodId,
                ERPHareketOzelKodu = source.ERPHareketOzelKodu,
                ERPHareketOzelKodu2 = source.ERPHareketOzelKodu2,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                Kontrol = source.Kontrol,
                RezervDurum = source.RezervDurum,
                Uinfo1 = source.Uinfo1,
                Uinfo2 = source.Uinfo2,
                SevkiyatBilesenKontrol = source.SevkiyatBilesenKontrol,
                MasrafCarpani = source.MasrafCarpani,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }

        /// <summary>
        /// Maps each planned consumption line with PlanlananSarfEntityToDto into a list built at
        /// once, keeping order. A null sequence gives null, and null items become null entries.
        /// </summary>
        public static List<UretimSarfDTO> PlanlananUretimSarfEntityListToUretimSarfDtoList(IEnumerable<PlanlananUretimSarf> source)
        {
            // Select runs only when source is non-null, and ToList forces every item to be mapped
            // before the method returns.
            return source?.Select(PlanlananSarfEntityToDto).ToList();
        }
        #endregion
    }
}
