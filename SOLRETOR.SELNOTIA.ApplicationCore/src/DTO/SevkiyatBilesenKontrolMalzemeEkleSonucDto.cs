/*
 * Result of adding a material in shipment component checking; unlike the removal result, each
 * candidate recipe comes paired with a material kind, and a kind is also given for the whole
 * choice.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class SevkiyatBilesenKontrolMalzemeEkleSonucDto
{
    public bool Basarili { get; set; }
    public bool ReceteSecimiGerekli { get; set; }
    public SevkiyatBilesenKontrolReceteSecMalzemeTuru ReceteSecMalzemeTuru { get; set; }
    public int MalzemeId { get; set; }
    public List<SevkiyatBilesenKontrolReceteSecBilgisiDto> Receteler { get; set; }

    public SevkiyatBilesenKontrolMalzemeEkleSonucDto()
    {
        Receteler = [];
    }
}
