/*
 * Holds an optional PaketlemeFisi and an optional SatirIndeks, both nullable.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class PaketlemeFisiGoruntuleMalzemeIslemCevap
{
    public PaketlemeFisi? Fis { set; get; }
    public int? SatirIndeks { set; get; }
}
