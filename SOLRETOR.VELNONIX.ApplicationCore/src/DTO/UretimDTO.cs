/*
 * Carries one production record: header data, dates, recipe and material, warehouses, costs and
 * currency, document codes, quality and planning states. It also holds lists of products,
 * consumptions, work orders, attributes and order links. The constructor sets almost every string
 * to empty, creates six lists, and gives some fields starting values. Several nullable fields are
 * set to 0 or a named value instead of null. Some references are left unset.
 * GenelVeEkMaliyetToplam is the only computed member and treats missing cost totals as 0.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimDTO
    {
        public UretimDTO()
        {
            FirmaNo = string.Empty;
            // ReceteId is a string here, so it starts empty, not 0.
            ReceteId = String.Empty;
            // The fully qualified name points to the same OzellikDegerKayitlari type as the
            // property declaration.
            OzellikDegerleri = new List<SOLRETOR.VELNONIX.ApplicationCore.Models.OzellikDegerKayitlari>();
            UretimNo = string.Empty;
            BelgeNo = string.Empty;
            UretimAciklamasi = string.Empty;
            UretimAciklamasi2 = string.Empty;
            UretimAciklamasi3 = string.Empty;
            UretimAciklamasi4 = string.Empty;
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            RMKOD = string.Empty;
            RMACK = string.Empty;            
            MBIRIM = string.Empty; 
            RMREF = string.Empty;
            Isyeri = string.Empty; 
            SarfFireAmbari = string.Empty; 
            UretimAmbari = string.Empty;
            SiparisNo = string.Empty;
            CariKod = string.Empty; 
            CariUnvan = string.Empty; 
            SarfFisiOzelKodu = string.Empty;
            FireFisiOzelKodu = string.Empty;
            UretimdenGirisFisiOzelKodu = string.Empty;
            MuhasebeFisiOzelKodu = string.Empty;
            SarfFisiYetkiKodu = string.Empty;
            FireFisiYetkiKodu = string.Empty;
            UretimdenGirisFisiYetkiKodu = string.Empty;
            MuhasebeFisiYetkiKodu = string.Empty;

            DokumanIzlemeNo = string.Empty;
            GrupNo = string.Empty;            
            MuhasebeKarsiHesapKodu = string.Empty;
            MuhasebeKarsiHesapAciklamasi = string.Empty;                        
            ProjeKodu = string.Empty;           
            Fabrika = string.Empty;
            TeklifNo = string.Empty;
            OzelKod1 = string.Empty;
            OzelKod2 = string.Empty;
            OzelKod3 = string.Empty;
            EkAciklama = string.Empty; 
            DosyaVeritabani = string.Empty;
            EtiketTasarimReferanslari = string.Empty;
            KaliteKontrolFormReferanslari = string.Empty;

            EtiketAciklamaSatirlari = string.Empty;
            Tarif = string.Empty;
            MusteriSiparisNumarasi = string.Empty;
            AnaUretimNo = string.Empty;
            HareketOzelKodu = string.Empty;


            IhracatAciklamasi = string.Empty;
            UretimIzlemeNo = string.Empty;

            MamulMasrafMerkeziKod = string.Empty;
            SarfMasrafMerkeziKod = string.Empty;
            MuhasebeMasrafMerkeziKod = string.Empty;

            // UretimTuru is nullable but starts as StandartUretim, so a new record never has a
            // null production type unless one is assigned.
            UretimTuru = VarsayilanUretimTuru.StandartUretim;
            // Set to 0 rather than left null. UYNT and AMBFIS below get the same treatment.
            MuhasebeKarsiHesapId = 0;
            // Starts true. KaliteKontrolSonuc starts at Tanimsiz rather than the enum's zero
            // value.
            ReceteOnayi = true;
            UYNT = 0;
            AMBFIS = 0;
            KaliteKontrolSonuc = UretimKaliteKontrolSonucu.Tanimsiz;
            // Six lists are created here. PlanlananUretim, OzellikSeti and DilimlemePlani are not,
            // so they stay null until assigned.
            Mamuller = new List<UretimMamulDTO>();
            Sarflar = new List<UretimSarfDTO>();
            IsEmirleri = new List<IsEmriDTO>();
            YalinUretimFisleri = new List<YalinUretimFisi>();
            
            BaglanacakSiparisSatirlari = new List<AcikSiparisSatiriDTO>();
            KaldirilacakSiparisKayitlari = new List<YalinUretimFisi>();            
        }

        public int Id { get; set; }
        public string FirmaNo { get; set; }
        /// <summary>
        /// Not set by the constructor, so it starts at the enum's zero value.
        /// </summary>
        public UretimDurumu Durum { get; set; }
        public string UretimNo { get; set; }

        public string BelgeNo { get; set; }

        public string UretimAciklamasi { get; set; }        
        public string UretimAciklamasi2 { get; set; }
        public string UretimAciklamasi3 { get; set; }
        public string UretimAciklamasi4 { get; set; }

        /// <summary>
        /// All four dates are non-nullable and default to DateTime.MinValue when unset.
        /// </summary>
        public DateTime KayitTarihi { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public DateTime TerminTarihi { get; set; }

        /// <summary>
        /// Marked Obsolete. Unlike the other strings, the constructor does not set BaslangicSaati
        /// or BitisSaati, so both start null.
        /// </summary>
        [Obsolete("Üretim Tamamen geçişte kullanım bırakilacak")]
        public string BaslangicSaati { get; set; }
        [Obsolete("Üretim Tamamen geçişte kullanım bırakilacak")]
        public string BitisSaati { get; set; }
        public string ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public string RMKOD { get; set; }
        public string RMACK { get; set; }
        /// <summary>
        /// Nullable unit references. MBIRIM, the text beside them, starts empty rather than null.
        /// </summary>
        public int? MBRSET { get; set; }
        public int? MBREF { get; set; }
        public string MBIRIM { get; set; }
        public double? MFIYAT { get; set; }
        public string RMREF { get; set; }

        // Ambar Bilgisi Secim
        public int IsyeriNo { get; set; }
        public string Isyeri { get; set; }
        public string SarfFireAmbari { get; set; }
        /// <summary>
        /// The warehouse is held both as a number and as the text in UretimAmbari. The two are set
        /// independently.
        /// </summary>
        public int UretimAmbarNo { get; set; }
        public string UretimAmbari { get; set; }

        /// <summary>
        /// Miktar and the cost totals are nullable and start null. Consumers must tell "not
        /// calculated" apart from 0.
        /// </summary>
        public double? Miktar { get; set; }
        public double? MaliyetMalzemeToplam { get; set; }
        public double? MaliyetMasrafToplam { get; set; }
        public double? MaliyetGenelToplam { get; set; }
        public string SiparisNo { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string SarfFisiOzelKodu { get; set; }
        public string FireFisiOzelKodu { get; set; }
        public string UretimdenGirisFisiOzelKodu { get; set; }
        public string MuhasebeFisiOzelKodu { get; set; }
        public string SarfFisiYetkiKodu { get; set; }
        public string FireFisiYetkiKodu { get; set; }
        public string UretimdenGirisFisiYetkiKodu { get; set; }
        public string MuhasebeFisiYetkiKodu { get; set; }

        public string DokumanIzlemeNo { get; set; }
        public short EkVergiTutariHesaplansin { get; set; }
        public short ERPFisiIslendi { get; set; }
        public string GrupNo { get; set; }
        public int? MuhasebeKarsiHesapId { get; set; }
        public string MuhasebeKarsiHesapKodu { get; set; }
        public string MuhasebeKarsiHesapAciklamasi { get; set; }
        public short? UYNT { get; set; }
        public string ProjeKodu { get; set; }
        public double? MaliyetToplamDoviz { get; set; }
        public double? MaliyetToplamEURO { get; set; }
        public short? ParaBirimiTur { get; set; }
        public short? DovizTuru { get; set; }
        public double? DovizKuru { get; set; }
        public short? AMBFIS { get; set; }
        public string Fabrika { get; set; }
        public string TeklifNo { get; set; }
        public int? TeklifId { get; set; }
        public double? SarfToplamMiktari { get; set; }
        /// <summary>
        /// Starts null. GenelVeEkMaliyetToplam reads it as 0 in that case.
        /// </summary>
        public double? EkMaliyetToplam { get; set; }

        public short? MALREF { get; set; }
        public string OzelKod1 { get; set; }
        public string OzelKod2 { get; set; }
        public string OzelKod3 { get; set; }

        public UretimKontrolBirimi CikisKontrolBirimi { get; set; }
        public int? SOLRETORProjeId { get; set; }
        public int? StatuId { get; set; }
        public MamulMiktarHesaplamaBirimi MiktarHesaplamaBirimi { get; set; }

        public string EkAciklama { get; set; }
        public string DosyaVeritabani { get; set; }
        public short DepoKontrol { get; set; }
        public string EtiketTasarimReferanslari { get; set; }
        public string KaliteKontrolFormReferanslari { get; set; }

        public string EtiketAciklamaSatirlari { get; set; }
        public string Tarif { get; set; }

        public UretimPlanlamaDurumu? PlanlamaDurumu { get; set; }
        public VarsayilanUretimTuru? UretimTuru { get; set; }
        /// <summary>
        /// An int?, while the related MamulSarfHesaplamaYonu below is an enum.
        /// </summary>
        public int? MamulSarfHesaplamaTuru { get; set; }
        public string MusteriSiparisNumarasi { get; set; }
        public int? UstUretimId { get; set; }
        public string AnaUretimNo { get; set; }
        public string HareketOzelKodu { get; set; }
        public bool? DEGISTIR_KAYDET_ZORLA { get; set; }
        public short? KaliteKontrolZorunlulugu { get; set; }
        public UretimKaliteKontrolSonucu KaliteKontrolSonuc { get; set; }
        public bool? IhracatYapiliyorMu { get; set; }
        public string IhracatAciklamasi { get; set; }
        /// <summary>
        /// A plain short that defaults to 0. The constructor does not set it.
        /// </summary>
        public short RezerveDurumu { get; set; }
        public bool ReceteOnayi { get; set; }
        public MamulSarfHesaplamaYonu MamulSarfHesaplamaYonu { get; set; }
        public UretimdenGirisCikisEsitlikDurumu UretimdenGirisCikisEsitlikDurumu { get; set; }
        public int TarifId { get; set; }
        public string UretimIzlemeNo { get; set; }
        public short DonemNo { get; set; }
        public int MamulMasrafMerkeziId { get; set; }
        public int SarfMasrafMerkeziId { get; set; }
        public int MuhasebeMasrafMerkeziId { get; set; }
        public int SiralamaNo { get; set; }

        public List<UretimMamulDTO> Mamuller { get; set; }
        public List<UretimSarfDTO> Sarflar { get; set; }
        /// <summary>
        /// Typed as UretimDTO, so one production can nest another. The constructor leaves it null.
        /// </summary>
        public UretimDTO PlanlananUretim { get; set; }
        public List<IsEmriDTO> IsEmirleri { get; set; }

        
        
        public OzellikSetiKayitlari OzellikSeti { get; set; }
        public List<OzellikDegerKayitlari> OzellikDegerleri { get; set; }
        
        /// <summary>
        /// Has the same element type as KaldirilacakSiparisKayitlari but is kept as a separate
        /// list.
        /// </summary>
        public List<YalinUretimFisi> YalinUretimFisleri { get; set; }
        /// <summary>
        /// Created empty by the constructor, as is the removal list below, so items can be added
        /// without a null check.
        /// </summary>
        public List<AcikSiparisSatiriDTO> BaglanacakSiparisSatirlari { get; set; }
        public List<YalinUretimFisi> KaldirilacakSiparisKayitlari { get; set; }
        public DilimlemeOptimizasyonDTO DilimlemePlani { get; set; }
        /// <summary>
        /// A plain double with no initializer, so it is 0 until set.
        /// </summary>
        public double EuroKuru { get; set; }

        /// <summary>
        /// Defaults to false. KopyalananUretimId defaults to 0. Nothing in this class links the
        /// two.
        /// </summary>
        public bool Kopyala { get; set; }
        public int KopyalananUretimId { get; set; }

        public string MamulMasrafMerkeziKod { get; set; }
        public string SarfMasrafMerkeziKod { get; set; }
        public string MuhasebeMasrafMerkeziKod { get; set; }

        /// <summary>
        /// Both log dates are non-nullable and start at DateTime.MinValue.
        /// </summary>
        public DateTime KayitTarihiLog { get; set; }
        public DateTime DegistirmeTarihiLog { get; set; }

        /// <summary>
        /// Adds the general and extra cost totals, counting a null as 0. For example, 120 and null
        /// give 120, and null and null give 0.
        /// </summary>
        public double GenelVeEkMaliyetToplam()
        {
            return MaliyetGenelToplam.GetValueOrDefault() + EkMaliyetToplam.GetValueOrDefault();
        }
    }

}
