/*
 * Describes one serial or lot entry under a material line of the box report: code and kind,
 * quantity, ERP and SELNOTIA stock locations, exit tracking number, expiry date, and ids linking
 * back to the entry stock line, the serial/lot movement and the exit fiş line.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu
{
    public class MalCikisKoliRaporuSeriLotRM
    {
        public int SeriLotId { get; set; }
        public required string SeriLotKodu { get; set; }
        public short SeriLotTuru { get; set; }
        public double Miktar { get; set; }
        public int ERPStokYeriId { get; set; }
        public required string ERPStokYeriKodu { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }
        /// <summary>
        /// A required string even though SELNOTIAStokYeriId can be null.
        /// </summary>
        public required string SELNOTIAStokYeriKodu { get; set; }
        public required string CikisIzlemeNumarasi { get; set; }
        public DateTime? SonKullanmaTarihi { get; set; }
        public int? GirisStokFisSatiriId { get; set; }
        public int? GirisSeriLotHareketiId { get; set; }
        public int? MalCikisFisSatiriId { get; set; }
    }
}
