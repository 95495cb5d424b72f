/*
 * Pairs a recipe, which must be set at creation, with its material kind.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class SevkiyatBilesenKontrolReceteSecBilgisiDto
{
    public required SevkiyatBilesenKontrolReceteDto Recete { get; set; }
    public SevkiyatBilesenKontrolReceteSecMalzemeTuru Tur { get; set; }
}
