namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

/// <summary>
/// YerelParaBirimi is 0, so default(DovizTuruGenel) is the local currency.
/// </summary>
public enum DovizTuruGenel : short
{
    YerelParaBirimi = 0,
    RaporlamaDovizi = 1,
    IslemDovizi,
    EURO
}
