/*
 * Two-member choice: Sarf is 0 and the default, Mamul is 1.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public enum SevkiyatBilesenKontrolReceteSecMalzemeTuru
{
    Sarf,
    Mamul
}
