/*
 * Data row joining recipe fields (id, code, description, ReceteTuru, a bool) with product fields:
 * an ERP id, code, variant code, quantity, unit string and two doubles Carpan1 and Carpan2. The
 * constructor empties every string; numbers start at 0 and the bool false.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretilebilirReceteMamulu
    {
        public UretilebilirReceteMamulu()
        {
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            MamulKodu = string.Empty;
            VaryantKodu = string.Empty;
            Birim = string.Empty;
        }

        public int ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public ReceteTuru ReceteTuru { get; set; }
        public bool UrunAgaciOlustur { get; set; }

        public int MamulERPId { get; set; }
        public string MamulKodu { get; set; }
        public string VaryantKodu { get; set; }
        public double Miktar { get; set; }
        /// <summary>
        /// Stored as given; nothing in this class applies Carpan1 or Carpan2 to Miktar.
        /// </summary>
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public string Birim { get; set; }
    }
}
