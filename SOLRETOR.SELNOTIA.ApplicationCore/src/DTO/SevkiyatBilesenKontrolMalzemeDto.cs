/*
 * One material line of a component check recipe, with unit Id and name, the planned quantity and
 * the achieved quantity.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class SevkiyatBilesenKontrolMalzemeDto
    {
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        public double GerceklesenMiktar { get; set; }

        public SevkiyatBilesenKontrolMalzemeDto()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Birim = string.Empty;
        }
    }
}
