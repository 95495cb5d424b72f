/*
 * Two classes share this name and differ only by generic arity: one holds just a MalCikisFisi, and
 * the generic one adds a Deger of type TDeger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleDegistirIstek
{
    public MalCikisFisi Fis { get; set; }
}

public class MalCikisFisiGoruntuleDegistirIstek<TDeger>
{
    public MalCikisFisi Fis { get; set; }

    public TDeger Deger { get; set; }
}
