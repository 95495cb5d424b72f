/*
 * Level a property applies to: module 0, product 1, operation 2.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzellikTurModul : short
    {
        Modul = 0,
        Mamul = 1,
        Operasyon = 2
    }
}
