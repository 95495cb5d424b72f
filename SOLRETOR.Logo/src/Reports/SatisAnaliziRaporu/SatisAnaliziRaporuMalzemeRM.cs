/*
 * A per-material result row. It holds a group code, material code, three description texts, a
 * unit, and overall quantity, return quantity, turnover and return amount. The same four doubles
 * then repeat for each of twelve month-named groups, Ocak through Aralik. That makes 48 monthly
 * properties, laid out in four-property blocks that all follow one naming pattern.
 */
namespace SOLRETOR.Logo.Reports.SatisAnaliziRaporu {
    public class SatisAnaliziRaporuMalzemeRM {
        public string GrupKodu { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string MalzemeAciklamasi2 { get; set; }
        public string MalzemeAciklamasi3 { get; set; }
        /// <summary>
        /// The unit is carried both as a numeric id and as display text, so a row can be matched by
        /// id and shown by name.
        /// </summary>
        public int BirimId { get; set; }
        public string Birim { get; set; }
        /// <summary>
        /// These four totals sit alongside the monthly blocks below; nothing in this class ties the
        /// totals to the sum of the months, so whoever fills the row must keep them consistent.
        /// </summary>
        public double Miktar { get; set; }
        public double IadeMiktari { get; set; }
        public double Ciro { get; set; }
        public double IadeTutari { get; set; }
        /// <summary>
        /// Each month repeats the Miktar, IadeMiktari, Ciro and IadeTutari suffixes in that order,
        /// so code that builds property names from a month prefix can rely on the pattern.
        /// </summary>
        public double OcakMiktar { get; set; }
        public double OcakIadeMiktari { get; set; }
        public double OcakCiro { get; set; }
        public double OcakIadeTutari { get; set; }
        public double SubatMiktar { get; set; }
        public double SubatIadeMiktari { get; set; }
        public double SubatCiro { get; set; }
        public double SubatIadeTutari { get; set; }
        public double MartMiktar { get; set; }
        public double MartIadeMiktari { get; set; }
        public double MartCiro { get; set; }
        public double MartIadeTutari { get; set; }
        public double NisanMiktar { get; set; }
        public double NisanIadeMiktari { get; set; }
        public double NisanCiro { get; set; }
        public double NisanIadeTutari { get; set; }
        public double MayisMiktar { get; set; }
        public double MayisIadeMiktari { get; set; }
        public double MayisCiro { get; set; }
        public double MayisIadeTutari { get; set; }
        public double HaziranMiktar { get; set; }
        public double HaziranIadeMiktari { get; set; }
        public double HaziranCiro { get; set; }
        public double HaziranIadeTutari { get; set; }
        public double TemmuzMiktar { get; set; }
        public double TemmuzIadeMiktari { get; set; }
        public double TemmuzCiro { get; set; }
        public double TemmuzIadeTutari { get; set; }
        public double AgustosMiktar { get; set; }
        public double AgustosIadeMiktari { get; set; }
        public double AgustosCiro { get; set; }
        public double AgustosIadeTutari { get; set; }
        public double EylulMiktar { get; set; }
        public double EylulIadeMiktari { get; set; }
        public double EylulCiro { get; set; }
        public double EylulIadeTutari { get; set; }
        public double EkimMiktar { get; set; }
        public double EkimIadeMiktari { get; set; }
        public double EkimCiro { get; set; }
        public double EkimIadeTutari { get; set; }
        public double KasimMiktar { get; set; }
        public double KasimIadeMiktari { get; set; }
        public double KasimCiro { get; set; }
        public double KasimIadeTutari { get; set; }
        public double AralikMiktar { get; set; }
        public double AralikIadeMiktari { get; set; }
        public double AralikCiro { get; set; }
        public double AralikIadeTutari { get; set; }

        /// <summary>
        /// All string properties start as empty strings so a freshly built row never exposes null
        /// text; every numeric field keeps its default of 0 until filled.
        /// </summary>
        public SatisAnaliziRaporuMalzemeRM() {
            GrupKodu = string.Empty;
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            MalzemeAciklamasi2 = string.Empty;
            MalzemeAciklamasi3 = string.Empty;
            Birim = string.Empty;
        }
    }
}
