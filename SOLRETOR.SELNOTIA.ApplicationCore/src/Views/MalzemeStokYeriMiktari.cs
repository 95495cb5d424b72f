/*
 * Quantity of one material at one stock location in a given warehouse (AmbarNo), with a SiraNo
 * value; StokYeriKodu starts empty rather than null.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class MalzemeStokYeriMiktari
    {
        public int MalzemeId { get; set; }

        public int StokYeriId { get; set; }

        public string StokYeriKodu { get; set; }

        public short AmbarNo { get; set; }

        public int SiraNo { get; set; }

        public double Miktar { get; set; }

        public MalzemeStokYeriMiktari()
        {
            StokYeriKodu = string.Empty;
        }
    }
}
