/*
 * Models a stok yeri as a local entity that may be linked to an ERP record by StokYeriERPId and
 * optionally placed in a Bolum. It keeps its own Kod and Aciklama alongside the ERP code and
 * description, plus ambar number and name, an Aktif flag, and Enlem and Boylam coordinates. The
 * navigation lists collect the fis lines, seri-lot lines, tracking movements and sayim entries
 * that reference this location. Each list starts empty in the constructor.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class StokYeri
{
	public int Id { get; set; }
	public int? BolumId { get; set; }
	/// <summary>
	/// Nullable, so a location can exist with no ERP counterpart.
	/// </summary>
	public int? StokYeriERPId { get; set; }             // ERP: {ERPVeritabani}.dbo.STOK_YERLERI.sye_guid
    [Required, MaxLength(50)] public string ERPVeritabani { get; set; }                        // ERP: {ERPVeritabani}
    public short FirmaNo { get; set; }                  // ERP: {ERPVeritabani}.dbo.STOK_YERLERI.sye_firmano
    public int SiraNo { get; set; }                     // ERP: {ERPVeritabani}.dbo.STOK_YERLERI.sye_sirano
	/// <summary>
	/// Plain Required, and the constructor sets Kod to null!, so it must be given a non-empty value
	/// before validation passes.
	/// </summary>
	[Required, MaxLength(101)] public string Kod { get; set; }
																// ERP: {ERPVeritabani}.dbo.STOK_YERLERI.sye_kod
	[Required(AllowEmptyStrings = true), MaxLength(101)] public string StokYeriERPKod { get; set; }             // ERP: {ERPVeritabani}.dbo.STOK_YERLERI.StokYeriERPKod
	[Required(AllowEmptyStrings = true), MaxLength(101)] public string Aciklama { get; set; }				    // ERP: {ERPVeritabani}.dbo.STOK_YERLERI.sye_isim
	[Required(AllowEmptyStrings = true), MaxLength(101)] public string StokYeriERPAciklama { get; set; }        // ERP: {ERPVeritabani}.dbo.STOK_YERLERI.sye_aciklama
	public short AmbarNo { get; set; }                  // ERP: {ERPVeritabani}.dbo.STOK_YERLERI.sye_ambar_no
	[Required, MaxLength(51)] public string AmbarAdi { get; set; }				// ERP: {ERPVeritabani}.dbo.AMBARLAR.amb_ismi
	public bool Aktif { get; set; }					// ERP: {ERPVeritabani}.dbo.STOK_YERLERI.sye_aktif_pasif_fl
	/// <summary>
	/// Stored as decimal(18,8): 18 digits with 8 after the point, leaving 10 before it, so a value
	/// such as 41.01234567 fits exactly.
	/// </summary>
	[Column(TypeName = "decimal(18,8)")] public decimal Enlem { get; set; }
    [Column(TypeName = "decimal(18,8)")] public decimal Boylam { get; set; }

	// Navigation Bagları
	public Bolum Bolum { get; set; }
	public List<StokYeriOzellik> Ozellikler { get; set; }
    public List<MalzemeIzlemeHareketi> MalzemeIzlemeHareketleri { get; set; }
    public List<MalCikisFisSatiriSeriLot> MalCikisFisSatiriSeriLotlar { get; set; }
	public List<MalKabulFisSatiriSeriLot> MalKabulFisSatiriSeriLotlar { get; set; }
    public List<DepoTransferiFisSatiriSeriLot> GirisDepoTransferiFisSatiriSeriLotlar { get; set; }
    public List<DepoTransferiFisSatiriSeriLot> CikisDepoTransferiFisSatiriSeriLotlar { get; set; }
    public List<SayimFisSatiriIzleme> SayimFisSatiriIzlemeler { get; set; }
	public List<SevkiyatPlaniFisSatiriSeriLot> SevkiyatPlaniFisSatiriSeriLotlar { get; set; }
	public List<SatinAlmaIadeFisSatiriSeriLot> SatinAlmaIadeFisSatiriSeriLotlar { get; set; }
	public List<SatisIadeFisSatiriSeriLot> SatisIadeFisSatiriSeriLotlar { get; set; }
	/// <summary>
	/// Initializes every list so callers can enumerate them at once; ERPVeritabani and Kod stay
	/// null until set.
	/// </summary>
	public StokYeri() : base()
    {
        this.ERPVeritabani = null!;
        this.Kod = null!;
        this.Aciklama = string.Empty;
        this.StokYeriERPKod = string.Empty;
        this.StokYeriERPAciklama = string.Empty;
        this.AmbarAdi = string.Empty;
        this.Ozellikler = [];
        this.MalzemeIzlemeHareketleri = [];
        this.MalCikisFisSatiriSeriLotlar = [];
        this.MalKabulFisSatiriSeriLotlar = [];
        this.GirisDepoTransferiFisSatiriSeriLotlar = [];
        this.CikisDepoTransferiFisSatiriSeriLotlar = [];
        this.SevkiyatPlaniFisSatiriSeriLotlar = [];
		this.SatinAlmaIadeFisSatiriSeriLotlar = [];
		this.SatisIadeFisSatiriSeriLotlar = [];
	    this.SayimFisSatiriIzlemeler = [];
    }
}
