/*
 * Carries Ad, Aciklama and the Yonetici flag; the constructor starts both strings empty, so
 * neither is null by default.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
    public class RolEkleDuzenleIstek
    {
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public bool Yonetici { get; set; }

        public RolEkleDuzenleIstek()
        {
            Ad = string.Empty;
            Aciklama = string.Empty;
        }
    }
}
