/*
 * Every member is nullable, so any of PaketlemeFisi, SatirIndeks, Koli, Palet and SELNOTIAStokYeri
 * may be left unset.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class PaketlemeFisiGoruntuleBarkodEkleCevap
{
    public PaketlemeFisi? Fis { set; get; }
    public int? SatirIndeks { set; get; }
    public Koli? Koli { set; get; }
    public Palet? Palet { set; get; }
    public StokYeri? SELNOTIAStokYeri { get; set; }
}
