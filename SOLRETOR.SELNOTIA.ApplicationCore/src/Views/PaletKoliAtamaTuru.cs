/*
 * Int-backed choice between Koli at 0 and Palet at 1.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

public enum PaletKoliAtamaTuru : int
{
    Koli = 0,
    Palet = 1
}
