/*
 * Groups a RolId, RolAdi and Yonetici flag with a list of RolYetkiView entries; the constructor
 * sets RolAdi to empty and Yetkiler to an empty list.
 */
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class RolYetkileriSonuc
    {
        public RolYetkileriSonuc()
        {
            RolAdi = string.Empty;
            Yetkiler = new List<RolYetkiView>();
        }

        public int RolId { get; set; }
        public string RolAdi { get; set; }
        public bool Yonetici { get; set; }
        public List<RolYetkiView> Yetkiler { get; set; }
    }
}
