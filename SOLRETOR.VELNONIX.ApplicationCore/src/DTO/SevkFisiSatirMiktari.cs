/*
 * Pairs one production movement id with the quantity to ship.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class SevkFisiSatirMiktari
    {
        public int UretimHareketId { get; set; }

        public double Sevkedilecek { get; set; }
    }
}
