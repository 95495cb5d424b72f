using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
/// <summary>
/// One line of a purchase return slip; Tur decides whether it is a stock line or another kind, and
/// the stock-only fields apply accordingly.
/// </summary>
public class SatinAlmaIadeFisSatiri : KayitBilgisi
{
    public int Id { get; set; }
    public int FisId { get; set; }

    #region Kaynak fiş
    //İade edilen irsaliye ve fatura bilgileri
    public int? KaynakIrsaliyeERPId { get; set; }
    public int? KaynakFaturaERPId { get; set; }
    public int? KaynakIrsaliyeSatiriERPId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string KaynakIrsaliyeNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string KaynakFaturaNo { get; set; }
    public DateTime? KaynakFaturaTarihi { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(33)] public string KaynakBelgeNo { get; set; }
    #endregion

    #region Satır izleme bilgileri
    /// <summary>
    /// Ids of the ERP waybill, invoice and waybill line this line was written to; null until the
    /// line has been posted.
    /// </summary>
    public int? IrsaliyeERPId { get; set; }
    public int? FaturaERPId { get; set; }
    public int? IrsaliyeSatiriERPId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string IrsaliyeNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string FaturaNo { get; set; }
    #endregion

    //Satır bilgileri
    public bool FisAltSatiri { get; set; }
    public short SiraNo { get; set; }
    public SatinAlmaIadeFisSatiriTuru Tur { get; set; }
    public int UrunId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string Kod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string Aciklama { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string Aciklama2 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string Aciklama3 { get; set; }

    //Stok satırlarında
    public int BirimSetiId { get; set; }
    public int BirimId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(11)] public string Birim { get; set; }
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }
    public MalzemeIzlemeTuru Izleme { get; set; }
    public bool StokYeriTakibi { get; set; }
    public bool Varyantli { get; set; }
    public int? VaryantId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string VaryantKodu { get; set; }

    //Satır hesapları
    //İade edilen miktar
    public double Miktar { get; set; }
    //Planlama miktarı
    public double PlanlamaMiktari { get; set; }
    //Kaynak irsaliye satırındaki miktar
    public double IrsaliyeMiktari { get; set; }
    public double Oran { get; set; }

    //Tl
    public double BirimFiyat { get; set; }
    public double Tutar { get; set; }

    //Döviz
    public DovizTuru DovizTuru { get; set; }
    public double DovizKuru { get; set; }
    public DateTime DovizKuruTarihi { get; set; }
    public double DovizKuruRaporlama { get; set; }
    public double BirimFiyatDoviz { get; set; }
    public double TutarDoviz { get; set; }

    //Para farkı faturalarından gelen kar/zarar
    public double DagitilanMaliyetTutari { get; set; }
    public double DagitilanIndirimTutari { get; set; }

    //KDV
    public double KdvOrani { get; set; }
    public double KdvMatrahi { get; set; }
    public double KdvMatrahiDoviz { get; set; }
    public double KdvTutari { get; set; }
    public double KdvTutariDoviz { get; set; }

    public double NetTutar { get; set; }
    public double NetTutarDoviz { get; set; }

    [Required, MaxLength(100)] public string Guid { get; set; }

    //Stok hareketleri için
    public short AmbarNo { get; set; }
    [Required, MaxLength(51)] public string AmbarAdi { get; set; }

    //İzlemeli değilse boş
    [Required(AllowEmptyStrings = true), MaxLength(24)] public string CikisIzlemeNumarasi { get; set; }

    [Required(AllowEmptyStrings = true), MaxLength(16)] public string HareketOzelKodu { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(40)] public string HareketOzelKodu2 { get; set; }

    [Required(AllowEmptyStrings = true), MaxLength(251)] public string SatirAciklamasi { get; set; }
    public int? SatisElemaniId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string SatisElemaniKodu { get; set; }

    /// <summary>
    /// Text fields start empty to meet the AllowEmptyStrings rule; Guid and AmbarAdi also start
    /// empty but are Required without that allowance, so they must be filled before saving.
    /// </summary>
    public SatinAlmaIadeFisSatiri()
    {
        Kod = string.Empty;
        Aciklama = string.Empty;
        Aciklama2 = string.Empty;
        Aciklama3 = string.Empty;
        Birim = string.Empty;
        VaryantKodu = string.Empty;
        AmbarAdi = string.Empty;
        SatirAciklamasi = string.Empty;
        CikisIzlemeNumarasi = string.Empty;
        HareketOzelKodu = string.Empty;
        HareketOzelKodu2 = string.Empty;
        SatisElemaniKodu = string.Empty;
        KaynakIrsaliyeNo = string.Empty;
        KaynakFaturaNo = string.Empty;
        KaynakBelgeNo = string.Empty;
        IrsaliyeNo = string.Empty;
        FaturaNo = string.Empty;
        Guid = string.Empty;
        Fis = null;
        SeriLotlar = new List<SatinAlmaIadeFisSatiriSeriLot>();
        Kontroller = new List<SatinAlmaIadeFisSatiriKontrol>();
    }

    //Fiş
    public SatinAlmaIadeFisi Fis { get; set; }

    /// <summary>
    /// Promotion lines count as stock lines too, so both move stock and carry unit, tracking and
    /// serial/lot data.
    /// </summary>
    public bool StokSatiriMi()
    {
        return this.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme || this.Tur == SatinAlmaIadeFisSatiriTuru.Promosyon;
    }

    //Seri lotlar
    public List<SatinAlmaIadeFisSatiriSeriLot> SeriLotlar { get; set; }
    public List<SatinAlmaIadeFisSatiriKontrol> Kontroller { get; set; }

    /// <summary>
    /// Copies every field shallowly, then resets what must not be shared: Id 0 so the copy is
    /// stored as a new row, a new Guid, and empty serial/lot and check lists so the source's child
    /// records are not reused.
    /// </summary>
    public SatinAlmaIadeFisSatiri Clone()
    {
        SatinAlmaIadeFisSatiri yeni = (SatinAlmaIadeFisSatiri)this.MemberwiseClone();
        yeni.Id = 0;
        yeni.Guid = System.Guid.NewGuid().ToString().ToUpper();
        yeni.SeriLotlar = new List<SatinAlmaIadeFisSatiriSeriLot>();
        yeni.Kontroller = new List<SatinAlmaIadeFisSatiriKontrol>();
        return yeni;
    }
}

