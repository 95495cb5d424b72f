/*
 * Short-backed value kinds 0 to 5, from Yazi at 0 to Secenek.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum StokYeriOzellikTuru : short
{
    Yazi = 0,
    TamSayi = 1,
    VirgulluSayi = 2,
    EvetHayir = 3,
    Tarih = 4,
    Secenek = 5
}
