/*
 * Implicitly numbered: Planlama 0, Kontrol 1, so declaration order sets their numbers.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum SevkiyatPlaniFisiIslem : short
{
    Planlama,
    Kontrol,
}
