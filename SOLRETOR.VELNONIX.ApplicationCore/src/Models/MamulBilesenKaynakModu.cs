/*
 * Picks recipe or production as the component source; Recete is 0, Uretim is 1.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MamulBilesenKaynakModu
    {
        Recete,
        Uretim
    }
}
