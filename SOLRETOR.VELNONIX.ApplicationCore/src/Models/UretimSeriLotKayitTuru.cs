/*
 * Whether a serial/lot record belongs to a product, consumption or scrap line, numbered 1–3.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimSeriLotKayitTuru : short
    {
        Mamul = 1,
        Sarf = 2,
        Fire = 3
    }
}
