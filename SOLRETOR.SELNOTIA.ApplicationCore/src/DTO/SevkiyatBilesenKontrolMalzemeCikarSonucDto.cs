/*
 * Result of removing a material in shipment component checking: success, whether a recipe choice
 * is needed, the material and the candidate recipes.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class SevkiyatBilesenKontrolMalzemeCikarSonucDto
    {
        public bool Basarili { get; set; }
        public bool ReceteSecimiGerekli { get; set; }
        public int MalzemeId { get; set; }
        public List<SevkiyatBilesenKontrolReceteDto> Receteler { get; set; }

        public SevkiyatBilesenKontrolMalzemeCikarSonucDto()
        {
            Receteler = [];
        }
    }
}
