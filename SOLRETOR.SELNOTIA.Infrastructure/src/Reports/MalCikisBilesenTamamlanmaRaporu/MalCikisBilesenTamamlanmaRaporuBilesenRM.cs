/*
 * One component row of the completion report, set by the provider: Miktar is set against
 * IhtiyacMiktari, and TamamlanmaOrani gives Miktar as a percentage of that need.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisBilesenTamamlanmaRaporu
{
    public class MalCikisBilesenTamamlanmaRaporuBilesenRM
    {
        public int BilesenId { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; } = string.Empty;
        public string MalzemeAciklamasi { get; set; } = string.Empty;
        public string Birim { get; set; } = string.Empty;
        public double Miktar { get; set; }
        public double BilesenMiktari { get; set; }
        public double IhtiyacMiktari { get; set; }
        public double TamamlanmaOrani { get; set; }
    }
}
