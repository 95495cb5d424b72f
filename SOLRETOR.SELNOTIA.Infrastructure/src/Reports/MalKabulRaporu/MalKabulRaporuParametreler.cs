/*
 * MalKabulRaporuProvider input: Id of the MalKabulFisi to report.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalKabulRaporu;

public class MalKabulRaporuParametreler
{
    public int Id { get; set; }
}
