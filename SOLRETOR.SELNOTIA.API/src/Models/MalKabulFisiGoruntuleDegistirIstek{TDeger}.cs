/*
 * Pairs a MalKabulFisi with one new value whose type is chosen by TDeger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleDegistirIstek<TDeger>
{
    public MalKabulFisi Fis { get; set; }
    public TDeger Deger { get; set; }
}
