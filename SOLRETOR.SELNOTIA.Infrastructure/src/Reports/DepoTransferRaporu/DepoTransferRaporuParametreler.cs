/*
 * Holds the single identifier passed to this report as its parameter.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.DepoTransferRaporu;

public class DepoTransferRaporuParametreler
{
    public int Id { get; set; }
}
