/*
 * Carries search criteria plus a sort field and direction as plain properties with no logic, so
 * their effect depends on the code that reads them.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class MalCikisFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public MalCikisFisiDurumu? Durum { get; set; }

    public MalCikisFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }

    /// <summary>
    /// The id lists start out empty rather than null, so readers can call Any on them without a
    /// null check.
    /// </summary>
    public List<int> SevkiyatPlaniFisiIdleri { get; set; } = [];

    public List<int> HazirlikFisiIdleri { get; set; } = [];

    public List<int> YuklemeFisiIdleri { get; set; } = [];

    public List<int> Idler { get; set; } = [];

    public string SiparisNumarasi { get; set; }

    public string OzelKod { get; set; }

    public KaliteKontrolDurumu? KaliteKontrolDurumu { get; set; }

    public List<short> AmbarNolar { get; set; } = [];

    public bool? HazirlikFisindeKullanildi { get; set; }

    public bool? YuklemeFisindeKullanildi { get; set; }
}
