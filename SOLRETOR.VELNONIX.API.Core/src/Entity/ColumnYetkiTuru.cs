/*
 * Int16 enum giving URETIM, MAMUL, SARF and SIPARIS the stored codes 1 to 4.
 */
namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    public enum ColumnYetkiTuru : Int16
    {
        URETIM = 1,
        MAMUL = 2,
        SARF = 3,
        SIPARIS = 4
    }
}
