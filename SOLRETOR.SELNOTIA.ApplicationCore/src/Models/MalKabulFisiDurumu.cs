/*
 * Short-backed states; Beklemede is 0, what an unset field holds.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum MalKabulFisiDurumu : short
{
    Beklemede = 0,
    IrsaliyeIslendi = 1,
}
