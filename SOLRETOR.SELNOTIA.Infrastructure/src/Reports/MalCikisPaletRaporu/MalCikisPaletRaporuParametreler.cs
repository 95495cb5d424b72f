/*
 * Input for MalCikisPaletRaporuProvider, filled from JSON by LoadParameters: Modul picks the
 * converter that receives this whole object, and Adet sets the number of rows generated.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu;

public class MalCikisPaletRaporuParametreler
{
    public MalCikisPaletRaporuModul Modul { get; set; }
    public int Adet { get; set; }
    public int PaletId { get; set; }
    public MalCikisFisi? MalCikisFisi { get; set; }
    public MalCikisHazirlikFisi? MalCikisHazirlikFisi { get; set; }
    public MalCikisYuklemeFisi? MalCikisYuklemeFisi { get; set; }
}
