/*
 * Carries date range, status, code and order-number criteria, with a sort field and direction, as
 * plain properties. It applies nothing itself.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class MalCikisYuklemeFisiFiltre
{
    public DateTime? FisTarihiIlk { get; set; }

    public DateTime? FisTarihiSon { get; set; }

    public MalCikisYuklemeFisiDurumu? Durum { get; set; }

    public string SevkiyatPlaniKodu { get; set; }

    public string SiparisNumarasi { get; set; }

    public MalCikisYuklemeFisiSiralamaAlani? Sirala { get; set; }

    public SiralamaTuru? SiralamaTuru { get; set; }
}
