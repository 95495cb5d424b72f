/*
 * Holds search criteria and sort settings as plain properties with no logic of its own. Its Idler
 * and AmbarNolar lists start empty rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class SatisIadeFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public SatisIadeFisiDurumu? Durum { get; set; }

    public SatisIadeFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }

    public List<int> Idler { get; set; } = [];

    public string OzelKod { get; set; }

    public List<short> AmbarNolar { get; set; } = [];
}
