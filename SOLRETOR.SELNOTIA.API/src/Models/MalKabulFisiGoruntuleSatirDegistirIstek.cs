/*
 * Targets one row of a MalKabulFisi by SatirIndeks and carries a new value typed by TDeger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleSatirDegistirIstek<TDeger>
{
    public MalKabulFisi Fis { get; set; }
    public int SatirIndeks { get; set; }
    public TDeger Deger { get; set; }
}
