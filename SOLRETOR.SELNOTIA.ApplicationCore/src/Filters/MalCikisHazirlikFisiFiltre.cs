/*
 * Carries search criteria, a sort field and a sort direction as plain properties without logic.
 * Idler starts as an empty list rather than null, so readers can call Any on it directly.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class MalCikisHazirlikFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public MalCikisHazirlikFisiDurumu? Durum { get; set; }

    public MalCikisHazirlikFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }

    public List<int> Idler { get; set; } = [];

    public string SevkiyatPlaniKodu { get; set; }

    public string SiparisNumarasi { get; set; }

    public bool? TumMalCikisFisleriYuklemeFisindeKullanildi { get; set; }
}
