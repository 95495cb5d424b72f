/*
 * Holds Id, Ad, Aciklama, Yonetici and the KullaniciSayisi and YetkiSayisi counts; the constructor
 * starts both strings empty.
 */
namespace SOLRETOR.SELNOTIA.API.Models{
    public class RolView{

        public int Id { set; get; }
        public string Ad { set; get; }
        public string Aciklama { set; get; }
        public bool Yonetici { get; set; }
        public int KullaniciSayisi { get; set; }
        public int YetkiSayisi { get; set; }

        public RolView(){
            Ad = string.Empty;
            Aciklama = string.Empty;
        }
    }
}
