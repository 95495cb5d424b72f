/*
 * Pairs a production consumption row id with a quantity to add.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class RevizeSarfDagitimMiktari
    {
        public int UretimSarfId { get; set; }
        public double EklenecekMiktar { get; set; }
    }
}
