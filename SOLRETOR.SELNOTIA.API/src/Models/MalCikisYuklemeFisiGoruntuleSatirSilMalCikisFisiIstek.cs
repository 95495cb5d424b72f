/*
 * Names a MalCikisYuklemeFisi and one row position within it, SatirIndeksi.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class MalCikisYuklemeFisiGoruntuleSatirSilMalCikisFisiIstek
    {
        public MalCikisYuklemeFisi Fis { get; set; }
        public int SatirIndeksi { get; set; }
    }
}
