/*
 * Holds an optional MalKabulFisi and an optional SatirIndeks, either of which may be null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleSatirIslemCevap
{
    public MalKabulFisi? Fis { get; set; }
    public int? SatirIndeks { get; set; }
}
