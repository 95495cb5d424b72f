/*
 * Short-backed values 0 to 2, with Paketleme at 0 before Giris.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum MalzemeIzlemeHareketiTuru : short
{
    Paketleme = 0,
    Giris = 1,
    Cikis = 2,
}