/// <summary>
/// Serial/lot detail of a purchase return line: which lot leaves from which ERP stock location, and
/// which incoming stock slip line and serial/lot movement it is taken from.
/// </summary>
public class SatinAlmaIadeFisSatiriSeriLot
{
    public int Id { get; set; }
    public int SatinAlmaIadeFisSatiriId { get; set; }
    public int MalzemeId { get; set; }
    public int ERPStokYeriId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(101)] public string ERPStokYeriKodu { get; set; }
    public int? SELNOTIAStokYeriId { get; set; }
    public int SeriLotId { get; set; }
    public short SeriLotTuru { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(101)] public string SeriLotKodu { get; set; }
    public int GirisStokFisSatiriId { get; set; }
    public int GirisSeriLotHareketiId { get; set; }
    public int BirimId { get; set; }
    public double Miktar { get; set; }

    //İzlemeli değilse boş
    [Required(AllowEmptyStrings = true), MaxLength(24)] public string CikisIzlemeNumarasi { get; set; }
    public DateTime SonKullanmaTarihi { get; set; }

    public SatinAlmaIadeFisSatiriSeriLot()
    {
        ERPStokYeriKodu = string.Empty;
        SeriLotKodu = string.Empty;
        CikisIzlemeNumarasi = string.Empty;
        this.SatinAlmaIadeFisSatiri = null;
        this.MalzemeIzlemeHareketi = null;
    }

    //Ait olduğu satır
    public SatinAlmaIadeFisSatiri SatinAlmaIadeFisSatiri { get; set; }

    //SELNOTIA stok yeri
    public StokYeri SELNOTIAStokYeri { get; set; }

    //İzleme hareketi
    public MalzemeIzlemeHareketi MalzemeIzlemeHareketi { get; set; }
}

/// <summary>
/// Check record of a purchase return line; KontrolNo is required and may not stay as its empty
/// default.
/// </summary>
public class SatinAlmaIadeFisSatiriKontrol
{
    public int Id { get; set; }
    public int SatinAlmaIadeFisSatiriId { get; set; }
    [Required, MaxLength(100)] public string KontrolNo { get; set; }
    public DateTime Tarih { get; set; }

    public SatinAlmaIadeFisSatiriKontrol()
    {
        KontrolNo = string.Empty;
        this.SatinAlmaIadeFisSatiri = null;
    }

    //Satır
    public SatinAlmaIadeFisSatiri SatinAlmaIadeFisSatiri { get; set; }
}
