/*
 * Pairs a SatisIadeFisi with one new value whose type is chosen by TDeger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatisIadeFisiGoruntuleDegistirIstek<TDeger>
{
    public SatisIadeFisi Fis { get; set; }

    public TDeger Deger { get; set; }
}
