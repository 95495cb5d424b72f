/*
 * Modules a property belongs to, numbered 0 to 3 by position.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzellikModul : short
    {
        Uretim,
        Recete,
        SOLRETORSiparis,
        Teklif,
    }
}
