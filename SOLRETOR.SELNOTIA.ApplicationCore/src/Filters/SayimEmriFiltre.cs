/*
 * Plain criteria holder with no logic. It offers both a single nullable AmbarNo and an AmbarNolar
 * list, which starts empty rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class SayimEmriFiltre
{
    public DateTime? TarihIlk { get; set; }

    public DateTime? TarihSon { get; set; }

    public List<SayimEmriDurum> Durumlar { get; set; } = [];

    public SayimFisiTuru? Tur { get; set; }

    public string EmirNo { get; set; }

    public short? AmbarNo { get; set; }

    public List<short> AmbarNolar { get; set; } = [];
}
