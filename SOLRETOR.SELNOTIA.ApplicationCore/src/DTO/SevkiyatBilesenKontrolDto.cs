/*
 * Holds the recipes used in shipment component checking; the list starts empty.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class SevkiyatBilesenKontrolDto
    {
        public List<SevkiyatBilesenKontrolReceteDto> Receteler { get; set; }

        public SevkiyatBilesenKontrolDto()
        {
            Receteler = [];
        }
    }
}
