/*
 * Models one Bilesen entry under a SevkiyatPlaniFisSatiri, tied to it by SevkiyatPlaniFisSatiriId
 * and the matching navigation. It holds the entry's MalzemeId, code, description, unit and
 * BilesenMiktari. The constructor empties the three strings and sets the parent navigation to
 * null!, which stays null until loaded or assigned.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class SevkiyatPlaniFisSatiriBilesen : KayitBilgisi
{
    public int Id { get; set; }
    public int SevkiyatPlaniFisSatiriId { get; set; }
    public int MalzemeId { get; set; }  // ERP UrunServer.dbo.STOK_GIRIS_BILESENLERI.sgbil_girdi_bilesen_stok_id
    public int? MalzemeBilesenId { get; set; } // eslestigi MalzemeBilesen kaydı, bos kalabilir
	[Required(AllowEmptyStrings = true), MaxLength(50)] public string MalzemeKodu { get; set; }							// ERP UrunServer.dbo.STOKLAR.sto_kod
	[Required(AllowEmptyStrings = true), MaxLength(200)] public string MalzemeAciklamasi { get; set; }						// ERP UrunServer.dbo.STOKLAR.sto_isim
	public int BirimId { get; set; }                                                                                    // ERP UygulamaVeritabani.dbo.STOKLAR.sto_birim1_not_isim_idx

	[Required(AllowEmptyStrings = true), MaxLength(20)] public string Birim { get; set; }								// ERP UygulamaVeritabani.dbo.STOKLAR.sto_birim1

	public double BilesenMiktari { get; set; }

    // Navigation
    public SevkiyatPlaniFisSatiri SevkiyatPlaniFisSatiri { get; set; }
    /// <summary>
    /// Nullable like MalzemeBilesenId, so it is null whenever no MalzemeBilesen is matched and must
    /// be checked before use.
    /// </summary>
    public MalzemeBilesen? MalzemeBilesen { get; set; }

    public SevkiyatPlaniFisSatiriBilesen() : base()
    {
        MalzemeKodu = string.Empty;
        MalzemeAciklamasi = string.Empty;
        Birim = string.Empty;
        SevkiyatPlaniFisSatiri = null!;
    }
}
