/*
 * Input for MalKabulBarkodRaporuProvider: the MalKabulFisi, a copy count, a line position and an
 * optional serial/lot position.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalKabulBarkodRaporu;

public class MalKabulBarkodRaporuParametreler
{
    public required MalKabulFisi Fis { get; set; }
    public int Adet { get; set; }
    public int SatirIndeks { get; set; }
    public int? SeriLotIndeks { get; set; }
}
