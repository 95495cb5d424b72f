using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniCariRaporu
{
    /// <summary>
    /// Sevkiyat Planı Cari Raporu satır veri transfer nesnesi.
    /// </summary>
    public class SevkiyatPlaniCariRaporuSatirRM
    {
        /// <summary>
        /// Sevkiyat planı satır kimliği.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Üst satır kimliği.
        /// </summary>
        public int FisAltGrubuId { get; set; }

        /// <summary>
        /// Sipariş satırı ERP kimliği.
        /// </summary>
        public int? SiparisSatiriERPId { get; set; }

        /// <summary>
        /// Alt satır mı?
        /// </summary>
        public bool FisAltSatiri { get; set; }

        /// <summary>
        /// Sıra numarası.
        /// </summary>
        public short SiraNo { get; set; }

        /// <summary>
        /// Satır türü.
        /// </summary>
        public SevkiyatPlaniFisSatiriTuru Tur { get; set; }

        /// <summary>
        /// Ürün kimliği.
        /// </summary>
        public int UrunId { get; set; }

        /// <summary>
        /// Ürün kodu.
        /// </summary>
        public required string Kod { get; set; }

        /// <summary>
        /// Ürün açıklaması.
        /// </summary>
        public required string Aciklama { get; set; }

        /// <summary>
        /// Ürün açıklaması 2.
        /// </summary>
        public required string Aciklama2 { get; set; }

        /// <summary>
        /// Ürün açıklaması 3.
        /// </summary>
        public required string Aciklama3 { get; set; }

        /// <summary>
        /// Birim seti kimliği.
        /// </summary>
        public int BirimSetiId { get; set; }

        /// <summary>
        /// Birim kimliği.
        /// </summary>
        public int BirimId { get; set; }

        /// <summary>
        /// Birim.
        /// </summary>
        public required string Birim { get; set; }

        /// <summary>
        /// Çarpan 1.
        /// </summary>
        public double Carpan1 { get; set; }

        /// <summary>
        /// Çarpan 2.
        /// </summary>
        public double Carpan2 { get; set; }

        /// <summary>
        /// İzleme türü.
        /// </summary>
        public MalzemeIzlemeTuru Izleme { get; set; }

        /// <summary>
        /// Stok yeri takibi yapılıyor mu?
        /// </summary>
        public bool StokYeriTakibi { get; set; }

        /// <summary>
        /// Varyantlı mı?
        /// </summary>
        public bool Varyantli { get; set; }

        /// <summary>
        /// Varyant kimliği.
        /// </summary>
        public int? VaryantId { get; set; }

        /// <summary>
        /// Varyant kodu.
        /// </summary>
        public required string VaryantKodu { get; set; }

        /// <summary>
        /// Miktar.
        /// </summary>
        public double Miktar { get; set; }

        /// <summary>
        /// Planlama miktarı.
        /// </summary>
        public double PlanlamaMiktari { get; set; }

        /// <summary>
        /// Sipariş miktarı.
        /// </summary>
        public double SiparisMiktari { get; set; }

        /// <summary>
        /// Sevk edilen miktar.
        /// </summary>
        public double SevkEdilenMiktar { get; set; }

        /// <summary>
        /// Planlanan ağırlık.
        /// </summary>
        public double PlanlananAgirlik { get; set; }

        /// <summary>
        /// Planlanan hacim.
        /// </summary>
        public double PlanlananHacim { get; set; }

        /// <summary>
        /// Sevk edilen hacim.
        /// </summary>
        public double SevkEdilenHacim { get; set; }

        /// <summary>
        /// Sevk edilen ağırlık.
        /// </summary>
        public double SevkEdilenAgirlik { get; set; }

        /// <summary>
        /// Oran.
        /// </summary>
        public double Oran { get; set; }

        /// <summary>
        /// Birim fiyat.
        /// </summary>
        public double BirimFiyat { get; set; }

        /// <summary>
        /// Tutar.
        /// </summary>
        public double Tutar { get; set; }

        /// <summary>
        /// Döviz türü.
        /// </summary>
        public DovizTuru DovizTuru { get; set; }

        /// <summary>
        /// Döviz kuru.
        /// </summary>
        public double DovizKuru { get; set; }

        /// <summary>
        /// Döviz kuru tarihi.
        /// </summary>
        public DateTime DovizKuruTarihi { get; set; }

        /// <summary>
        /// Döviz birim fiyat.
        /// </summary>
        public double BirimFiyatDoviz { get; set; }

        /// <summary>
        /// Döviz tutar.
        /// </summary>
        public double TutarDoviz { get; set; }

        /// <summary>
        /// Dağıtılan maliyet tutarı.
        /// </summary>
        public double DagitilanMaliyetTutari { get; set; }

        /// <summary>
        /// Dağıtılan indirim tutarı.
        /// </summary>
        public double DagitilanIndirimTutari { get; set; }

        /// <summary>
        /// KDV oranı.
        /// </summary>
        public double KdvOrani { get; set; }

        /// <summary>
        /// KDV matrahı.
        /// </summary>
        public double KdvMatrahi { get; set; }

        /// <summary>
        /// Döviz KDV matrahı.
        /// </summary>
        public double KdvMatrahiDoviz { get; set; }

        /// <summary>
        /// KDV tutarı.
        /// </summary>
        public double KdvTutari { get; set; }

        /// <summary>
        /// Döviz KDV tutarı.
        /// </summary>
        public double KdvTutariDoviz { get; set; }

        /// <summary>
        /// Net tutarı.
        /// </summary>
        public double NetTutar { get; set; }

        /// <summary>
        /// Döviz net tutarı.
        /// </summary>
        public double NetTutarDoviz { get; set; }

        /// <summary>
        /// Ambar numarası.
        /// </summary>
        public short AmbarNo { get; set; }

        /// <summary>
        /// Ambar adı.
        /// </summary>
        public required string AmbarAdi { get; set; }

        /// <summary>
        /// Çıkış izleme numarası.
        /// </summary>
        public required string CikisIzlemeNumarasi { get; set; }

        /// <summary>
        /// Hareket özel kodu.
        /// </summary>
        public required string HareketOzelKodu { get; set; }

        /// <summary>
        /// Hareket özel kodu 2.
        /// </summary>
        public required string HareketOzelKodu2 { get; set; }

        /// <summary>
        /// Satır açıklaması.
        /// </summary>
        public required string SatirAciklamasi { get; set; }

        /// <summary>
        /// Satış elemanı kimliği.
        /// </summary>
        public int? SatisElemaniId { get; set; }

        /// <summary>
        /// Satış elemanı kodu.
        /// </summary>
        public required string SatisElemaniKodu { get; set; }

        /// <summary>
        /// Guid.
        /// </summary>
        public required string Guid { get; set; }

        /// <summary>
        /// Üretici kodu.
        /// </summary>
        public required string UreticiKodu { get; set; }

        /// <summary>
        /// Barkodlar.
        /// </summary>
        public List<SevkiyatPlaniCariRaporuSatirBarkodRM> Barkodlar { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SevkiyatPlaniCariRaporuSatirRM() => Barkodlar = [];
    }

    /// <summary>
    /// Sevkiyat Planı Cari Raporu toplam veri transfer nesnesi.
    /// </summary>
    public class SevkiyatPlaniCariRaporuToplamRM
    {
        /// <summary>
        /// Birim.
        /// </summary>
        public required string Birim { get; set; }

        /// <summary>
        /// Miktar.
        /// </summary>
        public double Miktar { get; set; }

        /// <summary>
        /// Planlanan miktar.
        /// </summary>
        public double PlanlananMiktar { get; set; }

        /// <summary>
        /// Sipariş miktarı.
        /// </summary>
        public double SiparisMiktari { get; set; }
    }

    /// <summary>
    /// Sevkiyat Planı Cari Raporu barkod veri transfer nesnesi.
    /// </summary>
    public class SevkiyatPlaniCariRaporuSatirBarkodRM
    {
        /// <summary>
        /// Barkod.
        /// </summary>
        public required string Barkod { get; set; }

        /// <summary>
        /// Barkod tipi.
        /// </summary>
        public Logo.Models.UNITBARCODE_TYP BarkodTipi { get; set; }
    }

    /// <summary>
    /// Sevkiyat Planı Cari Raporu ana veri transfer nesnesi.
    /// </summary>
    public class SevkiyatPlaniCariRaporuRM
    {
        #region Sevkiyat Planı
        /// <summary>
        /// Sevkiyat planı kimliği.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// ERP veritabanı.
        /// </summary>
        public required string ERPVeritabani { get; set; }

        /// <summary>
        /// Firma numarası.
        /// </summary>
        public short FirmaNo { get; set; }

        /// <summary>
        /// Dönem numarası.
        /// </summary>
        public short DonemNo { get; set; }

        /// <summary>
        /// Durum.
        /// </summary>
        public SevkiyatPlaniFisiDurumu Durum { get; set; }

        /// <summary>
        /// Çıkış fiş durumu.
        /// </summary>
        public SevkiyatPlaniFisiCikisFisDurumu CikisDurumu { get; set; }

        /// <summary>
        /// Mal çıkış fişleri oluşturuldu mu?
        /// </summary>
        public bool MalCikisFisleriOlusturuldu { get; set; }

        /// <summary>
        /// Fiş tarihi.
        /// </summary>
        public DateTime FisTarihi { get; set; }

        /// <summary>
        /// Sevkiyat planı kodu.
        /// </summary>
        public required string SevkiyatPlaniKodu { get; set; }

        /// <summary>
        /// Açıklama.
        /// </summary>
        public required string Aciklama { get; set; }

        /// <summary>
        /// Tamamlayan kimliği.
        /// </summary>
        public int? TamamlayanId { get; set; }

        /// <summary>
        /// Tamamlama tarihi.
        /// </summary>
        public DateTime? TamamlamaTarihi { get; set; }

        /// <summary>
        /// Sürücü kimliği.
        /// </summary>
        public int? SurucuId { get; set; }

        /// <summary>
        /// Sürücü TC numarası.
        /// </summary>
        public required string SurucuTCNo { get; set; }

        /// <summary>
        /// Sürücü adı.
        /// </summary>
        public required string SurucuAd { get; set; }

        /// <summary>
        /// Sürücü soyadı.
        /// </summary>
        public required string SurucuSoyad { get; set; }

        /// <summary>
        /// Plaka.
        /// </summary>
        public required string Plaka { get; set; }

        /// <summary>
        /// Dorse numarası.
        /// </summary>
        public required string DorseNo { get; set; }

        /// <summary>
        /// Taşıyıcı kimliği.
        /// </summary>
        public int? TasiyiciId { get; set; }

        /// <summary>
        /// Taşıyıcı kodu.
        /// </summary>
        public required string TasiyiciKodu { get; set; }

        /// <summary>
        /// Araç istiap haddi (ton).
        /// </summary>
        public double AracIstiapHaddiTon { get; set; }

        /// <summary>
        /// Araç istiap haddi (m3).
        /// </summary>
        public double AracIstiapHaddiM3 { get; set; }

        /// <summary>
        /// İşyeri numarası.
        /// </summary>
        public short IsyeriNo { get; set; }

        /// <summary>
        /// İşyeri adı.
        /// </summary>
        public required string IsyeriAdi { get; set; }

        /// <summary>
        /// Ambar numarası.
        /// </summary>
        public short AmbarNo { get; set; }

        /// <summary>
        /// Ambar adı.
        /// </summary>
        public required string AmbarAdi { get; set; }

        /// <summary>
        /// Rut plan kimliği.
        /// </summary>
        public int? RutPlaniId { get; set; }

        /// <summary>
        /// Rut plan kodu.
        /// </summary>
        public required string RutPlaniKodu { get; set; }

        /// <summary>
        /// Rut plan açıklaması.
        /// </summary>
        public required string RutPlaniAciklamasi { get; set; }

        /// <summary>
        /// Kare barkod 1.
        /// </summary>
        public string KareBarkod1 { get; set; }

        /// <summary>
        /// Kare barkod 2.
        /// </summary>
        public string KareBarkod2 { get; set; }

        /// <summary>
        /// Kare barkod 3.
        /// </summary>
        public string KareBarkod3 { get; set; }

        /// <summary>
        /// Kare barkod 4.
        /// </summary>
        public string KareBarkod4 { get; set; }

        /// <summary>
        /// Kare barkod 5.
        /// </summary>
        public string KareBarkod5 { get; set; }

        /// <summary>
        /// Kare barkod 6.
        /// </summary>
        public string KareBarkod6 { get; set; }

        /// <summary>
        /// Kare barkod 7.
        /// </summary>
        public string KareBarkod7 { get; set; }

        /// <summary>
        /// Kare barkod 8.
        /// </summary>
        public string KareBarkod8 { get; set; }

        /// <summary>
        /// Kare barkod 9.
        /// </summary>
        public string KareBarkod9 { get; set; }

        /// <summary>
        /// Kare barkod 10.
        /// </summary>
        public string KareBarkod10 { get; set; }
        #endregion

        /// <summary>
        /// Cariler.
        /// </summary>
        public List<SevkiyatPlaniCariRaporuCariRM> Cariler { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SevkiyatPlaniCariRaporuRM() => Cariler = [];
    }
}
