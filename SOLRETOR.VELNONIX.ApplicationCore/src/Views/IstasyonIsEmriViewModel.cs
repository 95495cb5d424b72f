/*
 * Flattens one IsEmri row into a single object. It holds its Rota, Operasyon and Istasyon ids,
 * numbers and names, the Durum and Islem enums, and three durations. It also carries the Mamul
 * fields and quantities, the Uretim, Recete, Cari and Proje texts, quality settings, and a
 * Makineler list of IstasyonIsEmriMakineViewModel. The constructor starts every string property as
 * empty and Makineler as an empty list, so readers can concatenate or iterate without null checks.
 * Value-type fields keep their defaults of zero, false, null or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IstasyonIsEmriViewModel
    {
        public int Id { get; set; }
        public int RotaId { get; set; }
        public int RotaNo { get; set; }
        public string RotaAdi { get; set; }
        public bool RotaSurecliMi { get; set; }
        public int OperasyonId { get; set; }
        public int OperasyonNo { get; set; }
        public string OperasyonAdi { get; set; }
        public int OperasyonSirasi { get; set; }
        public int IstasyonId { get; set; }
        public int IstasyonNo { get; set; }
        public string IstasyonAdi { get; set; }
        /// <summary>
        /// Durum and Islem read as the underlying enum value 0 until assigned.
        /// </summary>
        public IsEmriDurumu Durum { get; set; }
        public IsEmriIslemTuru Islem { get; set; }
        public bool KabulIslemindeSarflariGuncellemekIcinSor { get; set; }

        /// <summary>
        /// Each duration is split into separate hour, minute and second ints, so 1 h 2 min 5 s is
        /// carried as 1, 2 and 5. Nothing here keeps minutes or seconds below 60 or turns the
        /// triple into a TimeSpan, unlike IstasyonYonetimiViewModel, which stores its duration as a
        /// TimeSpan.
        /// </summary>
        public int PlanlananSureSaat { get; set; }
        public int PlanlananSureDakika { get; set; }
        public int PlanlananSureSaniye { get; set; }

        /// <summary>
        /// AktifSure and PasifSure use the same three-field split, so adding them means converting
        /// each triple to seconds first. For example, 0 h 45 min 30 s plus 0 h 20 min 40 s is 2730
        /// + 1240 = 3970 seconds, which is 1 h 6 min 10 s.
        /// </summary>
        public int AktifSureSaat { get; set; }
        public int AktifSureDakika { get; set; }
        public int AktifSureSaniye { get; set; }

        public int PasifSureSaat { get; set; }
        public int PasifSureDakika { get; set; }
        public int PasifSureSaniye { get; set; }

        /// <summary>
        /// OperatorIdleri is a single string, not a list; its format is set by whatever fills it
        /// and is not parsed here.
        /// </summary>
        public string OperatorIdleri { get; set; }

        public int MamulId { get; set; }
        public int MamulErpId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string MamulAciklamasi2 { get; set; }
        public string MamulAciklamasi3 { get; set; }
        public double MamulMiktari { get; set; }
        public double MamulTamamlananMiktar { get; set; }
        /// <summary>
        /// MamulTamamlananOran is stored, not computed from MamulTamamlananMiktar and MamulMiktari,
        /// so it matches them only if the filling code keeps it in step.
        /// </summary>
        public double MamulTamamlananOran { get; set; }
        public double MamulTamamlanmasiGerekenMiktar { get; set; }
        public double MamulSevkEdilenMiktar { get; set; }
        public double MamulRetEdilenMiktar { get; set; }
        public double MamulRevizeEdilenMiktar { get; set; }
        public double MamulRevizeEdilmesiGerekenMiktar { get; set; }
        public int MamulBirimSetiId { get; set; }
        public int MamulBirimId { get; set; }
        public string MamulBirimi { get; set; }
        public string MamulAmbari { get; set; }
        public string MamulOzelKod1 { get; set; }
        public string MamulOzelKod2 { get; set; }
        public string MamulOzelKod3 { get; set; }
        public string MamulOzelKod4 { get; set; }
        public string MamulOzelKod5 { get; set; }
        /// <summary>
        /// TarifId and UstUretimId are nullable and start null, while non-nullable ids such as
        /// MamulId and UretimId read as 0 when unset.
        /// </summary>
        public int? TarifId { get; set; }
        public string TarifKod { get; set; }
        public string TarifIcerik { get; set; }
        public int UretimId { get; set; }
        public DateTime UretimKayitTarihi { get; set; }
        /// <summary>
        /// Start and end are each held twice, as a DateTime and as a separate string
        /// (UretimBaslangicSaati, UretimBitisSaati); this class neither merges nor cross-checks the
        /// two.
        /// </summary>
        public DateTime UretimBaslangicTarihi { get; set; }
        public string UretimBaslangicSaati { get; set; }
        public DateTime UretimBitisTarihi { get; set; }
        public string UretimBitisSaati { get; set; }
        /// <summary>
        /// UretimTerminTarihi, like UretimKayitTarihi, is not nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime UretimTerminTarihi { get; set; }
        public string AnaUretimNo { get; set; }
        public string AnaUretimAciklamasi { get; set; }
        public int? UstUretimId { get; set; }
        public string UstUretimNo { get; set; }
        public string UstUretimAciklamasi { get; set; }
        public string UretimNo { get; set; }
        public string UretimBelgeNo { get; set; }
        public string UretimAciklamasi { get; set; }
        public string UretimEkAciklama { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public string ReceteOzelKod1 { get; set; }
        public string ReceteOzelKod2 { get; set; }
        public string ReceteOzelKod3 { get; set; }
        public string Isyeri { get; set; }
        public string SiparisNo { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string ProjeKodu { get; set; }
        public string ProjeCariUnvan { get; set; }
        public string DokumanIzlemeNo { get; set; }
        /// <summary>
        /// DepoKontrol and SurecDevamOnay are shorts rather than bools, so they can carry more than
        /// two states; this class attaches no meaning to particular values.
        /// </summary>
        public short DepoKontrol { get; set; }
        public bool ReceteOnayi { get; set; }
        public string DosyaVeriTabani { get; set; }
        public string MamulEkAciklama { get; set; }
        public string IsEmriExtraAciklama { get; set; }
        public string UretimStatu { get; set; }
        public string IsEmriStatu { get; set; }
        /// <summary>
        /// MakineAdlari and OperatorAdlari are flat strings kept beside Makineler and
        /// OperatorIdleri; nothing here keeps them in step with those.
        /// </summary>
        public string MakineAdlari { get; set; }
        public string OperatorAdlari { get; set; }

        public short SurecDevamOnay { get; set; }
        public bool KaliteKontrolZorunluluguUretimdenGiris { get; set; }
        public bool OperasyonOzelProses { get; set; }
        public bool KaliteKontrolZorunluluguIsEmriTamamlama { get; set; }
        /// <summary>
        /// KaliteKontrolSonuc and IstasyondaGoruntulenmeTuru read as enum value 0 until assigned,
        /// and IstasyondaGoruntulenmeTarihi reads as DateTime.MinValue.
        /// </summary>
        public IsEmriKaliteKontrolSonucu KaliteKontrolSonuc { get; set; }
        public IsEmriIstasyondaGoruntulenmeTuru IstasyondaGoruntulenmeTuru { get; set; }
        public DateTime IstasyondaGoruntulenmeTarihi { get; set; }

        /// <summary>
        /// Starts as an empty list in the constructor, so callers can Add machine rows without
        /// creating it; the public setter can still replace it, including with null.
        /// </summary>
        public List<IstasyonIsEmriMakineViewModel> Makineler { get; set; }

        public IstasyonIsEmriViewModel()
        {
            RotaAdi = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
            OperatorIdleri = string.Empty;
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            MamulAciklamasi2 = string.Empty;
            MamulAciklamasi3 = string.Empty;
            MamulBirimi = string.Empty;
            MamulAmbari = string.Empty;
            MamulOzelKod1 = string.Empty;
            MamulOzelKod2 = string.Empty;
            MamulOzelKod3 = string.Empty;
            MamulOzelKod4 = string.Empty;
            MamulOzelKod5 = string.Empty;
            TarifKod = string.Empty;
            TarifIcerik = string.Empty;
            UretimBaslangicSaati = string.Empty;
            UretimBitisSaati = string.Empty;
            AnaUretimNo = string.Empty;
            AnaUretimAciklamasi = string.Empty;
            UstUretimNo = string.Empty;
            UstUretimAciklamasi = string.Empty;
            UretimNo = string.Empty;
            UretimBelgeNo = string.Empty;
            UretimAciklamasi = string.Empty;
            UretimEkAciklama = string.Empty;
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            ReceteOzelKod1 = string.Empty;
            ReceteOzelKod2 = string.Empty;
            ReceteOzelKod3 = string.Empty;
            Isyeri = string.Empty;
            SiparisNo = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            ProjeKodu = string.Empty;
            ProjeCariUnvan = string.Empty;
            DokumanIzlemeNo = string.Empty;
            DosyaVeriTabani = string.Empty;
            MamulEkAciklama = string.Empty;
            IsEmriExtraAciklama = string.Empty;
            UretimStatu = string.Empty;
            IsEmriStatu = string.Empty;
            MakineAdlari = string.Empty;
            OperatorAdlari = string.Empty;
            Makineler = new List<IstasyonIsEmriMakineViewModel>();
        }
    }
}
