/*
 * Short-backed states; Beklemede is 0, the default of unset fields.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum MalCikisFisiDurumu : short
{
    Beklemede = 0,
    IrsaliyeIslendi = 1,
    AmbarFisiIslendi = 2
}
