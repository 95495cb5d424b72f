/*
 * Data holder with no behavior that nests the other record types of this namespace: Toplamlar,
 * Gruplar, Ambarlar and StokYerleri each hold child records for one item. The constructor starts
 * all four as empty lists so builders can append without null checks.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu
{
    public class SevkiyatPlaniMalzemeRaporuMalzemeRM
    {
        public SevkiyatPlaniMalzemeRaporuMalzemeRM()
        {
            Toplamlar = new List<SevkiyatPlaniMalzemeRaporuToplamRM>();
            Gruplar = new List<SevkiyatPlaniMalzemeRaporuGrupRM>();
            Ambarlar = new List<SevkiyatPlaniMalzemeRaporuAmbarRM>();
            StokYerleri = new List<SevkiyatPlaniMalzemeRaporuStokYeriRM>();
        }

        public int MalzemeId { get; set; }
        public required string MalzemeKodu { get; set; }
        public required string MalzemeAciklama { get; set; }
        public required string MalzemeAciklama2 { get; set; }
        public required string MalzemeAciklama3 { get; set; }
        public required string BarkodNumarasi { get; set; }
        public required string Birim1 { get; set; }
        public double ToplamPlanlamaMiktariBirim1 { get; set; }
        public required string Birim2 { get; set; }
        /// <summary>
        /// Birim2Carpan1 and Birim2Carpan2 are plain doubles with no conversion logic here; any
        /// relation to the two planning totals is worked out by the code that fills them.
        /// </summary>
        public double Birim2Carpan1 { get; set; }
        public double Birim2Carpan2 { get; set; }
        public double ToplamPlanlamaMiktariBirim2 { get; set; }
        public required string TedarikBilgisi { get; set; }

        public List<SevkiyatPlaniMalzemeRaporuToplamRM> Toplamlar { get; set; }
        public List<SevkiyatPlaniMalzemeRaporuGrupRM> Gruplar { get; set; }
        public List<SevkiyatPlaniMalzemeRaporuAmbarRM> Ambarlar { get; set; }
        public List<SevkiyatPlaniMalzemeRaporuStokYeriRM> StokYerleri { get; set; }
    }
}
