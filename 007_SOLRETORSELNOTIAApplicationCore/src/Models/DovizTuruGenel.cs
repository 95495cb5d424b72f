namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

/// <summary>
/// Numbering starts at 1, so default(DovizTuruGenel), which is 0, is not a named member.
/// </summary>
public enum DovizTuruGenel : short
{
    RaporlamaDovizi = 1,
    IslemDovizi,
    EURO
}
