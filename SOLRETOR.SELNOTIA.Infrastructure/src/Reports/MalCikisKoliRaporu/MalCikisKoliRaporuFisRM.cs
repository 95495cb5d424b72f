/*
 * Holds one fiş header for the box report as a flat record: document numbers and date, shipment
 * plan and address, customer, driver and vehicle, warehouse and workplace, money totals and
 * currency. Every text field is required, so an object initializer must set each of them, while
 * the ids and amounts may be left at their defaults.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu
{
    public class MalCikisKoliRaporuFisRM
    {
        public int FisId { get; set; }
        public required string FisNo { get; set; }
        public DateTime FisTarihi { get; set; }
        public required string BelgeNo { get; set; }
        public required string Aciklama { get; set; }
        public required string SevkiyatPlaniKodu { get; set; }
        public required string SevkiyatAdresiKod { get; set; }
        public required string SevkiyatAdresiAciklama { get; set; }
        /// <summary>
        /// Nullable, so a fiş with no customer id can still be shown, yet CariKod and CariUnvan
        /// must still be given a string.
        /// </summary>
        public int? CariId { get; set; }
        public required string CariKod { get; set; }
        public required string CariUnvan { get; set; }
        public required string SurucuAdSoyad { get; set; }
        public required string Plaka { get; set; }
        public required string DorseNo { get; set; }
        public required string TasiyiciKodu { get; set; }
        public short AmbarNo { get; set; }
        public required string AmbarAdi { get; set; }
        public short IsyeriNo { get; set; }
        public required string IsyeriAdi { get; set; }
        public double BrutTutar { get; set; }
        public double ToplamIndirim { get; set; }
        public double ToplamKdv { get; set; }
        public double NetTutar { get; set; }
        public ApplicationCore.Models.DovizTuru DovizTuru { get; set; }
        public double DovizKuru { get; set; }
        public bool KdvDahil { get; set; }
    }
}
