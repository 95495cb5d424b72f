/*
 * Implicitly numbered: Planlama is 0, Kontrol 1; reordering swaps them.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum SatisIadeFisiIslem : short
{
    Planlama,
    Kontrol,
}
