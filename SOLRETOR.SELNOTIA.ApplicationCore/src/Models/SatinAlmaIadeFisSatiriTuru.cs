/*
 * Short-backed line kinds: Malzeme 0, Promosyon 1, Indirim 2.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum SatinAlmaIadeFisSatiriTuru : short
{
    Malzeme = 0,
    Promosyon = 1,
    Indirim = 2,
}
