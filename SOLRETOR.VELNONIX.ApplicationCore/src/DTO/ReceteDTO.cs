/*
 * Carries a recipe between layers: header codes and texts, cost totals and rates, workplace,
 * warehouse, account, customer and cost-center references, approval state and other settings. It
 * also holds child lists of ReceteMamulDTO rows, ReceteSarfDTO rows, route plans and property
 * value records. It has no logic, so totals, rates and ids are stored as given and no field is
 * derived from another. The constructor sets all 29 string properties to empty and creates the
 * four lists, but leaves OzellikSeti null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class ReceteDTO
    {
        public int Id { get; set; }
        /// <summary>
        /// Stored as a short rather than a bool, so it can hold values other than 0 and 1.
        /// </summary>
        public short Aktif { get; set; }
        /// <summary>
        /// Text here, while OzellikKaynakBaglamiDTO holds FirmaNo as a short, so any conversion
        /// between the two is up to the caller.
        /// </summary>
        public string FirmaNo { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public string MKOD { get; set; }
        public string MACK { get; set; }
        public string MBIRIM { get; set; }

        /// <summary>
        /// MBREF, MBRSET and MFIYAT are nullable, so null means not set. The non-nullable doubles
        /// below default to zero instead.
        /// </summary>
        public int? MBREF { get; set; }
        public int? MBRSET { get; set; }
        public double? MFIYAT { get; set; }
        /// <summary>
        /// The three totals are independent fields; nothing here checks that MaliyetGenelToplam
        /// equals the other two summed.
        /// </summary>
        public double MaliyetMalzemeToplam { get; set; }
        public double MaliyetMasrafToplam { get; set; }
        public double MaliyetGenelToplam { get; set; }
        public string MREF { get; set; }
        public int IsyeriNo { get; set; }
        public string Isyeri { get; set; }
        public int UretimAmbarNo { get; set; }
        public string SarfFireAmbari { get; set; }
        public string UretimAmbari { get; set; }
        /// <summary>
        /// The nullable id is separate from its code and description texts, so all three must be
        /// set together to stay consistent.
        /// </summary>
        public int? MuhasebeKarsiHesapId { get; set; }
        public string MuhasebeKarsiHesapKodu { get; set; }
        public string MuhasebeKarsiHesapAciklamasi { get; set; }
        /// <summary>
        /// These totals are set independently of DovizKuru and EuroKuru; this class performs no
        /// currency conversion.
        /// </summary>
        public double MaliyetToplamDoviz { get; set; }
        public double MaliyetToplamEUR { get; set; }
        public short? ParaBirimiTur { get; set; }
        public string Fabrika { get; set; }
        public string OzelKod1 { get; set; }
        public string OzelKod2 { get; set; }
        public string OzelKod3 { get; set; }
        public MamulMiktarHesaplamaBirimi MiktarHesaplamaBirimi { get; set; }
        public string DosyaVeritabani { get; set; }
        /// <summary>
        /// Follows the same pattern as the account fields: a nullable id with separate code and
        /// title texts.
        /// </summary>
        public int? CariERPId { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string EtiketTasarimReferanslari { get; set; }
        public string KaliteKontrolFormReferanslari { get; set; }
        public string EtiketAciklamaSatirlari { get; set; }
        /// <summary>
        /// Free text kept apart from the numeric TarifId; neither is derived from the other.
        /// </summary>
        public string Tarif { get; set; }
        /// <summary>
        /// A nullable int, distinct from the enum-typed MamulSarfHesaplamaYonu.
        /// </summary>
        public int? MamuldenSarfHesaplamaTuru { get; set; }
        public bool UrunAgaciOlustur { get; set; }
        public bool ReceteOnayi { get; set; }
        public string ReceteOnayAciklamasi { get; set; }
        /// <summary>
        /// Reçetenin hangi koşullarla kurulduğu
        /// </summary>        
        public ReceteTuru ReceteTuru { get; set; }
        /// <summary>
        /// Mamulden sarf hesaplaması yönü
        /// </summary>
        public MamulSarfHesaplamaYonu MamulSarfHesaplamaYonu { get; set; }
        /// <summary>
        /// Reçetenin bağlı olduğu tarif.
        /// </summary>
        public int TarifId { get; set; }
        /// <summary>
        /// Mamul masraf merkezi Id
        /// </summary>
        public int MamulMasrafMerkeziId { get; set; }
        /// <summary>
        /// Sarf masraf merkezi Id
        /// </summary>
        public int SarfMasrafMerkeziId { get; set; }
        /// <summary>
        /// Muhasebe masraf merkezi Id
        /// </summary>
        public int MuhasebeMasrafMerkeziId { get; set; }
        public string IlkMamulIlkBarkod { get; set; }
        /// <summary>
        /// Both timestamps are nullable and stay null until set.
        /// </summary>
        public DateTime? KayitTarihi { get; set; }
        public DateTime? DegistirmeTarihi { get; set; }
        /// <summary>
        /// ReceteMiktari, BirimMaliyet and the two rates are plain doubles. No unit cost is
        /// computed here from quantity and totals.
        /// </summary>
        public double ReceteMiktari { get; set; }
        public double BirimMaliyet { get; set; }
        public double DovizKuru { get; set; }
        public double EuroKuru { get; set; }

        /// <summary>
        /// Each ReceteMamulDTO can also point back to its recipe through its own ReceteDTO
        /// property.
        /// </summary>
        public List<ReceteMamulDTO> MamullerDTO { get; set; }
        public List<ReceteSarfDTO> SarflarDTO { get; set; }
        public List<ReceteRotaPlani> RotaPlanlari { get; set; }
        /// <summary>
        /// Not created by the constructor, so it is null until assigned, unlike the
        /// OzellikDegerleri list.
        /// </summary>
        public OzellikSetiKayitlari OzellikSeti { get; set; }
        public List<OzellikDegerKayitlari> OzellikDegerleri { get; set; }
        public bool Kopyala { get; set; }
        public string OlusturulacakReceteMamulKodu { get; set; }
        /// <summary>
        /// Code counterparts of the three cost-center ids. Ids and codes are separate fields, and
        /// nothing keeps them aligned.
        /// </summary>
        public string MamulMasrafMerkeziKod { get; set; }
        public string SarfMasrafMerkeziKod { get; set; }
        public string MuhasebeMasrafMerkeziKod { get; set; }

        public ReceteDTO()
        {
            FirmaNo = string.Empty;
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            MKOD = string.Empty;
            MACK = string.Empty;
            MBIRIM = string.Empty;
            MREF = string.Empty;
            Isyeri = string.Empty;
            SarfFireAmbari = string.Empty;
            UretimAmbari = string.Empty;
            MuhasebeKarsiHesapKodu = string.Empty;
            MuhasebeKarsiHesapAciklamasi = string.Empty;
            Fabrika = string.Empty;
            OzelKod1 = string.Empty;
            OzelKod2 = string.Empty;
            OzelKod3 = string.Empty;
            DosyaVeritabani = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            EtiketTasarimReferanslari = string.Empty;
            KaliteKontrolFormReferanslari = string.Empty;
            EtiketAciklamaSatirlari = string.Empty;
            Tarif = string.Empty;
            ReceteOnayAciklamasi = string.Empty;
            IlkMamulIlkBarkod = string.Empty;
            OlusturulacakReceteMamulKodu = string.Empty;
            MamulMasrafMerkeziKod = string.Empty;
            SarfMasrafMerkeziKod = string.Empty;
            MuhasebeMasrafMerkeziKod = string.Empty;
            MamullerDTO = new List<ReceteMamulDTO>();
            SarflarDTO = new List<ReceteSarfDTO>();
            RotaPlanlari = new List<ReceteRotaPlani>();
            OzellikDegerleri = new List<OzellikDegerKayitlari>();
        }
    }
}
