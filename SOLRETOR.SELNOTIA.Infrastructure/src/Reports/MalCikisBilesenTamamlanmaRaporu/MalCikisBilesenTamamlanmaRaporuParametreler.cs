/*
 * Parameters for the component completion report; Id must be above zero.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisBilesenTamamlanmaRaporu
{
    public class MalCikisBilesenTamamlanmaRaporuParametreler
    {
        public MalCikisBilesenTamamlanmaRaporuParametreler()
        {
		}

        public int Id { get; set; }
    }
}
