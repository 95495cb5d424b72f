/*
 * Models one Sube of a cari hesap, carrying ERPVeritabani, FirmaNo, CariId and IsYeriNo, copies of
 * CariKod and CariUnvan, and an AmbarNo with AmbarAdi.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class Sube
{
    public int Id { get; set; }
    [Required, MaxLength(50)] public string ERPVeritabani { get; set; }    // ERP: {ERPVeritabani}
    public short FirmaNo { get; set; }              // ERP: {ERPVeritabani}.dbo.CARI_SUBELERI.csb_firmano
    public int CariId { get; set; }                 // ERP: {ERPVeritabani}.dbo.CARI_SUBELERI.cari_Guid
	[Required(AllowEmptyStrings = true), MaxLength(17)] public string CariKod { get; set; }		// ERP: {ERPVeritabani}.dbo.CARI_HESAPLAR.cari_kod
	[Required(AllowEmptyStrings = true), MaxLength(201)] public string CariUnvan { get; set; }				// ERP: {ERPVeritabani}.dbo.CARI_HESAPLAR.cari_unvan1
	public short IsYeriNo { get; set; }             // ERP: {ERPVeritabani}.dbo.CARI_SUBELERI.csb_subekodu
	[Required(AllowEmptyStrings = true), MaxLength(61)] public string IsYeriAdi { get; set; } // ERP: {ERPVeritabani}.dbo.CARI_SUBELERI.csb_ismi
	public short AmbarNo { get; set; }
	[Required(AllowEmptyStrings = true), MaxLength(51)] public string AmbarAdi { get; set; }
	public Sube() : base()
    {
        // ERPVeritabani starts as null! and, being plain Required, must be set to a non-empty
        // value. The other strings start empty, which their AllowEmptyStrings setting accepts.
        this.ERPVeritabani = null!;
        this.CariKod = string.Empty;
        this.CariUnvan = string.Empty;
        this.IsYeriAdi = string.Empty;
        this.AmbarAdi = string.Empty;
    }
}
