/*
 * Holds a material id, a unit id and a double quantity.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models
{
    public class DetayMalzemeEkleDto
    {

        public int MalzemeId { get; set; }
        public int BirimId { get; set; }
        public Double Miktar { get; set; }

    }
}
