/*
 * Pairs a SatinAlmaIadeFisi with one new value whose type is chosen by TDeger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatinAlmaIadeFisiGoruntuleDegistirIstek<TDeger>
{
    public SatinAlmaIadeFisi Fis { get; set; }
    public TDeger Deger { get; set; }
}
