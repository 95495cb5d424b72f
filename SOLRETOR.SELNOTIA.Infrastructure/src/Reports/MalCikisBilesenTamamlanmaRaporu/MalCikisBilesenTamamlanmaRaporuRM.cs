/*
 * One row of the component completion report per document line, carrying the line's quantities,
 * its component rows and three summary flags that the provider sets after all components are
 * added.
 */
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisBilesenTamamlanmaRaporu
{
    public class MalCikisBilesenTamamlanmaRaporuRM
    {
        public int SatirId { get; set; }
        public short SiraNo { get; set; }
        public string MalzemeKodu { get; set; } = string.Empty;
        public string MalzemeAciklamasi { get; set; } = string.Empty;
        public string Birim { get; set; } = string.Empty;
        public double SatirMiktari { get; set; }
        public double PlanlamaMiktari { get; set; }

        /// <summary>
        /// Starts empty so the provider can append components directly.
        /// </summary>
        public List<MalCikisBilesenTamamlanmaRaporuBilesenRM> Bilesenler { get; set; } = new List<MalCikisBilesenTamamlanmaRaporuBilesenRM>();

        public bool Tamamlandi { get; set; }
        public bool FazlaBilesenVar { get; set; }
        public bool EksikBilesenVar { get; set; }
    }
}
