/*
 * Exception carrying an optional CariId and the lists of open Koli and Palet records that were
 * found, so a handler can show them or choose among them.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore
{
    public class MultipleOpenPackagesFoundException : InvalidOperationException
    {
        public int? CariId { get; set; }
        public List<Koli> AcikKoliler { get; set; }
        public List<Palet> AcikPaletler { get; set; }

        public MultipleOpenPackagesFoundException(string message, int? cariId, List<Koli> acikKoliler = null, List<Palet> acikPaletler = null) : base(message)
        {
            CariId = cariId;
            // Null lists are replaced with empty ones, so right after construction AcikKoliler and
            // AcikPaletler can be enumerated without null checks.
            AcikKoliler = acikKoliler ?? new List<Koli>();
            AcikPaletler = acikPaletler ?? new List<Palet>();
        }   
        
        public MultipleOpenPackagesFoundException(string message, int? cariId, List<Koli> acikKoliler, List<Palet> acikPaletler, Exception innerException) : base(message, innerException)
        {
            CariId = cariId;
            AcikKoliler = acikKoliler ?? new List<Koli>();
            AcikPaletler = acikPaletler ?? new List<Palet>();
        }
    }
}
