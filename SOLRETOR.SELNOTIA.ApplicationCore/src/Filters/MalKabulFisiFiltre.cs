/*
 * Carries search criteria, a sort field and a sort direction as plain properties with no logic of
 * its own. AmbarNolar starts as an empty list rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class MalKabulFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public MalKabulFisiDurumu? Durum { get; set; }

    public MalKabulFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }

    public string SiparisNumarasi { get; set; }

    public string OzelKod { get; set; }

    public KaliteKontrolDurumu? KaliteKontrolDurumu { get; set; }

    public List<short> AmbarNolar { get; set; } = [];
}
