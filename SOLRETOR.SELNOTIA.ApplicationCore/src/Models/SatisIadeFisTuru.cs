/*
 * Short-backed kinds: StokFisi is 0 and the default, Fatura is 1.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum SatisIadeFisTuru : short
{
    StokFisi = 0,
    Fatura = 1
}
