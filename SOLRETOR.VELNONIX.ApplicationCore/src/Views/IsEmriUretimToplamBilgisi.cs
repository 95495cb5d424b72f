/*
 * Holds an Id with its Kod and Aciklama and five int counters, Beklemede, Basladi, Durduruldu,
 * Tamamlandi and Park, all starting at zero.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IsEmriUretimToplamBilgisi
    {
        public int Id { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public int Beklemede { get; set; }
        public int Basladi { get; set; }
        public int Durduruldu { get; set; }
        public int Tamamlandi { get; set; }
        public int Park { get; set; }

        public IsEmriUretimToplamBilgisi()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
        }
    }
}
