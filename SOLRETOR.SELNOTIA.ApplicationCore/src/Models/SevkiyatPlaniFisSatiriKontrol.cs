/*
 * Records a KontrolNo and Tarih against one SevkiyatPlaniFisSatiri. Unlike its siblings it does
 * not derive from KayitBilgisi, and its constructor leaves the parent navigation null! until it is
 * loaded.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class SevkiyatPlaniFisSatiriKontrol
{
	public int Id { get; set; }
    public int SevkiyatPlaniFisSatiriId { get; set; }
	[Required, MaxLength(100)] public string KontrolNo { get; set; }
    public DateTime Tarih { get; set; }

    // Navigation
    public SevkiyatPlaniFisSatiri SevkiyatPlaniFisSatiri { get; set; }

    public SevkiyatPlaniFisSatiriKontrol()
	{
		KontrolNo = string.Empty;
		SevkiyatPlaniFisSatiri = null!;
	}
}
