/*
 * Holds a purchase return slip as stored data: a SatinAlmaIadeFisi header and its
 * SatinAlmaIadeFisiERPStokFisi links, each link pointing back through SatinAlmaIadeFisiId and its
 * navigation property. The header carries its ERP placement, status, waybill data, customer,
 * warehouse, currency, local and foreign totals, driver and carrier data, and shipment ids, and
 * its Satirlar list holds the lines. Nothing here computes a value: validation comes from the
 * Required and MaxLength attributes. The text lengths match the same fields on the line and link
 * classes, for example 17 characters for waybill numbers.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
/// <summary>
/// Header of a purchase return slip. ERP database, firm and period identify where it belongs in the
/// ERP; lines and the ERP waybills it returns from hang off it.
/// </summary>
public class SatinAlmaIadeFisi : KayitBilgisi, IFirmaDonem
{
    public int Id { get; set; }
    /// <summary>
    /// Required without AllowEmptyStrings, so both the null left by the constructor and an empty
    /// string fail validation; at most 50 characters.
    /// </summary>
    [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }
    public short DonemNo { get; set; }

    //Durum
    public SatinAlmaIadeFisiDurumu Durum { get; set; }
    public SELNOTIAStokYeriKontrolTuru SELNOTIAStokYeriKontrolTuru { get; set; }

    //ERP fişinde işlendi mi
    public bool ERPFisiIslendi { get; set; }

    //İrsaliye bilgileri
    public int? IrsaliyeERPId { get; set; }
    /// <summary>
    /// Starts empty; 17 characters, the same limit as IrsaliyeNo on the lines and on
    /// SatinAlmaIadeFisiERPStokFisi.
    /// </summary>
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string ERPIrsaliyeNo { get; set; }
    public bool EIrsaliye { get; set; }

    //Fiş bilgileri
    public SatinAlmaIadeFisTuru FisTuru { get; set; }
    public SatinAlmaIadeFisiFaturaTuru FaturaTuru { get; set; }
    public DateTime FisTarihi { get; set; }
    /// <summary>
    /// Required without AllowEmptyStrings: unlike BelgeNo and the other optional text fields, an
    /// empty FisNo fails validation, not only a null one.
    /// </summary>
    [Required, MaxLength(17)] public string FisNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(33)] public string BelgeNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string Aciklama { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(10)] public string OzelKod { get; set; }

    //Cari
    public int CariId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string CariKod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string CariUnvan { get; set; }

    //Hareket topu
    public short IsyeriNo { get; set; }
    /// <summary>
    /// IsyeriAdi and AmbarAdi are Required without AllowEmptyStrings, yet the constructor sets them
    /// to an empty string, so a header fails validation until both names are filled in.
    /// </summary>
    [Required, MaxLength(61)] public string IsyeriAdi { get; set; }
    public short AmbarNo { get; set; }
    [Required, MaxLength(51)] public string AmbarAdi { get; set; }
    public bool KdvDahil { get; set; }

    //Döviz
    public DovizTuruGenel DovizTuruGenel { get; set; }
    /// <summary>
    /// Currency is kept on three levels here (general, lines, and the slip's own currency type),
    /// and each line also carries its own DovizTuru and rates.
    /// </summary>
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
    /// <summary>
    /// Only four of the local totals have a foreign-currency counterpart: there is no
    /// ToplamTutarDoviz or ToplamEkIndirimDoviz.
    /// </summary>
    public double ToplamIndirimDoviz { get; set; }
    public double ToplamKdvDoviz { get; set; }
    public double NetTutarDoviz { get; set; }

    //Araç-Taşıyıcı
    public int? SurucuId { get; set; }
    /// <summary>
    /// The driver's identity and vehicle texts are stored on the slip itself, beside the optional
    /// SurucuId and its Surucu navigation, so they can be filled with or without a linked driver
    /// record.
    /// </summary>
    [Required(AllowEmptyStrings = true), MaxLength(16)] public string SurucuTCNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(31)] public string SurucuAd { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(31)] public string SurucuSoyad { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(31)] public string Plaka { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string DorseNo { get; set; }
    public int? TasiyiciId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(13)] public string TasiyiciKodu { get; set; }

    //Hareket hesapları
    public SatinAlmaIadeFisiIslem Islem { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama1 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama2 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama3 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama4 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama5 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama6 { get; set; }
    /// <summary>
    /// Optional ids (payment plan, salesperson, shipment account and address) are nullable, so the
    /// slip can be saved without them.
    /// </summary>
    public int? OdemeTahsilatPlaniId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string TicariIslemGrubuKodu { get; set; }
    public int? SatisElemaniId { get; set; }

    //Sevkiyat
    public int? SevkiyatHesabiId { get; set; }
    public int? SevkiyatAdresiId { get; set; }

    /// <summary>
    /// Optional text fields start empty so they meet Required(AllowEmptyStrings = true) without
    /// being null; ERPVeritabani and FisNo stay null and must be set by the caller.
    /// </summary>
    public SatinAlmaIadeFisi()
    {
        ERPVeritabani = null;
        FisNo = null;
        ERPIrsaliyeNo = string.Empty;
        BelgeNo = string.Empty;
        Aciklama = string.Empty;
        OzelKod = string.Empty;
        CariKod = string.Empty;
        CariUnvan = string.Empty;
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
        TicariIslemGrubuKodu = string.Empty;
        // Both lists start empty rather than null, so lines and waybill links can be added to a
        // new slip without a null check.
        Satirlar = new List<SatinAlmaIadeFisSatiri>();
        StokFisleri = new List<SatinAlmaIadeFisiERPStokFisi>();
    }

    //Araçlar
    public Surucu Surucu { get; set; }

    //Satırlar
    public List<SatinAlmaIadeFisSatiri> Satirlar { get; set; }

    //Stok fişleri
    public List<SatinAlmaIadeFisiERPStokFisi> StokFisleri { get; set; }
}

/// <summary>
/// Link from a purchase return slip to an ERP waybill it returns goods from, with the invoice of
/// that waybill when there is one.
/// </summary>
public class SatinAlmaIadeFisiERPStokFisi
{
    public int Id { get; set; }
    public int SatinAlmaIadeFisiId { get; set; }
    /// <summary>
    /// The waybill id is a non-nullable int, so every link names a waybill; FaturaERPId stays null
    /// when there is no invoice.
    /// </summary>
    public int IrsaliyeERPId { get; set; }
    public int? FaturaERPId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string IrsaliyeNo { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string FaturaNo { get; set; }

    public SatinAlmaIadeFisiERPStokFisi()
    {
        // Both numbers start empty to meet Required(AllowEmptyStrings = true); the navigation
        // stays null until a header is attached or loaded.
        IrsaliyeNo = string.Empty;
        FaturaNo = string.Empty;
        this.SatinAlmaIadeFisi = null;
    }

    //Fiş
    public SatinAlmaIadeFisi SatinAlmaIadeFisi { get; set; }
}
