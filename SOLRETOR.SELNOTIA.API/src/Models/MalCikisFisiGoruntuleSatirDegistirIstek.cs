/*
 * Generic request that pairs a MalCikisFisi and a SatirIndeks with a Deger of type TDeger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleSatirDegistirIstek<TDeger>
{
    public MalCikisFisi Fis { get; set; }

    public int SatirIndeks { get; set; }

    public TDeger Deger { get; set; }
}
