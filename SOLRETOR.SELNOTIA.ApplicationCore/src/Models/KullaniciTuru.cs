/*
 * Short-backed KullaniciTuru values; an unset field holds 0, Web.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum KullaniciTuru : short
{
    Web = 0,
    Mobil = 1,
    WebMobil = 2
}
