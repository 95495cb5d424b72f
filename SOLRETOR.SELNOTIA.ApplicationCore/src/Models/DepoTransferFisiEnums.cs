/*
 * Transfer slip state and operation; Beklemede and Planlama, both 0, are their defaults.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum DepoTransferFisiDurumu : short
{
    Beklemede,
    Onaylandi
}

public enum DepoTransferFisiIslem : short
{
    Planlama,
    Kontrol
}
