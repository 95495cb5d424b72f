/*
 * Carries optional criteria for a DepoTransferFisi query and holds no logic itself. Every scalar
 * is nullable, so a caller can leave any of them unset.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class DepoTransferFisiFiltre
{
	public DateTime? FisTarihiIlk { get; set; }
	public DateTime? FisTarihiSon { get; set; }
	public DepoTransferFisiDurumu? Durum { get; set; }
	public bool? ERPStokFisiIslendi { get; set; }
	public bool? OnayYapilsin { get; set; }
	public bool? ListedeGoruntulenebilir { get; set; }
	/// <summary>
	/// Starts as an empty list, not null, so callers can add ambar numbers directly.
	/// </summary>
	public List<short> GirisAmbarNolar { get; set; } = [];
	public List<short> CikisAmbarNolar { get; set; } = [];
	public DepoTransferFisiSiralamaAlani? Sirala { get; set; }
	public SiralamaTuru? SiralamaTuru { get; set; }
	public string? OzelKod { get; set; }
	public KaliteKontrolDurumu? KaliteKontrolDurumu { get; set; }
}
