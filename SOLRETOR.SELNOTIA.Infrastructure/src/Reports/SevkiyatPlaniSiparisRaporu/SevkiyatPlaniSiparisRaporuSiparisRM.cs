/*
 * Data holder with no behavior for one record: SiparisNo and the other key values sit above
 * Toplamlar and Gruplar child lists, which the constructor starts empty so builders can append at
 * once.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu
{
    public class SevkiyatPlaniSiparisRaporuSiparisRM
    {
        public SevkiyatPlaniSiparisRaporuSiparisRM()
        {
            Toplamlar = new List<SevkiyatPlaniSiparisRaporuToplamRM>();
            Gruplar = new List<SevkiyatPlaniSiparisRaporuGrupRM>();
        }

        public required string SiparisNo { get; set; }
        public required string CariKod { get; set; }
        public required string CariUnvan { get; set; }
        public int SiparisERPId { get; set; }

        public List<SevkiyatPlaniSiparisRaporuToplamRM> Toplamlar { get; set; }
        public List<SevkiyatPlaniSiparisRaporuGrupRM> Gruplar { get; set; }
    }
}
