/*
 * Short-backed states 0 to 2; Aktif is 0 and so the default.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum SayimEmriDurum : short
{
    Aktif = 0,
    Tamamlandi = 1,
    Iptal = 2
}
