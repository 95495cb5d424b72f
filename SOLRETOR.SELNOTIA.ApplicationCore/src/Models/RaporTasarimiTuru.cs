/*
 * Int-backed values with explicit numbers out of declaration order, e.g. MalKabulBarkod is 11 and
 * MalCikisBilesen 200, so moving a member keeps its number.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum RaporTasarimiTuru
{
    DepoTransfer = 0,
    MalKabul = 1,
    MalKabulBarkod = 11,
    MalCikis = 2,
    MalCikisBilesen = 200,
    SevkiyatPlaniMalzeme = 3,
    SevkiyatPlaniCari = 4,
    SevkiyatPlaniSiparis = 5,
    SatinAlmaIade = 6,
    SatisIade = 7,
    MalzemeStokYeriRaporu = 8,
    StokYeri = 10,
    MalzemeBilesen = 12,
    StokYonetim = 13,
    KoliPalet = 14,
    Malzeme = 15,
    MalCikisKoli = 16,
    MalCikisPalet = 17
}
