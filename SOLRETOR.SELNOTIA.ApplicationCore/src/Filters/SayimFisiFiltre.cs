/*
 * Holds search criteria and sort settings as plain properties with no logic. Its three lists start
 * empty rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class SayimFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public SayimEmriDurum? EmirDurumu { get; set; }

    public SayimFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }

    public List<int> Idler { get; set; } = [];

    public List<int> SayimEmriIdleri { get; set; } = [];

    public string SayimEmriNo { get; set; }

    public string OzelKod { get; set; }

    /// <summary>
    /// A nullable AmbarNo sits beside AmbarNolar, and nothing here defines how the two combine.
    /// </summary>
    public short? AmbarNo { get; set; }

    public string FisNo { get; set; }

    public int? OlusturanId { get; set; }

    public List<short> AmbarNolar { get; set; } = [];
}
