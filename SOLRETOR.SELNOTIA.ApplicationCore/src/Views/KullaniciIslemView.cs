/*
 * User operation entry holding the operation type, code, name, group name and a SiraNo value, with
 * all strings starting empty rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class KullaniciIslemView
    {
        public KullaniciIslemTuru Islem { get; set; }
        public string Kod { get; set; }
        public string Ad { get; set; }
        public string Grup { get; set; }
        public int SiraNo { get; set; }

        public KullaniciIslemView()
        {
            Kod = string.Empty;
            Ad = string.Empty;
            Grup = string.Empty;
        }
    }
}
