/*
 * Converts recipe data between the DTO layer and the entity model for three types: the recipe
 * header, its product lines and its consumption lines. Each type has a converter from DTO to a new
 * entity, one from entity to a new DTO, an in-place update of an existing entity from a DTO, and
 * two list forms that run the single-item converters element by element. Every converter copies
 * properties one to one and does no validation, lookup or calculation, so stored totals and ratios
 * pass through unchanged. The only nested data moved is the header's route-plan collection, and it
 * goes from entity to DTO only. The class holds no state, so its methods can be called in any
 * order and from any thread.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Mappers
{
    /// <summary>
    /// Recete, ReceteMamul ve ReceteSarf DTO ve entity sınıfları arasında dönüşüm sağlayan mapper sınıfı
    /// </summary>
    public static class ReceteMapper
    {
        /// <summary>
        /// ReceteDTO'dan Recete entity'sine dönüşüm sağlar
        /// </summary>
        /// <param name="source">Kaynak ReceteDTO nesnesi</param>
        /// <returns>Dönüştürülmüş Recete entity nesnesi</returns>
        public static Recete ReceteDtoToEntity(ReceteDTO source)
        {
            // A null DTO gives null rather than an empty entity, so callers must check the result
            // before using or saving it.
            if (source == null)
                return null;

            // Builds a new entity by copying each listed property as is. RotaPlanlari is not
            // assigned here, so route plans carried by the DTO do not reach the new entity. The
            // collection keeps whatever value the Recete type gives it on construction.
            return new Recete
            {
                Id = source.Id,
                Aktif = source.Aktif,
                FirmaNo = source.FirmaNo,
                ReceteKodu = source.ReceteKodu,
                ReceteAciklamasi = source.ReceteAciklamasi,
                MKOD = source.MKOD,
                MACK = source.MACK,
                MBIRIM = source.MBIRIM,
                MBREF = source.MBREF,
                MBRSET = source.MBRSET,
                MFIYAT = source.MFIYAT,
                MaliyetMalzemeToplam = source.MaliyetMalzemeToplam,
                MaliyetMasrafToplam = source.MaliyetMasrafToplam,
                MaliyetGenelToplam = source.MaliyetGenelToplam,
                MREF = source.MREF,
                IsyeriNo = source.IsyeriNo,
                Isyeri = source.Isyeri,
                UretimAmbarNo = source.UretimAmbarNo,
                SarfFireAmbari = source.SarfFireAmbari,
                UretimAmbari = source.UretimAmbari,
                MuhasebeKarsiHesapId = source.MuhasebeKarsiHesapId,
                MuhasebeKarsiHesapKodu = source.MuhasebeKarsiHesapKodu,
                MuhasebeKarsiHesapAciklamasi = source.MuhasebeKarsiHesapAciklamasi,
                MaliyetToplamDoviz = source.MaliyetToplamDoviz,
                ParaBirimiTur = source.ParaBirimiTur,
                Fabrika = source.Fabrika,
                OzelKod1 = source.OzelKod1,
                OzelKod2 = source.OzelKod2,
                OzelKod3 = source.OzelKod3,
                MiktarHesaplamaBirimi = source.MiktarHesaplamaBirimi,
                DosyaVeritabani = source.DosyaVeritabani,
                CariERPId = source.CariERPId,
                CariKod = source.CariKod,
                CariUnvan = source.CariUnvan,
                EtiketTasarimReferanslari = source.EtiketTasarimReferanslari,
                KaliteKontrolFormReferanslari = source.KaliteKontrolFormReferanslari,
                EtiketAciklamaSatirlari = source.EtiketAciklamaSatirlari,
                Tarif = source.Tarif,
                MamuldenSarfHesaplamaTuru = source.MamuldenSarfHesaplamaTuru,
                UrunAgaciOlustur = source.UrunAgaciOlustur,
                ReceteOnayi = source.ReceteOnayi,
                ReceteOnayAciklamasi = source.ReceteOnayAciklamasi,
                ReceteTuru = source.ReceteTuru,
                MamulSarfHesaplamaYonu = source.MamulSarfHesaplamaYonu,
                TarifId = source.TarifId,
                MamulMasrafMerkeziId = source.MamulMasrafMerkeziId,
                SarfMasrafMerkeziId = source.SarfMasrafMerkeziId,
                MuhasebeMasrafMerkeziId = source.MuhasebeMasrafMerkeziId,
                KayitTarihi = source.KayitTarihi,
                DegistirmeTarihi = source.DegistirmeTarihi
            };
        }
        /// <summary>
        /// Recete entity'sinden ReceteDTO'ya dönüşüm sağlar
        /// </summary>
        /// <param name="source">Kaynak Recete entity nesnesi</param>
        /// <returns>Dönüştürülmüş ReceteDTO nesnesi</returns>
        public static ReceteDTO ReceteEntityToDto(Recete source)
        {
            // A null entity maps to null, matching ReceteDtoToEntity.
            if (source == null)
                return null;

            // Copies the same properties as ReceteDtoToEntity and also fills RotaPlanlari. ToList
            // builds a new list that holds the same ReceteRotaPlani objects, so adding or removing
            // items on the DTO list leaves the entity's collection alone. A null collection
            // becomes an empty list, so readers of the DTO can enumerate it without a null check.
            // A property added to Recete and ReceteDTO must be added to all three Recete methods,
            // or it drops out on one leg of the round trip.
            return new ReceteDTO
            {
                // Temel özellikler  
                Id = source.Id,
                Aktif = source.Aktif,
                FirmaNo = source.FirmaNo,
                ReceteKodu = source.ReceteKodu,
                ReceteAciklamasi = source.ReceteAciklamasi,

                // Mamul bilgileri
                MKOD = source.MKOD,
                MACK = source.MACK,
                MBIRIM = source.MBIRIM,
                MBREF = source.MBREF,
                MBRSET = source.MBRSET,
                MFIYAT = source.MFIYAT,

                // Maliyet bilgileri  
                MaliyetMalzemeToplam = source.MaliyetMalzemeToplam,
                MaliyetMasrafToplam = source.MaliyetMasrafToplam,
                MaliyetGenelToplam = source.MaliyetGenelToplam,
                MREF = source.MREF,

                // Ambar bilgileri
                IsyeriNo = source.IsyeriNo,
                Isyeri = source.Isyeri,
                UretimAmbarNo = source.UretimAmbarNo,
                SarfFireAmbari = source.SarfFireAmbari,
                UretimAmbari = source.UretimAmbari,

                // Muhasebe bilgileri
                MuhasebeKarsiHesapId = source.MuhasebeKarsiHesapId,
                MuhasebeKarsiHesapKodu = source.MuhasebeKarsiHesapKodu,
                MuhasebeKarsiHesapAciklamasi = source.MuhasebeKarsiHesapAciklamasi,
                MaliyetToplamDoviz = source.MaliyetToplamDoviz,
                ParaBirimiTur = source.ParaBirimiTur,
                Fabrika = source.Fabrika,

                // Özel kodlar
                OzelKod1 = source.OzelKod1,
                OzelKod2 = source.OzelKod2,
                OzelKod3 = source.OzelKod3,
                MiktarHesaplamaBirimi = source.MiktarHesaplamaBirimi,

                DosyaVeritabani = source.DosyaVeritabani,

                // Cari bilgileri
                CariERPId = source.CariERPId,
                CariKod = source.CariKod,
                CariUnvan = source.CariUnvan,

                // Tasarım ve formlar
                EtiketTasarimReferanslari = source.EtiketTasarimReferanslari,
                KaliteKontrolFormReferanslari = source.KaliteKontrolFormReferanslari,
                EtiketAciklamaSatirlari = source.EtiketAciklamaSatirlari,
                Tarif = source.Tarif,

                // Diğer özellikler
                MamuldenSarfHesaplamaTuru = source.MamuldenSarfHesaplamaTuru,
                UrunAgaciOlustur = source.UrunAgaciOlustur,
                ReceteOnayi = source.ReceteOnayi,
                ReceteOnayAciklamasi = source.ReceteOnayAciklamasi,
                ReceteTuru = source.ReceteTuru,
                MamulSarfHesaplamaYonu = source.MamulSarfHesaplamaYonu,
                TarifId = source.TarifId,

                // Tarihler
                KayitTarihi = source.KayitTarihi,
                DegistirmeTarihi = source.DegistirmeTarihi,

                // Masraf merkezleri
                MamulMasrafMerkeziId = source.MamulMasrafMerkeziId,
                SarfMasrafMerkeziId = source.SarfMasrafMerkeziId,
                MuhasebeMasrafMerkeziId = source.MuhasebeMasrafMerkeziId,

                // Navigation properties
                RotaPlanlari = source.RotaPlanlari != null ? source.RotaPlanlari.ToList() : new List<ReceteRotaPlani>()
            };
        }
        /// <summary>
        /// Hedef Recete entity nesnesini kaynak ReceteDTO'dan günceller
        /// </summary>
        /// <param name="source">Kaynak ReceteDTO nesnesi</param>
        /// <param name="target">Güncellenecek Recete entity nesnesi</param>
        /// <returns>Güncellenmiş Recete entity nesnesi</returns>
        public static Recete UpdateReceteEntityFromDto(ReceteDTO source, Recete target)
        {
            // If either argument is null, nothing is copied and target comes back as given, which
            // is null when target was null. The method never throws for null input.
            if (source == null || target == null)
                return target;

            // Id is overwritten too, so the target takes whatever key the DTO carries. Pass a DTO
            // whose Id matches the entity being edited, or the entity's identity changes.
            target.Id = source.Id;
            target.Aktif = source.Aktif;
            target.FirmaNo = source.FirmaNo;
            target.ReceteKodu = source.ReceteKodu;
            target.ReceteAciklamasi = source.ReceteAciklamasi;
            target.MKOD = source.MKOD;
            target.MACK = source.MACK;
            target.MBIRIM = source.MBIRIM;
            target.MBREF = source.MBREF;
            target.MBRSET = source.MBRSET;
            target.MFIYAT = source.MFIYAT;
            // The three cost totals are copied as stored, and MaliyetGenelToplam is not recomputed
            // from the other two. For example, a DTO with material total 120, expense total 30 and
            // general total 0 leaves the entity's general total at 0.
            target.MaliyetMalzemeToplam = source.MaliyetMalzemeToplam;
            target.MaliyetMasrafToplam = source.MaliyetMasrafToplam;
            target.MaliyetGenelToplam = source.MaliyetGenelToplam;
            target.MREF = source.MREF;
            target.IsyeriNo = source.IsyeriNo;
            target.Isyeri = source.Isyeri;
            target.UretimAmbarNo = source.UretimAmbarNo;
            target.SarfFireAmbari = source.SarfFireAmbari;
            target.UretimAmbari = source.UretimAmbari;
            target.MuhasebeKarsiHesapId = source.MuhasebeKarsiHesapId;
            target.MuhasebeKarsiHesapKodu = source.MuhasebeKarsiHesapKodu;
            target.MuhasebeKarsiHesapAciklamasi = source.MuhasebeKarsiHesapAciklamasi;
            // MaliyetToplamDoviz and ParaBirimiTur are assigned separately, so no currency
            // conversion happens during the update.
            target.MaliyetToplamDoviz = source.MaliyetToplamDoviz;
            target.ParaBirimiTur = source.ParaBirimiTur;
            target.Fabrika = source.Fabrika;
            target.OzelKod1 = source.OzelKod1;
            target.OzelKod2 = source.OzelKod2;
            target.OzelKod3 = source.OzelKod3;
            target.MiktarHesaplamaBirimi = source.MiktarHesaplamaBirimi;

            target.DosyaVeritabani = source.DosyaVeritabani;
            target.CariERPId = source.CariERPId;
            target.CariKod = source.CariKod;
            target.CariUnvan = source.CariUnvan;
            // The label and form reference values replace the target's values whole; nothing is
            // merged with what the entity held before.
            target.EtiketTasarimReferanslari = source.EtiketTasarimReferanslari;
            target.KaliteKontrolFormReferanslari = source.KaliteKontrolFormReferanslari;
            target.EtiketAciklamaSatirlari = source.EtiketAciklamaSatirlari;
            target.Tarif = source.Tarif;
            target.MamuldenSarfHesaplamaTuru = source.MamuldenSarfHesaplamaTuru;
            target.UrunAgaciOlustur = source.UrunAgaciOlustur;
            target.ReceteOnayi = source.ReceteOnayi;
            target.ReceteOnayAciklamasi = source.ReceteOnayAciklamasi;
            target.ReceteTuru = source.ReceteTuru;
            target.MamulSarfHesaplamaYonu = source.MamulSarfHesaplamaYonu;
            // TarifId is set here and Tarif is set a few lines above, each straight from the DTO,
            // so the mapper does not make the two agree.
            target.TarifId = source.TarifId;
            target.MamulMasrafMerkeziId = source.MamulMasrafMerkeziId;
            target.SarfMasrafMerkeziId = source.SarfMasrafMerkeziId;
            target.MuhasebeMasrafMerkeziId = source.MuhasebeMasrafMerkeziId;
            // Both dates come from the DTO instead of being kept from the target or stamped here,
            // so the caller decides the creation and change dates.
            target.KayitTarihi = source.KayitTarihi;
            target.DegistirmeTarihi = source.DegistirmeTarihi;
            // Returns the same instance it received, so the call works as a statement or inside an
            // expression. RotaPlanlari and any property not listed above keep the target's current
            // values.
            return target;
        }
        /// <summary>
        /// ReceteDTO liste dönüşüm için
        /// </summary>
        /// <param name="source">Kaynak ReceteDTO listesi</param>
        /// <returns>Dönüştürülmüş Recete entity listesi</returns>
        public static List<Recete> ReceteDtoListToEntityList(IEnumerable<ReceteDTO> source)
        {
            // A null sequence gives null, not an empty list. Each element goes through
            // ReceteDtoToEntity, so null elements stay as null entries at the same positions: [a,
            // null, c] becomes a three-item list with null in the middle. ToList runs the mapping
            // at once and enumerates the source a single time.
            return source?.Select(ReceteDtoToEntity).ToList();
        }
        /// <summary>
        /// ReceteEntity liste dönüşüm için
        /// </summary>
        /// <param name="source">Kaynak Recete entity listesi</param>
        /// <returns>Dönüştürülmüş ReceteDTO listesi</returns>
        public static List<ReceteDTO> ReceteEntityListToDtoList(IEnumerable<Recete> source)
        {
            // Follows the same null rules: null in gives null out, and null elements remain null
            // entries. Each non-null entity gets its own new RotaPlanlari list from
            // ReceteEntityToDto.
            return source?.Select(ReceteEntityToDto).ToList();
        }

        /// <summary>
        /// ReceteMamulDTO'dan ReceteMamul entity'sine dönüşüm sağlar
        /// </summary>
        /// <param name="source">Kaynak ReceteMamulDTO nesnesi</param>
        /// <returns>Dönüştürülmüş ReceteMamul entity nesnesi</returns>
        public static ReceteMamul ReceteMamulDtoToEntity(ReceteMamulDTO source)
        {
            // A null DTO gives null, as in the header converter.
            if (source == null)
                return null;

            // Copies every line property as is, including ReceteId, which links the line to a
            // header; nothing here checks that such a header exists. Carpan1 and Carpan2 are
            // copied, not applied to Miktar.
            return new ReceteMamul
            {
                Id = source.Id,
                Tur = source.Tur,
                ReceteId = source.ReceteId,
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
                Maliyet = source.Maliyet,
                MaliyetDoviz = source.MaliyetDoviz,
                MaliyetDagitimOrani = source.MaliyetDagitimOrani,
                Istasyon = source.Istasyon,
                IslemSira = source.IslemSira,
                Ambar = source.Ambar,
                MiktarOran = source.MiktarOran,
                En = source.En,
                Boy = source.Boy,
                Yukseklik = source.Yukseklik,
                MiktarM2 = source.MiktarM2,
                MiktarM3 = source.MiktarM3,
                PaketMiktari = source.PaketMiktari,
                EkAciklama = source.EkAciklama,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                RotaTamamlamaZorunluluk = source.RotaTamamlamaZorunluluk,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }

        /// <summary>
        /// ReceteMamul entity'sinden ReceteMamulDTO'ya dönüşüm sağlar
        /// </summary>
        /// <param name="source">Kaynak ReceteMamul entity nesnesi</param>
        /// <returns>Dönüştürülmüş ReceteMamulDTO nesnesi</returns>
        public static ReceteMamulDTO ReceteMamulEntityToDto(ReceteMamul source)
        {
            // A null entity maps to null.
            if (source == null)
                return null;

            // Uses the same property list as ReceteMamulDtoToEntity. Keep both lists, and the
            // update method, in step when the line gains a field.
            return new ReceteMamulDTO
            {
                Id = source.Id,
                Tur = source.Tur,
                ReceteId = source.ReceteId,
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
                Maliyet = source.Maliyet,
                MaliyetDoviz = source.MaliyetDoviz,
                MaliyetDagitimOrani = source.MaliyetDagitimOrani,
                Istasyon = source.Istasyon,
                IslemSira = source.IslemSira,
                Ambar = source.Ambar,
                MiktarOran = source.MiktarOran,
                En = source.En,
                Boy = source.Boy,
                Yukseklik = source.Yukseklik,
                MiktarM2 = source.MiktarM2,
                MiktarM3 = source.MiktarM3,
                PaketMiktari = source.PaketMiktari,
                EkAciklama = source.EkAciklama,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                RotaTamamlamaZorunluluk = source.RotaTamamlamaZorunluluk,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }

        /// <summary>
        /// Hedef ReceteMamul entity nesnesini kaynak ReceteMamulDTO'dan günceller
        /// </summary>
        /// <param name="source">Kaynak ReceteMamulDTO nesnesi</param>
        /// <param name="target">Güncellenecek ReceteMamul entity nesnesi</param>
        /// <returns>Güncellenmiş ReceteMamul entity nesnesi</returns>
        public static ReceteMamul UpdateReceteMamulEntityFromDto(ReceteMamulDTO source, ReceteMamul target)
        {
            // If either argument is null, nothing is copied and target is returned as given.
            if (source == null || target == null)
                return target;

            // Id is overwritten, and ReceteId two lines below is too, so a DTO with a different
            // ReceteId moves this line under another recipe header.
            target.Id = source.Id;
            target.Tur = source.Tur;
            target.ReceteId = source.ReceteId;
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
            target.Maliyet = source.Maliyet;
            target.MaliyetDoviz = source.MaliyetDoviz;
            // MaliyetDagitimOrani is stored as given. Nothing here checks that the ratios across a
            // recipe's lines reach any particular total.
            target.MaliyetDagitimOrani = source.MaliyetDagitimOrani;
            target.Istasyon = source.Istasyon;
            target.IslemSira = source.IslemSira;
            target.Ambar = source.Ambar;
            // MiktarOran is copied independently of Miktar, so changing one in the DTO does not
            // adjust the other.
            target.MiktarOran = source.MiktarOran;
            target.En = source.En;
            target.Boy = source.Boy;
            target.Yukseklik = source.Yukseklik;
            // MiktarM2 and MiktarM3 are copied, not derived from En, Boy and Yukseklik. A DTO with
            // En 2, Boy 3 and MiktarM2 0 leaves MiktarM2 at 0.
            target.MiktarM2 = source.MiktarM2;
            target.MiktarM3 = source.MiktarM3;
            target.PaketMiktari = source.PaketMiktari;
            target.EkAciklama = source.EkAciklama;
            target.VaryantKodu = source.VaryantKodu;
            target.VaryantAdi = source.VaryantAdi;
            target.RotaTamamlamaZorunluluk = source.RotaTamamlamaZorunluluk;
            target.MasrafMerkeziId = source.MasrafMerkeziId;

            // Returns the instance it was passed, now holding the DTO's values for every listed
            // property.
            return target;
        }

        /// <summary>
        /// ReceteMamulDTO liste dönüşüm için
        /// </summary>
        /// <param name="source">Kaynak ReceteMamulDTO listesi</param>
        /// <returns>Dönüştürülmüş ReceteMamul entity listesi</returns>
        public static List<ReceteMamul> ReceteMamulDtoListToEntityList(IEnumerable<ReceteMamulDTO> source)
        {
            // A null sequence gives null. Null elements become null entries in place, so the
            // output count always equals the input count.
            return source?.Select(ReceteMamulDtoToEntity).ToList();
        }

        /// <summary>
        /// ReceteMamul entity liste dönüşüm için
        /// </summary>
        /// <param name="source">Kaynak ReceteMamul entity listesi</param>
        /// <returns>Dönüştürülmüş ReceteMamulDTO listesi</returns>
        public static List<ReceteMamulDTO> ReceteMamulEntityListToDtoList(IEnumerable<ReceteMamul> source)
        {
            // Same rules as the DTO list form: null gives null, null items are kept, and the
            // mapping runs eagerly in one pass.
            return source?.Select(ReceteMamulEntityToDto).ToList();
        }

        /// <summary>
        /// ReceteSarfDTO'dan ReceteSarf entity'sine dönüşüm sağlar
        /// </summary>
        /// <param name="source">Kaynak ReceteSarfDTO nesnesi</param>
        /// <returns>Dönüştürülmüş ReceteSarf entity nesnesi</returns>
        public static ReceteSarf ReceteSarfDtoToEntity(ReceteSarfDTO source)
        {
            // A null DTO gives null.
            if (source == null)
                return null;

            // SiraNo is copied as given, so the order and uniqueness of consumption lines within a
            // recipe are not enforced here.
            return new ReceteSarf
            {
                Id = source.Id,
                ReceteId = source.ReceteId,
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
                HareketOzelKodId = source.HareketOzelKodId,
                Ambar = source.Ambar,
                EkAciklama = source.EkAciklama,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                SevkiyatBilesenKontrol = source.SevkiyatBilesenKontrol,
                MasrafCarpani = source.MasrafCarpani,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }

        /// <summary>
        /// ReceteSarf entity'sinden ReceteSarfDTO'ya dönüşüm sağlar
        /// </summary>
        /// <param name="source">Kaynak ReceteSarf entity nesnesi</param>
        /// <returns>Dönüştürülmüş ReceteSarfDTO nesnesi</returns>
        public static ReceteSarfDTO ReceteSarfEntityToDto(ReceteSarf source)
        {
            // A null entity maps to null.
            if (source == null)
                return null;

            // Uses the same property list as ReceteSarfDtoToEntity and the update below; all three
            // must change together when a field is added.
            return new ReceteSarfDTO
            {
                Id = source.Id,
                ReceteId = source.ReceteId,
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
                HareketOzelKodId = source.HareketOzelKodId,
                Ambar = source.Ambar,
                EkAciklama = source.EkAciklama,
                VaryantKodu = source.VaryantKodu,
                VaryantAdi = source.VaryantAdi,
                SevkiyatBilesenKontrol = source.SevkiyatBilesenKontrol,
                MasrafCarpani = source.MasrafCarpani,
                MasrafMerkeziId = source.MasrafMerkeziId
            };
        }

        /// <summary>
        /// Hedef ReceteSarf entity nesnesini kaynak ReceteSarfDTO'dan günceller
        /// </summary>
        /// <param name="source">Kaynak ReceteSarfDTO nesnesi</param>
        /// <param name="target">Güncellenecek ReceteSarf entity nesnesi</param>
        /// <returns>Güncellenmiş ReceteSarf entity nesnesi</returns>
        public static ReceteSarf UpdateReceteSarfEntityFromDto(ReceteSarfDTO source, ReceteSarf target)
        {
            // If either argument is null, the target is returned untouched, or null if it was
            // null.
            if (source == null || target == null)
                return target;

            // Id and ReceteId are both overwritten from the DTO, so a mismatched DTO can change
            // the line's key or move it to another recipe.
            target.Id = source.Id;
            target.ReceteId = source.ReceteId;
            // SiraNo is replaced outright, so two lines of one recipe can end up with the same
            // number if the DTOs carry it.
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
            // FireOrani and FireMiktari are assigned independently. A DTO with FireOrani 10,
            // Miktar 50 and FireMiktari 0 leaves FireMiktari at 0.
            target.FireOrani = source.FireOrani;
            target.FireMiktari = source.FireMiktari;
            target.MaliyetTuru = source.MaliyetTuru;
            // Unit and total costs, and their currency counterparts, are copied without
            // recalculation. Maliyet is not derived as BirimMaliyet times Miktar here.
            target.BirimMaliyet = source.BirimMaliyet;
            target.BirimMaliyetDoviz = source.BirimMaliyetDoviz;
            target.Maliyet = source.Maliyet;
            target.MaliyetDoviz = source.MaliyetDoviz;
            // DovizTuru, DovizTarihi and DovizKuru pass as plain values, and no rate is looked up
            // for the given date.
            target.DovizTuru = source.DovizTuru;
            target.DovizTarihi = source.DovizTarihi;
            target.DovizKuru = source.DovizKuru;
            // MarkUp and MarkUpOrani are copied separately, so neither is derived from the other.
            target.MarkUp = source.MarkUp;
            target.MarkUpOrani = source.MarkUpOrani;
            target.PaketMiktari = source.PaketMiktari;
            target.HareketOzelKodId = source.HareketOzelKodId;
            target.Ambar = source.Ambar;
            target.EkAciklama = source.EkAciklama;
            target.VaryantKodu = source.VaryantKodu;
            target.VaryantAdi = source.VaryantAdi;
            target.SevkiyatBilesenKontrol = source.SevkiyatBilesenKontrol;
            // MasrafCarpani is copied as a plain value and is not applied to any cost field.
            target.MasrafCarpani = source.MasrafCarpani;
            target.MasrafMerkeziId = source.MasrafMerkeziId;

            // Returns the same ReceteSarf that was passed in, so callers can keep using their own
            // reference.
            return target;
        }

        /// <summary>
        /// ReceteSarfDTO liste dönüşüm için
        /// </summary>
        /// <param name="source">Kaynak ReceteSarfDTO listesi</param>
        /// <returns>Dönüştürülmüş ReceteSarf entity listesi</returns>
        public static List<ReceteSarf> ReceteSarfDtoListToEntityList(IEnumerable<ReceteSarfDTO> source)
        {
            // A null sequence gives null, and null items stay null in place. Each element is
            // mapped by ReceteSarfDtoToEntity as the list is built.
            return source?.Select(ReceteSarfDtoToEntity).ToList();
        }

        /// <summary>
        /// ReceteSarf entity liste dönüşüm için
        /// </summary>
        /// <param name="source">Kaynak ReceteSarf entity listesi</param>
        /// <returns>Dönüştürülmüş ReceteSarfDTO listesi</returns>
        public static List<ReceteSarfDTO> ReceteSarfEntityListToDtoList(IEnumerable<ReceteSarf> source)
        {
            // Follows the same rules in the other direction: null gives null, items keep their
            // positions, and the source is enumerated once.
            return source?.Select(ReceteSarfEntityToDto).ToList();
        }
    }
}
