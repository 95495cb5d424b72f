/*
 * Groups user operation views under one group name; both fields start non-null, with the list
 * empty.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class KullaniciIslemGrubuView
    {
        public string Grup { get; set; }
        public List<KullaniciIslemView> Islemler { get; set; }

        public KullaniciIslemGrubuView()
        {
            Grup = string.Empty;
            Islemler = new List<KullaniciIslemView>();
        }
    }
}
