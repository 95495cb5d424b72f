/*
 * Flat row giving a KalanMiktar for one serial/lot at one stock location, with ERP and SELNOTIA
 * location fields side by side and an IzlemeNumarasi.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class MalzemeSeriLotStokYeriIzlemeNumarasiToplamlari
    {
        public int ERPStokYeriId { get; set; }
        /// <summary>
        /// Nullable while ERPStokYeriId is not, so a row can have an ERP location with no SELNOTIA
        /// one and its code may then be unset.
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }
        public string ERPStokYeriKodu { get; set; }
        public string SELNOTIAStokYeriKodu { get; set; }
        public int SeriLotId { get; set; }
        public string SeriLotKodu { get; set; }
        public short SeriLotTuru { get; set; }
        public int GirisStokFisSatiriId { get; set; }
        public int GirisSeriLotHareketiId { get; set; }
        public double KalanMiktar { get; set; }
        public string IzlemeNumarasi { get; set; }
        public short AmbarNo { get; set; }
    }
}
