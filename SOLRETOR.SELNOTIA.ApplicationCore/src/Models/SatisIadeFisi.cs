/*
 * Models a SatisIadeFisi header with many document, amount, currency, driver and shipment fields,
 * plus its lines and its linked ERP stock documents. The header implements IFirmaDonem through
 * FirmaNo and DonemNo. Its lines refer to it through SatisIadeFisSatiri.FisId, and each
 * SatisIadeFisiERPStokFisi points back through SatisIadeFisiId and a reference. Totals are plain
 * stored values, and nothing in these classes computes them. A new header fails validation until
 * ERPVeritabani, FisNo and the other non-empty Required strings are filled.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public class SatisIadeFisi : KayitBilgisi, IFirmaDonem
{
    public int Id { get; set; }
    /// <summary>
    /// Required without AllowEmptyStrings: both null, which the constructor assigns, and an empty
    /// string fail validation.
    /// </summary>
    [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }
    public short DonemNo { get; set; }

    //Durum
    public SatisIadeFisiDurumu Durum { get; set; }
    public SELNOTIAStokYeriKontrolTuru SELNOTIAStokYeriKontrolTuru { get; set; }

    //ERP fişinde işlendi mi
    public bool ERPFisiIslendi { get; set; }

    //İrsaliye bilgileri
    public int? IrsaliyeERPId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string ERPIrsaliyeNo { get; set; }
    public bool EIrsaliye { get; set; }

    //Fiş bilgileri
    public SatisIadeFisTuru FisTuru { get; set; }
    public SatisIadeFisiTur Tur { get; set; }
    public SatisIadeFisiFaturaTuru FaturaTuru { get; set; }
    public DateTime FisTarihi { get; set; }
    [Required, MaxLength(17)] public string FisNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(33)] public string BelgeNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string Aciklama { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(10)] public string OzelKod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string IadeNedeni { get; set; }

    //Cari
    public int CariId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string CariKod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string CariUnvan { get; set; }

    //Hareket topu
    public short IsyeriNo { get; set; }
    /// <summary>
    /// IsyeriAdi and AmbarAdi are Required without AllowEmptyStrings, so the empty strings the
    /// constructor gives them fail validation until names are set.
    /// </summary>
    [Required, MaxLength(61)] public string IsyeriAdi { get; set; }
    public short AmbarNo { get; set; }
    [Required, MaxLength(51)] public string AmbarAdi { get; set; }
    public bool KdvDahil { get; set; }

    //Döviz
    public DovizTuruGenel DovizTuruGenel { get; set; }
    public DovizTuruSatirlar DovizTuruSatirlar { get; set; }
    public DovizTuru DovizTuru { get; set; }
    public double DovizKuru { get; set; }
    public double DovizKuruRaporlama { get; set; }

    //Tutar
    public double BrutTutar { get; set; }
    public double ToplamIndirim { get; set; }
    public double ToplamTutar { get; set; }
    public double ToplamEkIndirim { get; set; }
    public double ToplamKdv { get; set; }
    public double NetTutar { get; set; }

    //Döviz
    public double BrutTutarDoviz { get; set; }
    public double ToplamIndirimDoviz { get; set; }
    public double ToplamKdvDoviz { get; set; }
    public double NetTutarDoviz { get; set; }

    //Araç-Taşıyıcı
    public int? SurucuId { get; set; }
    /// <summary>
    /// The driver fields are stored as text beside the nullable SurucuId. Nothing here keeps them
    /// in step with the Surucu reference, so whoever changes one must update the other.
    /// </summary>
    [Required(AllowEmptyStrings = true), MaxLength(16)] public string SurucuTCNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(31)] public string SurucuAd { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(31)] public string SurucuSoyad { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(31)] public string Plaka { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string DorseNo { get; set; }
    public int? TasiyiciId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(13)] public string TasiyiciKodu { get; set; }

    //Hareket hesapları
    public SatisIadeFisiIslem Islem { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama1 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama2 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama3 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama4 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama5 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama6 { get; set; }
    public int? OdemeTahsilatPlaniId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string OdemeTahsilatPlaniKodu { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string TicariIslemGrubuKodu { get; set; }
    public int? SatisElemaniId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string SatisElemaniKodu { get; set; }

    //Sevkiyat
    public int? SevkiyatHesabiId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string SevkiyatHesabiKod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string SevkiyatHesabiUnvan { get; set; }
    public int? SevkiyatAdresiId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string SevkiyatAdresiKod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string SevkiyatAdresiAciklama { get; set; }

    /// <summary>
    /// ERPVeritabani and FisNo start as null rather than empty, unlike the other strings. Since
    /// both are plain Required, a new header does not validate until both are assigned. The two
    /// lists start empty, so lines and stock documents can be added directly.
    /// </summary>
    public SatisIadeFisi()
    {
        ERPVeritabani = null;
        FisNo = null;
        ERPIrsaliyeNo = string.Empty;
        BelgeNo = string.Empty;
        Aciklama = string.Empty;
        OzelKod = string.Empty;
        IadeNedeni = string.Empty;
        CariKod = string.Empty;
        CariUnvan = string.Empty;
        SevkiyatHesabiKod = string.Empty;
        SevkiyatAdresiKod = string.Empty;
        SevkiyatAdresiAciklama = string.Empty;
        SevkiyatHesabiUnvan = string.Empty;
        IsyeriAdi = string.Empty;
        AmbarAdi = string.Empty;
        SurucuTCNo = string.Empty;
        SurucuAd = string.Empty;
        SurucuSoyad = string.Empty;
        Plaka = string.Empty;
        DorseNo = string.Empty;
        TasiyiciKodu = string.Empty;
        GenelAciklama1 = string.Empty;
        GenelAciklama2 = string.Empty;
        GenelAciklama3 = string.Empty;
        GenelAciklama4 = string.Empty;
        GenelAciklama5 = string.Empty;
        GenelAciklama6 = string.Empty;
        OdemeTahsilatPlaniKodu = string.Empty;
        TicariIslemGrubuKodu = string.Empty;
        SatisElemaniKodu = string.Empty;
        Satirlar = new List<SatisIadeFisSatiri>();
        StokFisleri = new List<SatisIadeFisiERPStokFisi>();
    }

    //Araçlar
    public Surucu Surucu { get; set; }

    //Satırlar
    public List<SatisIadeFisSatiri> Satirlar { get; set; }

    //Stok fişleri
    public List<SatisIadeFisiERPStokFisi> StokFisleri { get; set; }
}

/// <summary>
/// Records one ERP stock document tied to a SatisIadeFisi. IrsaliyeERPId is a plain int here,
/// whereas FaturaERPId and IrsaliyeSatiriERPId may be null.
/// </summary>
public class SatisIadeFisiERPStokFisi
{
    public int Id { get; set; }
    public int SatisIadeFisiId { get; set; }
    public int IrsaliyeERPId { get; set; }
    public int? FaturaERPId { get; set; }
    public int? IrsaliyeSatiriERPId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string IrsaliyeNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string FaturaNo { get; set; }

    /// <summary>
    /// Both numbers start as empty strings, which their AllowEmptyStrings checks accept; the parent
    /// reference stays null until set.
    /// </summary>
    public SatisIadeFisiERPStokFisi()
    {
        IrsaliyeNo = string.Empty;
        FaturaNo = string.Empty;
        this.SatisIadeFisi = null;
    }

    //Fiş
    public SatisIadeFisi SatisIadeFisi { get; set; }
}
