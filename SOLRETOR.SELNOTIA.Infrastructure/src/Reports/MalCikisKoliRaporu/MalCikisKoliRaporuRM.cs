/*
 * Shapes the top-level box report record: box identity and state, totals, module and display name,
 * ERP database with firm and period numbers, a nullable id for each of the three fiş kinds, and
 * the lists of fiş headers and materials.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu
{
    public class MalCikisKoliRaporuRM
    {
        public int KoliId { get; set; }
        public required string KoliNumarasi { get; set; }
        public bool Kapandi { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
        public double ToplamMiktar { get; set; }
        public int ToplamMalzemeSayisi { get; set; }
        public MalCikisKoliRaporuModul Modul { get; set; }
        public required string ModulAdi { get; set; }
        public required string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public int? MalCikisFisiId { get; set; }
        public int? MalCikisHazirlikFisiId { get; set; }
        public int? MalCikisYuklemeFisiId { get; set; }
        public List<MalCikisKoliRaporuFisRM> Fisler { get; set; }
        public List<MalCikisKoliRaporuMalzemeRM> Malzemeler { get; set; }

        /// <summary>
        /// Both lists start empty so converters can add to them directly.
        /// </summary>
        public MalCikisKoliRaporuRM()
        {
            Fisler = [];
            Malzemeler = [];
        }
    }
}
