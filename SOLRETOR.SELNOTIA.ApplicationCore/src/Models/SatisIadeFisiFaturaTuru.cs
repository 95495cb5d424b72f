/*
 * Short-backed values 0 to 3; Yok at 0 is the default.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum SatisIadeFisiFaturaTuru : short
{
    Yok = 0,
    KagitFatura = 1,
    EFatura = 2,
    EArsivFatura = 3
}
