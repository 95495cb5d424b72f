/*
 * Models a SayimEmri with its stock locations and lines, where each line has its own Izlemeler
 * entries and each of those holds Kaynaklar. Parent and child link both ways, through an id such
 * as SayimEmriId or SayimEmriSatiriId and an object reference. The quantity fields on lines and on
 * tracking entries are stored values with no calculation in these classes. Constructors fill
 * strings with empty strings and lists with empty lists, except ERPVeritabani, which starts null.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public class SayimEmri : KayitBilgisi, IFirmaDonem
{
    #region Properties
    public int Id { get; set; }
    /// <summary>
    /// Required without AllowEmptyStrings, and the constructor sets it to null, so a new order
    /// fails validation until a value is assigned.
    /// </summary>
    [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }
    public short DonemNo { get; set; }

    //Emir bilgileri
    [Required, MaxLength(17)] public string EmirNo { get; set; }
    public DateTime Tarih { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string Aciklama { get; set; }
    public SayimFisiTuru Tur { get; set; }
    public bool TamSayim { get; set; }

    //Hareket topu
    public short IsyeriNo { get; set; }
    [Required, MaxLength(61)] public string IsyeriAdi { get; set; }
    public short AmbarNo { get; set; }
    public bool StokYeriBazinda { get; set; }
    [Required, MaxLength(51)] public string AmbarAdi { get; set; }

    public SayimEmriDurum Durum { get; set; }

    //Toplama
    [Required(AllowEmptyStrings = true), MaxLength(64)] public string ToplamaImzasi { get; set; }
    public DateTime? ToplamaTarihi { get; set; }

    //Sayım fazlası fişi
    public int? SayimFazlasiFisiERPId { get; set; }
    /// <summary>
    /// Until set, the paired ERP id is null and this number is the empty string from the
    /// constructor; the SayimEksigi pair below works the same way.
    /// </summary>
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string ERPSayimFazlasiFisiNo { get; set; }

    //Sayım eksiği fişi
    public int? SayimEksigiFisiERPId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string ERPSayimEksigiFisiNo { get; set; }
    #endregion

    public SayimEmri()
    {
        ERPVeritabani = null;
        // EmirNo is plain Required, so this empty value fails validation until a number is set.
        // IsyeriAdi and AmbarAdi behave the same way.
        EmirNo = string.Empty;
        Aciklama = string.Empty;
        IsyeriAdi = string.Empty;
        AmbarAdi = string.Empty;
        ToplamaImzasi = string.Empty;
        ERPSayimFazlasiFisiNo = string.Empty;
        ERPSayimEksigiFisiNo = string.Empty;
        StokYerleri = new List<SayimEmriStokYeri>();
        Satirlar = new List<SayimEmriSatiri>();
    }

    #region SELNOTIA
    //Stok yerleri
    public List<SayimEmriStokYeri> StokYerleri { get; set; }

    //Satırlar
    public List<SayimEmriSatiri> Satirlar { get; set; }
    #endregion
}

/// <summary>
/// One counted material of a SayimEmri, linked by SayimEmriId and the SayimEmri reference, with its
/// own Izlemeler entries.
/// </summary>
public class SayimEmriSatiri
{
    #region Properties
    public int Id { get; set; }
    public int SayimEmriId { get; set; }

    //Satır bilgileri
    public short SiraNo { get; set; }
    public int MalzemeId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string MalzemeKodu { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string MalzemeAciklamasi { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string MalzemeAciklamasi2 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string MalzemeAciklamasi3 { get; set; }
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

    //Miktarlar
    public double AmbarMiktari { get; set; }  //Okuma sırasında ambar miktarları doldurulacak
    /// <summary>
    /// SayimFazlasiMiktari and SayimEksigiMiktari are stored alongside AmbarMiktari and
    /// SayimMiktari. No member here works them out, so whoever sets the counts must set these too.
    /// </summary>
    public double SayimMiktari { get; set; }
    public double SayimFazlasiMiktari { get; set; }
    public double SayimEksigiMiktari { get; set; }

    //Sipariş içerisindeki karşılıklı arama için
    [Required, MaxLength(100)] public string Guid { get; set; }

    /// <summary>
    /// Guid is plain Required, so the empty string given here fails validation. Unlike
    /// SatisIadeFisSatiri, this class has no Clone that generates a value.
    /// </summary>
    public SayimEmriSatiri()
    {
        MalzemeKodu = string.Empty;
        MalzemeAciklamasi = string.Empty;
        MalzemeAciklamasi2 = string.Empty;
        MalzemeAciklamasi3 = string.Empty;
        Birim = string.Empty;
        VaryantKodu = string.Empty;
        Guid = string.Empty;
        this.SayimEmri = null;
        Izlemeler = new List<SayimEmriSatiriIzleme>();
    }
    #endregion

    #region SELNOTIA
    //Emir
    public SayimEmri SayimEmri { get; set; }

    //İzleme
    public List<SayimEmriSatiriIzleme> Izlemeler { get; set; }
    #endregion
}

/// <summary>
/// One tracking entry of a SayimEmriSatiri, keyed by SayimEmriSatiriId. It holds quantities for a
/// SeriLot and stock location, plus a list of Kaynaklar.
/// </summary>
public class SayimEmriSatiriIzleme
{
    #region Properties
    public int Id { get; set; }
    public int SayimEmriSatiriId { get; set; }
    public int MalzemeId { get; set; }

    //Seri/Lot-Çıkış bilgileri
    [Required(AllowEmptyStrings = true), MaxLength(24)] public string IzlemeNumarasi { get; set; }
    public int SeriLotId { get; set; }
    public short SeriLotTuru { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(101)] public string SeriLotKodu { get; set; }
    public int ERPStokYeriId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(101)] public string ERPStokYeriKodu { get; set; }
    public int? SELNOTIAStokYeriId { get; set; }
    /// <summary>
    /// These are plain int ids, so an entry with no ERP records holds 0 rather than null.
    /// </summary>
    public int StokFisSatiriErpId { get; set; }
    public int SeriLotHareketiErpId { get; set; }
    public int BirimId { get; set; }

    //Miktarlar
    public double AmbarMiktari { get; set; }  //Okuma sırasında ambar miktarları doldurulacak
    public double SayimMiktari { get; set; }
    public double SayimFazlasiMiktari { get; set; }
    public double SayimEksigiMiktari { get; set; }

    //SKT ye sadece ERP ile aktarılan seri lot kodlarında bakılır
    public DateTime SonKullanmaTarihi { get; set; }

    /// <summary>
    /// Strings start empty and Kaynaklar as an empty list. The line reference is set to null
    /// explicitly, while SELNOTIAStokYeri and MalzemeIzlemeHareketi are left at their default null.
    /// </summary>
    public SayimEmriSatiriIzleme()
    {
        ERPStokYeriKodu = string.Empty;
        SeriLotKodu = string.Empty;
        IzlemeNumarasi = string.Empty;
        this.SayimEmriSatiri = null;
        Kaynaklar = new List<SayimEmriSatiriIzlemeKaynak>();
    }
    #endregion

    #region SELNOTIA
    //Emrin satırı
    public SayimEmriSatiri SayimEmriSatiri { get; set; }

    //SELNOTIA stok yeri
    public StokYeri SELNOTIAStokYeri { get; set; }

    //İzleme hareketi
    public MalzemeIzlemeHareketi MalzemeIzlemeHareketi { get; set; }

    //Kaynaklar
    public List<SayimEmriSatiriIzlemeKaynak> Kaynaklar { get; set; }
    #endregion
}
