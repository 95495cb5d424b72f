/*
 * Holds one field-level difference for a revision record: which sub-record it belongs to, the
 * field's code, name and type label, the old and new values as text, and the kind of change.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils {
    /// <summary>Revizyon kaydında tek bir alanın eski ve yeni değerini taşır.</summary>
    public class AlanFarki {
        public string AltKayitTuru { get; set; } = string.Empty;
        public int? AltKayitId { get; set; }
        public string AlanKodu { get; set; } = string.Empty;
        public string AlanAdi { get; set; } = string.Empty;
        public string VeriTuru { get; set; } = string.Empty;
        public string EskiDeger { get; set; } = string.Empty;
        public string YeniDeger { get; set; } = string.Empty;
        public RevizyonDetayIslemTuru DetayIslemTuru { get; set; }

        /// <summary>
        /// Renders as "name: old → new", using the already formatted and, for hidden fields, masked
        /// texts.
        /// </summary>
        public override string ToString() => string.Format("{0}: {1} → {2}", AlanAdi, EskiDeger, YeniDeger);
    }
}
