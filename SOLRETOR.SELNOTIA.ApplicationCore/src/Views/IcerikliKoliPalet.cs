/*
 * Summary row for a box or pallet that has contents: its id, number, optional account, the count
 * of materials and the summed base-unit quantity.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class IcerikliKoliPalet
    {
        public int Id { get; set; }
        public string Numara { get; set; }
        public int? CariId { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }

        public int MalzemeSayisi { get; set; }

        /// <summary>
        /// Malzemelerin ana birim miktarlarinin toplami.
        /// </summary>
        public double AnaBirimMiktari { get; set; }

        /// <summary>
        /// String fields start empty rather than null; CariId stays null when no account is set.
        /// </summary>
        public IcerikliKoliPalet()
        {
            Numara = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
        }
    }
}
