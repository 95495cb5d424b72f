using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

/// <summary>
/// Allocation of a serial or lot quantity from one stock location to a shipment plan line. It also
/// points back to the goods receipt line and the tracking movement the lot entered with.
/// </summary>
public class SevkiyatPlaniFisSatiriSeriLot
{
    public int Id { get; set; }
    public int SevkiyatPlaniFisSatiriId { get; set; }
    public int MalzemeId { get; set; }
    /// <summary>
    /// StokYeriId is always set from the ERP, while SELNOTIAStokYeriId links to the local location only
    /// when one exists.
    /// </summary>
    public int StokYeriId { get; set; }                           // ERP: UrunServer.dbo.STOK_YERLERI.sye_guid (zorunlu)
    public int? SELNOTIAStokYeriId { get; set; }                      // SELNOTIA.dbo.StokYerleri.Id (opsiyonel)
    [Required(AllowEmptyStrings = true), MaxLength(101)] public string StokYeriKodu { get; set; }                // ERP: UrunServer.dbo.STOK_YERLERI.sye_kod
    public int SeriLotId { get; set; }                            // SELNOTIA.dbo.SeriLotlar.Id
    public short SeriLotTuru { get; set; }                        // SELNOTIA.dbo.SeriLotlar.SeriLotTuru
	[Required(AllowEmptyStrings = true), MaxLength(101)] public string SeriLotKodu { get; set; }                 // SELNOTIA.dbo.SeriLotlar.Kod
	public int GirisStokFisSatiriId { get; set; }                 // SELNOTIA.dbo.MalKabulFisSatirlari.Id
	public int GirisSeriLotHareketiId { get; set; }               // SELNOTIA.dbo.MalzemeIzlemeHareketleri.Id
	/// <summary>
	/// The unit may be either the item's first or its second unit, so Miktar must be read in the
	/// unit given here.
	/// </summary>
	public int BirimId { get; set; }                              // ERP: UrunServer.dbo.STOKLAR.sto_birim1_not_isim_idx || STOKLAR.sto_birim2_not_isim_idx
    public double Miktar { get; set; }
    public DateTime SonKullanmaTarihi { get; set; }

	#region Depo Transferi
	[Required(AllowEmptyStrings = true), MaxLength(24)] public string CikisIzlemeNumarasi { get; set; } 		// ERP: UygulamaVeritabani.dbo.STOK_SEVK_TALEP_STOK_HAREKETLERI.sth_lot_no - UygulamaVeritabani.dbo.STOK_SIPARIS_STOK_HAREKETLERI.sth_lot_no
	#endregion

	// Navigation
	public SevkiyatPlaniFisSatiri SevkiyatPlaniFisSatiri { get; set; }

    /// <summary>
    /// Declared non-nullable although SELNOTIAStokYeriId is optional, and the constructor does not
    /// assign it.
    /// </summary>
    public StokYeri SELNOTIAStokYeri { get; set; }

	public SevkiyatPlaniFisSatiriSeriLot() : base()
    {
        StokYeriKodu = string.Empty;
        SeriLotKodu = string.Empty;
        CikisIzlemeNumarasi = string.Empty;

		SevkiyatPlaniFisSatiri = null!;
	}
}
