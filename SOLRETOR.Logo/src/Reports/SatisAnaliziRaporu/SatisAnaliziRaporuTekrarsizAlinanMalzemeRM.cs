/*
 * Identifies one material by id, code and up to three description texts, as an entry of
 * SatisAnaliziRaporuRM.TekrarsizAlinanMalzemeler.
 */
namespace SOLRETOR.Logo.Reports.SatisAnaliziRaporu
{
    public class SatisAnaliziRaporuTekrarsizAlinanMalzemeRM
    {
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string MalzemeAciklamasi2 { get; set; }
        public string MalzemeAciklamasi3 { get; set; }
    }
}
