/*
 * Holds one component type choice with its component code, name, barcode, label design, size,
 * unit, position and stock data, and exposes the type as an integer through TipId.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class MamulBilesenTipiViewModel
    {
        public MamulBilesenTipi Tip { get; set; }
        
        /// <summary>
        /// Computed from Tip on each read, so it always matches Tip and changes only when Tip does;
        /// a Tip with no named member still yields its raw number.
        /// </summary>
        public int TipId => (int)Tip;
        
        public string TipAdi { get; set; }
        
        public string BilesenKodu { get; set; }
        
        public string BilesenAdi { get; set; }
        
        public string Barkod { get; set; }

        public BarkodTuru? BarkodTuru { get; set; }

        public EtiketTasarimTuru? EtiketTasarimTuru { get; set; }

        public int? EtiketTasarimId { get; set; }
        
        public int? MamulBilesenId { get; set; }
        
        public double? En { get; set; }
        
        public double? Boy { get; set; }
       
        public string Birim { get; set; }
        
        public string PozNo { get; set; }
        
        public int? StokId { get; set; }
       
        public string StokKodu { get; set; }
      
        public string StokAdi { get; set; }

        /// <summary>
        /// Strings start empty; the nullable ids, sizes, barcode type and label design stay null.
        /// </summary>
        public MamulBilesenTipiViewModel()
        {
            TipAdi = string.Empty;
            BilesenKodu = string.Empty;
            BilesenAdi = string.Empty;
            Barkod = string.Empty;
            Birim = string.Empty;
            PozNo = string.Empty;
            StokKodu = string.Empty;
            StokAdi = string.Empty;
        }
    }
}
