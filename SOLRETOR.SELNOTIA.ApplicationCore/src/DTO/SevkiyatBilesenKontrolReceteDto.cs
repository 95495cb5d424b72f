/*
 * One recipe for component checking, with code, description and two material lists, Mamuller and
 * Sarflar, both starting empty; the recipe choice requests and check results reuse it.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class SevkiyatBilesenKontrolReceteDto
    {
        public int Id { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public List<SevkiyatBilesenKontrolMalzemeDto> Mamuller { get; set; }
        public List<SevkiyatBilesenKontrolMalzemeDto> Sarflar { get; set; }

        public SevkiyatBilesenKontrolReceteDto()
        {
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            Mamuller = [];
            Sarflar = [];
        }
    }
}
