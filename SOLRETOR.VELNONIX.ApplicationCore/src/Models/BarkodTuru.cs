/*
 * Barcode format choice, short-backed: EAN-8 as 0 and EAN-13 as 1.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum BarkodTuru : short
    {
        EAN8=0,
        EAN13=1,

    }
}
