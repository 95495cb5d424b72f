/*
 * Targets one row of a SatisIadeFisi by SatirIndeks and carries a new value typed by TDeger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatisIadeFisiGoruntuleSatirDegistirIstek<TDeger>
{
    public SatisIadeFisi Fis { get; set; }
    public int SatirIndeks { get; set; }
    public TDeger Deger { get; set; }
}
