/*
 * Holds search criteria and sort settings as plain properties with no logic. Idler and AmbarNolar
 * start empty rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class SevkiyatPlaniFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public SevkiyatPlaniFisiDurumu? Durum { get; set; }

    public SevkiyatPlaniFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }

    public List<int> Idler { get; set; } = [];

    public string SiparisNumarasi { get; set; }

    public string OzelKod { get; set; }

    public KaliteKontrolDurumu? KaliteKontrolDurumu { get; set; }

    public List<short> AmbarNolar { get; set; } = [];

    /// <summary>
    /// Both TumMalCikisFisleri flags are nullable, so an unset flag can be told apart from both
    /// true and false.
    /// </summary>
    public bool? TumMalCikisFisleriHazirlikFisindeKullanildi { get; set; }

    public bool? TumMalCikisFisleriYuklemeFisindeKullanildi { get; set; }
}
