/*
 * Short-backed values 0 to 3; IzlemeYapilmiyor at 0 is the default.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum MalzemeIzlemeTuru : short
{
    IzlemeYapilmiyor = 0,
    LotNumarasi = 1,
    SeriNumarasi = 2,
    SeriGrubu = 3
}
