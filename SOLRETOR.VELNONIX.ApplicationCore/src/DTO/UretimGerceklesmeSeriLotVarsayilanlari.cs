/*
 * Supplies Adet and IcerikMiktari, which the constructor sets to 1 instead of the numeric default
 * 0.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimGerceklesmeSeriLotVarsayilanlari
    {
        public int Adet { get; set; }
        public double IcerikMiktari { get; set; }

        public UretimGerceklesmeSeriLotVarsayilanlari()
        {
            Adet = 1;
            IcerikMiktari = 1;
        }
    }
}
