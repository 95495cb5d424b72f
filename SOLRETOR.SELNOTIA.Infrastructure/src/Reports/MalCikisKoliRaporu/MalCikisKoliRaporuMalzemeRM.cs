/*
 * Describes one material line inside the box report: item code and descriptions, unit set and unit
 * with two multipliers, quantity, variant, tracking kind, warehouse, and the serial/lot entries
 * that belong to the line.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu
{
    public class MalCikisKoliRaporuMalzemeRM
    {
        public int SiraNo { get; set; }
        public int MalzemeId { get; set; }
        public required string MalzemeKodu { get; set; }
        public required string MalzemeAciklama { get; set; }
        public required string MalzemeAciklama2 { get; set; }
        public required string MalzemeAciklama3 { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        public required string BirimKodu { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public double Miktar { get; set; }
        public bool Varyantli { get; set; }
        public int? VaryantId { get; set; }
        public required string VaryantKodu { get; set; }
        public MalzemeIzlemeTuru IzlemeTuru { get; set; }
        public bool StokYeriTakibi { get; set; }
        public short AmbarNo { get; set; }
        public required string AmbarAdi { get; set; }
        public List<MalCikisKoliRaporuSeriLotRM> SeriLotlar { get; set; }

        /// <summary>
        /// SeriLotlar starts as an empty list, so builders can add entries at once and a line
        /// without serial/lots still gives an empty list rather than null.
        /// </summary>
        public MalCikisKoliRaporuMalzemeRM()
        {
            SeriLotlar = [];
        }
    }
}
