/*
 * Points at one row of a PaketlemeFisi by SatirIndeks.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class PaketlemeFisiGoruntuleMalzemeSilIstek
{
    public PaketlemeFisi Fis { get; set; }
    public int SatirIndeks { set; get; }
}
