/*
 * Carries search criteria, a sort field and a sort direction as plain properties with no logic.
 * Idler and AmbarNolar start as empty lists rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class SatinAlmaIadeFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public SatinAlmaIadeFisiDurumu? Durum { get; set; }

    public SatinAlmaIadeFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }

    public List<int> Idler { get; set; } = [];

    public string OzelKod { get; set; }

    public List<short> AmbarNolar { get; set; } = [];
}
