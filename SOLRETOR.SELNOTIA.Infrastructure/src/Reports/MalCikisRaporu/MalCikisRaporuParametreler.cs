/*
 * Parameters for MalCikisRaporuProvider; an Id of zero or below makes report generation throw.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisRaporu
{
    public class MalCikisRaporuParametreler
    {
        public MalCikisRaporuParametreler()
        {
		}

        public int Id { get; set; }
    }
}
