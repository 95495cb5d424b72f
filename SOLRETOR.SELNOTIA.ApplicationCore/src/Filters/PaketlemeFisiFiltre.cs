/*
 * Carries a date range, warehouse numbers and sort settings as plain properties. AmbarNolar starts
 * empty rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class PaketlemeFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public List<short> AmbarNolar { get; set; } = [];

    public PaketlemeFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }
}
