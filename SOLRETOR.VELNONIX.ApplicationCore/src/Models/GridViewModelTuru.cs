/*
 * Int-backed identifiers, each with a Turkish Display label naming a screen or list. Each value is
 * written as a thousands block plus a small index, so related entries share a block. Recipe is
 * 2001, production records are 3001 with their serial/lot lists in the 3100 sub-block, station
 * screens are 7001 and 7002, and the MRP-related lists run from 16001 to 16003.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// No base type is given, so values are int. The sums are constant expressions, so Tanimlar is
    /// exactly 1001, and changing a block base renumbers every member that uses it.
    /// </summary>
    public enum GridViewModelTuru
    {
        [Display(Name = "Tanımlar")]
        Tanimlar = 1000 + 1,
        [Display(Name = "Reçete")]
        Recete = 2000 + 1,
        [Display(Name = "Üretim Kayıt")]
        Uretim = 3000 + 1,
        [Display(Name = "Üretim Seri/Lot - Mamuller")]
        UretimSeriLotMamuller = 3100 + 1,
        [Display(Name = "Üretim Seri/Lot - Mamul Seri/Lotları")]
        UretimSeriLotMamulSeriLotlar = 3100 + 2,
        /// <summary>
        /// Declaration order differs from value order here. UretimSeriLotSarflar is listed third in
        /// the 3100 block but equals 3108, above UretimSeriLotlarDetayAnaGirdiLotlari at 3107, so
        /// the next free value in that block is 3109.
        /// </summary>
        [Display(Name = "Üretim Seri/Lot - Sarflar")]
        UretimSeriLotSarflar = 3100 + 8,
        [Display(Name = "Üretim Seri/Lot - Sarf Seri/Lotları")]
        UretimSeriLotSarfSeriLotlar = 3100 + 3,
        [Display(Name = "Üretim Seri/Lot - Fireler")]
        UretimSeriLotFireler = 3100 + 4,
        [Display(Name = "Üretim Seri/Lot - Fire Seri/Lotları")]
        UretimSeriLotFireSeriLotlar = 3100 + 5,
        [Display(Name = "Üretim Seri/Lot Detay")]
        UretimSeriLotlarDetay = 3100 + 6,
        [Display(Name = "Üretim Seri/Lot Detay - Ana Girdi Lotları")]
        UretimSeriLotlarDetayAnaGirdiLotlari = 3100 + 7,
        [Display(Name = "Teklif")]
        Teklif = 4000 + 1,
        [Display(Name = "Sipariş")]
        Siparis = 5000 + 1,
        [Display(Name = "Üretimden Giriş (Sevk ve Tartı)")]
        SevkVeTarti = 6000 + 1,
        [Display(Name = "İstasyon Ekranı")]
        IstasyonEkrani = 7000 + 1,
        [Display(Name = "İstasyon Ekranı - Üretim Listeleme")]
        IstasyonEkraniPlanlamaUretim = 7000 + 2,
        [Display(Name = "Tartı Mamul Tanımları")]
        Tarti = 8000 + 1,
        [Display(Name = "Kalite Kontrol Merkezi")]
        KaliteKontrol = 9000 + 1,
        [Display(Name = "Paketleme")]
        Paketleme = 10000 + 1,
        [Display(Name = "Paketleme Çıkış Kontrol")]
        PaketlemeCikisKontrol = 10000 + 2,
        [Display(Name = "Mamul Etiket")]
        MamulEtiket = 11000 + 1,
        [Display(Name = "Malzeme Seçim")]
        MalzemeSecim = 12000 + 1,
        [Display(Name = "İş Emirleri")]
        IsEmirleri = 13000 + 1,
        [Display(Name = "İş Emirleri - Makine/Ekipman Seçim")]
        IsEmirleriMakineEkipmanSecim = 13000 + 2,
        [Display(Name = "Mamul Bileşen")]
        MamulBilesen = 14000 + 1,
        [Display(Name = "Mamul Bileşenleri")]
        MamulBilesenMaster = 14000 + 2,
        /// <summary>
        /// These two are written as plain 15001 and 15002, while the next two use 15000 + 3 and
        /// 15000 + 4. Both forms fill the same block, 15001 to 15004.
        /// </summary>
        [Display(Name = "Seri/Lot Seçim")]
        SeriLotSec = 15001,
        [Display(Name = "Seri/Lot Giriş Hareketi Seçim")]
        SeriLotGirisHareketiSec = 15002,
        [Display(Name = "Üretim Seri/Lot Seçim")]
        UretimSeriLotSec = 15000 + 3,
        [Display(Name = "Seri No / Lot Bilgileri")]
        SeriNoLotBilgileri = 15000 + 4,
        [Display(Name = "Üretim Talepleri")]
        UretimTalepleri = 16000 + 1,
        [Display(Name = "İhtiyaç Listesi (MRP)")]
        IhtiyacListesi = 16000 + 2,
        [Display(Name = "Sipariş Analizi")]
        SiparisAnalizi = 16000 + 3,
    }
}
