/*
 * Request that pairs a MalCikisYuklemeFisi with a MalCikisYuklemeFisiDurumu value held in Deger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisYuklemeFisiGoruntuleDegistirDurumIstek
{
    public MalCikisYuklemeFisi Fis { get; set; }

    public MalCikisYuklemeFisiDurumu Deger { get; set; }
}
