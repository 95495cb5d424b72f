/*
 * Row type held in MalzemeMiktarlari.MalzemeToplamMiktarlari; it shares location, serial/lot,
 * IzlemeNumarasi and KalanMiktar fields with MalzemeSeriLotStokYeriIzlemeNumarasiToplamlari, adds
 * Seviye, Id, BolumId and AmbarAdi, and lacks the Giris ids.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class MalzemeToplamMiktarlari
    {
        public short Seviye { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Nullable, like SELNOTIAStokYeriId below, so readers must handle rows where either is
        /// unset.
        /// </summary>
        public int? BolumId { get; set; }
        public short AmbarNo { get; set; }
        public string AmbarAdi { get; set; }
        public int ERPStokYeriId { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }
        public string ERPStokYeriKodu { get; set; }
        public string SELNOTIAStokYeriKodu { get; set; }
        public int SeriLotId { get; set; }
        public short SeriLotTuru { get; set; }
        public string SeriLotKodu { get; set; }
        public string IzlemeNumarasi { get; set; }
        public double KalanMiktar { get; set; }
    }
}
