/*
 * Plain data carriers used across the application core, with little logic of their own. Many
 * constructors set string properties to string.Empty and list properties to new empty lists, so a
 * fresh instance shows no nulls there, while nullable value types mark data that may be absent.
 * The logic is small: a unit price conversion guarded against a zero divisor, a string key built
 * by MrpHesaplamaAyarlariDTO.SecimAnahtari and reused by MrpReceteSecimiDTO.Anahtar, factory
 * members for start-check results, and totals that OtomatikPlanlamaSonucu derives from its
 * per-production results on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Has no constructor and only value-type properties, so an unfilled instance reads as zeros,
    /// with DATE_ as DateTime.MinValue.
    /// </summary>
    public class LogoSonMaliyetlerDTO
    {
        public int FISREF { get; set; }
        public double PRICE { get; set; }
        public double NETFIYAT { get; set; }
        public short PRCURR { get; set; }
        public double PRPRICE { get; set; }
        public double AMOUNT { get; set; }
        public short TRCURR { get; set; }
        public double TRRATE { get; set; }
        public double REPORTRATE { get; set; }
        public double UINFO1 { get; set; }
        public double UINFO2 { get; set; }
        public DateTime DATE_ { get; set; }
    }
    /// <summary>
    /// MIKTAR is nullable, so an absent quantity stays distinguishable from zero. The duration is
    /// held both as four integer parts and as the string CALISMASURESI. The class does not derive
    /// one from the other, so whoever fills it must keep them in agreement.
    /// </summary>
    public class MakineHareketPlanlamaVeGerceklesenDTO
    {
        public int TUR { get; set; }
        public double DEVIRHIZI { get; set; }
        public double URETIMCARPANI { get; set; }
        public string ROTA { get; set; }
        public string OPRS { get; set; }
        public string IST { get; set; }
        public string UNO { get; set; }
        public int OPRSSIRA { get; set; }
        public double? MIKTAR { get; set; }
        public string MKOD { get; set; }
        public int SUREGUN { get; set; }
        public int SURESAAT { get; set; }
        public int SUREDAKIKA { get; set; }
        public int SURESANIYE { get; set; }
        public string CALISMASURESI { get; set; }
        public string OPRTLST { get; set; }
        public int VARDIYE { get; set; }
        public int URTID { get; set; }
        public int URTROYID { get; set; }
        public DateTime BASLANGIC { get; set; }
        public DateTime BITIS { get; set; }

        /// <summary>
        /// Only the strings are initialised. BASLANGIC and BITIS stay DateTime.MinValue and the
        /// numeric fields stay 0 until assigned.
        /// </summary>
        public MakineHareketPlanlamaVeGerceklesenDTO()
        {
            ROTA = string.Empty;
            OPRS = string.Empty;
            IST = string.Empty;
            UNO = string.Empty;
            MKOD = string.Empty;
            CALISMASURESI = string.Empty;
            OPRTLST = string.Empty;
        }
    }
    /// <summary>
    /// Deger is a non-nullable double, so a missing value cannot be told apart from 0 here.
    /// </summary>
    public class MakineTeknikDegerSatiriDTO
    {
        public int DegerId { get; set; }
        public int TeknikAlanId { get; set; }
        public string TurAdi { get; set; }
        public string AlanAdi { get; set; }
        public string Birim { get; set; }
        public double Deger { get; set; }

        public MakineTeknikDegerSatiriDTO()
        {
            TurAdi = string.Empty;
            AlanAdi = string.Empty;
            Birim = string.Empty;
        }
    }
    /// <summary>
    /// Holds a quantity and a unit price together with two multipliers, which
    /// AnaBiriminBirimFiyatiniHesapla uses to convert the price.
    /// </summary>
    public class MalzemeGirisCikisHareketiDTO
    {
        public DateTime Tarih { get; set; }
        public MalzemeGirisCikisHareketTuru Tur { get; set; }
        public int AmbarNo { get; set; }
        public double Miktar { get; set; }
        public double BirimFiyat { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }

        /// <summary>
        /// Leaves everything at its default. Carpan2 is therefore 0, and
        /// AnaBiriminBirimFiyatiniHesapla returns 0 until the multipliers are set.
        /// </summary>
        public MalzemeGirisCikisHareketiDTO()

        {
        }

        /// <summary>
        /// AmbarNo is not a parameter here and stays 0 unless it is assigned after construction.
        /// </summary>
        public MalzemeGirisCikisHareketiDTO(DateTime tarih, MalzemeGirisCikisHareketTuru tur,
            double miktar, double birimFiyat, double carpan1, double carpan2)
        {
            Tarih = tarih;
            Tur = tur;
            Miktar = miktar;
            BirimFiyat = birimFiyat;
            Carpan1 = carpan1;
            Carpan2 = carpan2;
        }

        /// <summary>
        /// Scales the price by Carpan1 / Carpan2: BirimFiyat 60, Carpan1 1 and Carpan2 12 give 60 *
        /// 1 / 12 = 5. A Carpan2 of 0 returns 0 instead of letting double division yield Infinity
        /// or NaN. A Carpan1 of 0 also yields 0, so callers cannot tell these cases apart from a
        /// real zero price.
        /// </summary>
        public double AnaBiriminBirimFiyatiniHesapla() => Carpan2 == 0 ? 0 : BirimFiyat * Carpan1 / Carpan2;
    }
    public class MalzemeHareketSatiriDTO
    {
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
        public string SatirAciklamasi { get; set; }

        public MalzemeHareketSatiriDTO()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            SatirAciklamasi = string.Empty;
        }
    }
    /// <summary>
    /// Miktar and FireMiktari are separate fields. Nothing here relates them or checks that either
    /// is non-negative.
    /// </summary>
    public class MalzemeSeriLotDTO
    {
        public ParcaliUretimTur Tip { get; set; }
        public int Id { get; set; }
        public int ErpMalzemeId { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
        public double FireMiktari { get; set; }
        public string Detay { get; set; }

        public MalzemeSeriLotDTO()
        {
            Detay = string.Empty;
        }
    }
    /// <summary>
    /// The nullable ids, enum and dimensions let an unset value stay null instead of 0. The strings
    /// start empty, and Aktif starts false because nothing sets it.
    /// </summary>
    public class MamulBilesenKaydetDTO
    {
        public string Kod { get; set; }
        public string Ad { get; set; }
        public MamulBilesenTipi? BilesenTuru { get; set; }
        public int? EtiketTasarimId { get; set; }
        public int? BarkodSablonuId { get; set; }
        public int? StokId { get; set; }
        public double? En { get; set; }
        public double? Boy { get; set; }
        public double? Derinlik { get; set; }
        public double? Kalinlik { get; set; }
        public string Yon { get; set; }
        public string Sekil { get; set; }
        public string Ozellik { get; set; }
        public string Birim { get; set; }
        public bool Aktif { get; set; }
        public string Barkod { get; set; }

        public MamulBilesenKaydetDTO()
        {
            Kod = string.Empty;
            Ad = string.Empty;
            Yon = string.Empty;
            Sekil = string.Empty;
            Ozellik = string.Empty;
            Birim = string.Empty;
            Barkod = string.Empty;
        }
    }
    /// <summary>
    /// BilesenIdleri is initialised inline, so it is never null on a new instance. It does not
    /// reject duplicate ids.
    /// </summary>
    public class MamulBilesenPaketOlusturDTO
    {
        public List<int> BilesenIdleri { get; set; } = new List<int>();
        public string BilesenKodu { get; set; }
        public string BilesenAdi { get; set; }

        public MamulBilesenPaketOlusturDTO()
        {
            BilesenKodu = string.Empty;
            BilesenAdi = string.Empty;
        }
    }
    public class MamulBilesenTiplerdenEkleDTO
    {
        public List<MamulBilesenTipiViewModel> Satirlar { get; set; } = new List<MamulBilesenTipiViewModel>();
        /// <summary>
        /// SatirSayisi and SatirMiktari default to 1, not 0, when no value is assigned, while
        /// Satirlar starts as an empty list.
        /// </summary>
        public int SatirSayisi { get; set; } = 1;
        public double SatirMiktari { get; set; } = 1;
    }
    /// <summary>
    /// Both dates are nullable, so a missing date stays null instead of DateTime.MinValue. UretimId
    /// defaults to 0.
    /// </summary>
    public class MamulEtiketDTO
    {
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public string SiparisNo { get; set; }
        public DateTime? Tarih { get; set; }
        public DateTime? SonKullanimaTarih { get; set; }
        public string MusteriSipraisNo { get; set; }
        public string EKAciklama { get; set; }

        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string Aciklama { get; set; }

        public MamulEtiketDTO()
        {
            UretimNo = string.Empty;
            SiparisNo = string.Empty;
            MusteriSipraisNo = string.Empty;
            EKAciklama = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            Aciklama = string.Empty;
        }
    }
    /// <summary>
    /// The strings start empty, but HazirRecete is not initialised and stays null unless assigned,
    /// so readers must check it before use. TerminTarihi may be null as well.
    /// </summary>
    public class MrpTalebiDTO
    {
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string VaryantKodu { get; set; }
        public int ReceteId { get; set; }
        public MrpRecetesi HazirRecete { get; set; }
        public double Miktar { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public int SiparisId { get; set; }
        public int SiparisSatiriId { get; set; }
        public string SiparisNo { get; set; }
        public string CariKodu { get; set; }
        public string CariUnvani { get; set; }
        public DateTime? TerminTarihi { get; set; }
        public int UretimId { get; set; }
        public string KaynakNo { get; set; }
        public string AnaUretimNo { get; set; }
        public MrpTalebiDTO()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            VaryantKodu = string.Empty;
            KaynakNo = string.Empty;
            AnaUretimNo = string.Empty;
            SiparisNo = string.Empty;
            CariKodu = string.Empty;
            CariUnvani = string.Empty;
        }
    }
    public class MrpRecetesi
    {
        public int ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public List<ReceteMamul> Mamuller { get; set; }
        public List<ReceteSarf> Sarflar { get; set; }
        /// <summary>
        /// Both lists start empty, so a recipe with no entries enumerates as empty rather than
        /// throwing.
        /// </summary>
        public MrpRecetesi()
        {
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            Mamuller = new List<ReceteMamul>();
            Sarflar = new List<ReceteSarf>();
        }
    }
    public class MrpHesaplamaAyarlariDTO
    {
        public MrpOnDegerAyar Kademe { get; set; }
        public MrpStokDusmeTuru StokDusme { get; set; }
        public List<short> MrpAmbarNolari { get; set; }
        public Dictionary<string, int> ReceteSecimleri { get; set; }

        /// <summary>
        /// Kademe is set explicitly, while StokDusme keeps the enum's zero value.
        /// </summary>
        public MrpHesaplamaAyarlariDTO()
        {
            Kademe = MrpOnDegerAyar.UretilecekYarimamulIhtiyaclariDa;
            MrpAmbarNolari = new List<short>();
            ReceteSecimleri = new Dictionary<string, int>();
        }

        /// <summary>
        /// Joins the id and the variant with a pipe: 42 and "A" give "42|A". A null variant is
        /// treated as empty, so 42 with null and 42 with "" both give "42|" and share one key.
        /// MrpReceteSecimiDTO.Anahtar calls this method, so both sides build keys the same way.
        /// </summary>
        public static string SecimAnahtari(int malzemeId, string varyantKodu) =>
            malzemeId + "|" + (varyantKodu ?? string.Empty);
    }
    /// <summary>
    /// Every string starts empty and every numeric quantity field starts at 0. None of the
    /// quantities is derived from another inside this class.
    /// </summary>
    public class MrpSatiriDTO
    {
        public int Kademe { get; set; }
        public SarfTuru Tur { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string VaryantKodu { get; set; }
        public int BirimId { get; set; }
        public int BirimSetiId { get; set; }
        public string Birim { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public string Ambar { get; set; }
        public short AmbarNo { get; set; }
        public int ReceteId { get; set; }
        public int ReceteSarfId { get; set; }
        public string UstMalzemeKodu { get; set; }
        public bool YariMamulMu { get; set; }
        public int UretimReceteId { get; set; }
        public string UretimReceteKodu { get; set; }
        public double UretimBirimOrani { get; set; }
        public double BrutMiktar { get; set; }
        public double StoktanKarsilanan { get; set; }
        public double NetMiktar { get; set; }
        public double AmbarStogu { get; set; }
        public double MrpAmbarlariStogu { get; set; }
        public double IslemMiktari { get; set; }
        public int TedarikciId { get; set; }
        public string TedarikciKodu { get; set; }
        public string TedarikciUnvani { get; set; }
        public bool Secili { get; set; }
        public string Sonuc { get; set; }
        public int SiparisId { get; set; }
        public int SiparisSatiriId { get; set; }
        public string SiparisNo { get; set; }
        public string CariKodu { get; set; }
        public string CariUnvani { get; set; }
        public DateTime? TerminTarihi { get; set; }
        public int UretimId { get; set; }
        public string KaynakNo { get; set; }
        public string AnaUretimNo { get; set; }
        public double AcikSatinalmaMiktari { get; set; }
        public double AcikTalepMiktari { get; set; }
        public string BagliKayitlar { get; set; }
        /// <summary>
        /// Rows of the same type can nest here, so a row can carry other rows. Nothing limits the
        /// depth or stops a row from being added to its own list.
        /// </summary>
        public List<MrpSatiriDTO> Kaynaklar { get; set; }

        public MrpSatiriDTO()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            VaryantKodu = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            UstMalzemeKodu = string.Empty;
            UretimReceteKodu = string.Empty;
            TedarikciKodu = string.Empty;
            TedarikciUnvani = string.Empty;
            Sonuc = string.Empty;
            SiparisNo = string.Empty;
            CariKodu = string.Empty;
            CariUnvani = string.Empty;
            KaynakNo = string.Empty;
            AnaUretimNo = string.Empty;
            BagliKayitlar = string.Empty;
            Kaynaklar = new List<MrpSatiriDTO>();
        }
    }
    public class MrpReceteSecimiDTO
    {
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string VaryantKodu { get; set; }
        public List<MrpRecetesi> Adaylar { get; set; }
        /// <summary>
        /// Computed on each read from the current MalzemeId and VaryantKodu. A new instance yields
        /// "0|", because MalzemeId is 0 and VaryantKodu is empty.
        /// </summary>
        public string Anahtar => MrpHesaplamaAyarlariDTO.SecimAnahtari(MalzemeId, VaryantKodu);

        public MrpReceteSecimiDTO()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            VaryantKodu = string.Empty;
            Adaylar = new List<MrpRecetesi>();
        }
    }
    /// <summary>
    /// All three lists start empty, so a result with nothing to report can still be enumerated
    /// without null checks.
    /// </summary>
    public class MrpSonucuDTO
    {
        public List<MrpSatiriDTO> Satirlar { get; set; }
        public List<MrpReceteSecimiDTO> SecimBekleyenler { get; set; }
        public List<string> Uyarilar { get; set; }

        public MrpSonucuDTO()
        {
            Satirlar = new List<MrpSatiriDTO>();
            SecimBekleyenler = new List<MrpReceteSecimiDTO>();
            Uyarilar = new List<string>();
        }
    }
    public class MrpBagliKayitDTO
    {
        public string Tur { get; set; }
        public string No { get; set; }
        public DateTime? Tarih { get; set; }
        public string BelgeNo { get; set; }
        public string CariUnvani { get; set; }
        public double Miktar { get; set; }
        public string Birim { get; set; }
        public string Durum { get; set; }
        public string Kaynak { get; set; }

        public MrpBagliKayitDTO()
        {
            Tur = string.Empty;
            No = string.Empty;
            BelgeNo = string.Empty;
            CariUnvani = string.Empty;
            Birim = string.Empty;
            Durum = string.Empty;
            Kaynak = string.Empty;
        }
    }
    public class MrpTedarikFisiBilgileriDTO
    {
        public MrpTedarikFisiTuru Tur { get; set; }
        public DateTime Tarih { get; set; }
        public DateTime? TeslimTarihi { get; set; }
        public string BelgeNo { get; set; }
        public string Aciklama { get; set; }
        public short KarsilamaAmbarNo { get; set; }

        public MrpTedarikFisiBilgileriDTO()
        {
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
        }
    }
    /// <summary>
    /// ErpFisId stays 0 and ErpFisNo stays empty until assigned, and Satirlar starts as an empty
    /// list.
    /// </summary>
    public class MrpTedarikFisiDTO
    {
        public MrpTedarikFisiTuru Tur { get; set; }
        public int TedarikciId { get; set; }
        public short AmbarNo { get; set; }
        public List<MrpSatiriDTO> Satirlar { get; set; }
        public int ErpFisId { get; set; }
        public string ErpFisNo { get; set; }

        public MrpTedarikFisiDTO()
        {
            Satirlar = new List<MrpSatiriDTO>();
            ErpFisNo = string.Empty;
        }
    }
    public class OlcumCihaziTanimDTO
    {
        public int Id { get; set; }
        public int? OperasyonId { get; set; }
        public string OperasyonAdi { get; set; }
        public int OlcumCihaziId { get; set; }
        public string CihazKodu { get; set; }
        public string CihazAdi { get; set; }
        public string Aciklama { get; set; }
        public bool Aktif { get; set; }
        public int ReceteOlcumCihaziId { get; set; }

        public OlcumCihaziTanimDTO()
        {
            OperasyonAdi = string.Empty;
            CihazKodu = string.Empty;
            CihazAdi = string.Empty;
            Aciklama = string.Empty;
            // Aktif starts true here, unlike MamulBilesenKaydetDTO, where it starts false.
            Aktif = true;
        }
    }
    public class OperasyonBaslatmaKontrolSonucu
    {
        public bool Engelli { get; set; }
        public string Mesaj { get; set; }
        public bool VardiyaHareketiGerekli { get; set; }

        public OperasyonBaslatmaKontrolSonucu()
        {
            Mesaj = string.Empty;
        }

        /// <summary>
        /// Builds a new instance on every read, with Engelli false, an empty Mesaj and
        /// VardiyaHareketiGerekli false, so callers never share or mutate one cached object.
        /// </summary>
        public static OperasyonBaslatmaKontrolSonucu Uygun => new OperasyonBaslatmaKontrolSonucu();

        /// <summary>
        /// Sets Engelli to true and copies the message as given, so passing null replaces the empty
        /// default with null. VardiyaHareketiGerekli stays false unless the caller passes true.
        /// </summary>
        public static OperasyonBaslatmaKontrolSonucu Engelle(string mesaj, bool vardiyaHareketiGerekli = false) =>
            new OperasyonBaslatmaKontrolSonucu { Engelli = true, Mesaj = mesaj, VardiyaHareketiGerekli = vardiyaHareketiGerekli };
    }
    /// <summary>
    /// All four quantities are doubles that start at 0, held side by side without any one being
    /// derived from another.
    /// </summary>
    public class OperasyonGerceklesmeMiktariDTO
    {
        public int UretimId { get; set; }
        public int IsEmriId { get; set; }
        public int MalzemeId { get; set; }
        public double Miktar { get; set; }
        public double OperasyonMiktar { get; set; }
        public double UretimMiktar { get; set; }
        public double RevizeMiktar { get; set; }
    }
    /// <summary>
    /// The strings start empty. Tarih and IsEmriDurum are non-nullable, so when unset they read as
    /// DateTime.MinValue and the enum's zero value.
    /// </summary>
    public class OperasyonHareketGerekceDTO
    {
        public int Id { get; set; }
        public IsEmriDurumu IsEmriDurum { get; set; }
        public string IslemAciklama { get; set; }
        public string GecenSure { get; set; }
        public string Gerekce { get; set; }
        public string GerekceDeger { get; set; }
        public DateTime Tarih { get; set; }
        public string Operatorlar { get; set; }
        public int OperasyonSira { get; set; }
        public int IsEmriId { get; set; }

        public OperasyonHareketGerekceDTO()
        {
            IslemAciklama = string.Empty;
            GecenSure = string.Empty;
            Gerekce = string.Empty;
            GerekceDeger = string.Empty;
            Operatorlar = string.Empty;
        }
    }
    /// <summary>
    /// The time is split into the integers SAAT, DAKIKA and SANIYE, while CIKISSAATI is text.
    /// Nothing here converts between them.
    /// </summary>
    public class OperatorHareketiDTO
    {
        public string OPERATORADI { get; set; }
        public int SAAT { get; set; }
        public int DAKIKA { get; set; }
        public int SANIYE { get; set; }
        public string CIKISSAATI { get; set; }

        public OperatorHareketiDTO()
        {
            OPERATORADI = string.Empty;
            CIKISSAATI = string.Empty;
        }
    }
    /// <summary>
    /// Has no validation, so a Baslangic later than Bitis is accepted as it is.
    /// </summary>
    public class OperatorIzinAraligi
    {
        public int OperatorNo { get; set; }
        public DateTime Baslangic { get; set; }
        public DateTime Bitis { get; set; }
    }
    /// <summary>
    /// Parcalar starts empty. Baslangic, Bitis and EnErkenBaslangic are nullable and stay null
    /// until filled.
    /// </summary>
    public class OtomatikPlanlamaIsEmriSonucu
    {
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public int IsEmriId { get; set; }
        public int OperasyonSirasi { get; set; }
        public string OperasyonAdi { get; set; }
        public int IstasyonId { get; set; }
        public string IstasyonAdi { get; set; }
        public DateTime? Baslangic { get; set; }
        public DateTime? Bitis { get; set; }
        public TimeSpan Sure { get; set; }
        public int ParcaSayisi { get; set; }
        public int OzelVardiyaParcaSayisi { get; set; }
        public string Durum { get; set; }
        public string Aciklama { get; set; }
        public List<PlanlamaOnizlemeParcasi> Parcalar { get; set; }
        public DateTime? EnErkenBaslangic { get; set; }

        /// <summary>
        /// True only when Durum exactly equals DurumPlanlandi or DurumPlanlaniyor. String == is
        /// ordinal and case-sensitive, so the other three status constants, the empty default or
        /// any differently spelled text give false.
        /// </summary>
        public bool Yerlestirildi => Durum == DurumPlanlandi || Durum == DurumPlanlaniyor;
        /// <summary>
        /// Formats Sure as hours:minutes:seconds, with whole days folded into the hours. For 1 day
        /// 2 h 5 min 9 s, TotalHours is about 26.09 and the int cast truncates it to 26, giving
        /// "26:05:09". Fractions of a second are dropped, and hours above 99 print with more
        /// digits.
        /// </summary>
        public string SureMetni => $"{(int)Sure.TotalHours:00}:{Sure.Minutes:00}:{Sure.Seconds:00}";

        public OtomatikPlanlamaIsEmriSonucu()
        {
            UretimNo = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
            Durum = string.Empty;
            Aciklama = string.Empty;
            Parcalar = new List<PlanlamaOnizlemeParcasi>();
        }

        /// <summary>
        /// Yerlestirildi compares Durum against the first two of these, so stored values must match
        /// them character for character, including the Turkish letters.
        /// </summary>
        public const string DurumPlanlandi = "Planlandı";
        public const string DurumPlanlaniyor = "Planlanıyor";
        public const string DurumKorundu = "Korundu";
        public const string DurumAtlandi = "Atlandı";
        public const string DurumHata = "Hata";
    }
    public class OtomatikPlanlamaSecenekleri
    {
        public DateTime? BaslangicTarihi { get; set; }
        /// <summary>
        /// With no value assigned, PlanlandiYap and OzelVardiyalariKullan are true,
        /// PlanlananlariYenidenPlanla is false and BaslangicTarihi is null.
        /// </summary>
        public bool PlanlandiYap { get; set; } = true;
        public bool OzelVardiyalariKullan { get; set; } = true;
        public bool PlanlananlariYenidenPlanla { get; set; }
    }
    public class OtomatikPlanlamaSonucu
    {
        public List<OtomatikPlanlamaUretimSonucu> Uretimler { get; set; }
        /// <summary>
        /// Each read flattens Uretimler into a new list. Adding to or removing from the returned
        /// list does not change the per-production results, though the items are the same objects.
        /// </summary>
        public List<OtomatikPlanlamaIsEmriSonucu> IsEmirleri => Uretimler.SelectMany(x => x.IsEmirleri).ToList();
        public List<OzelVardiyaOnerisi> Oneriler => Uretimler.SelectMany(x => x.Oneriler).ToList();
        /// <summary>
        /// The counts are recomputed on every read, and GecikenUretimSayisi counts productions
        /// whose TermineYetisiyor is false. If Uretimler is replaced with null, these members throw
        /// ArgumentNullException from LINQ.
        /// </summary>
        public int YerlestirilenIsEmriSayisi => Uretimler.Sum(x => x.YerlestirilenIsEmriSayisi);
        public int HataliIsEmriSayisi => Uretimler.Sum(x => x.HataliIsEmriSayisi);
        public int GecikenUretimSayisi => Uretimler.Count(x => !x.TermineYetisiyor);

        public OtomatikPlanlamaSonucu()
        {
            Uretimler = new List<OtomatikPlanlamaUretimSonucu>();
        }
    }
}
