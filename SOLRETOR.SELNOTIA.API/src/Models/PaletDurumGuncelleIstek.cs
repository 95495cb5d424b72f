/*
 * Carries a single Kapali flag, which is false unless it is sent.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
    public class PaletDurumGuncelleIstek
    {
        public bool Kapali { set; get; }
    }
}
