using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// Codes of the materials and expenses of a production, recipe or quote that changed in the ERP
    /// or in the expense cards since they were entered, grouped by kind of change.
    /// </summary>
    public class MalzemeMasrafUyari
    {
        public List<string> ErpMalzemeSilinen { get; } = new List<string>();
        public List<string> ErpMalzemeKullanimDisi { get; } = new List<string>();
        public List<string> ErpMalzemeKoduDegisen { get; } = new List<string>();
        public List<string> ErpMalzemeBirimSetiDegisen { get; } = new List<string>();
        public List<string> ErpMalzemeIzlemeYontemiDegisen { get; } = new List<string>();
        public List<string> ErpMalzemeVaryantKoduGirilmeyen { get; } = new List<string>();
        public List<string> MasrafSilinen { get; } = new List<string>();
        public List<string> MasrafKullanimDisi { get; } = new List<string>();
        public List<string> MasrafKoduDegisen { get; } = new List<string>();
        public List<string> MasrafBirimDegisen { get; } = new List<string>();

        /// <summary>
        /// True when any group holds a code.
        /// </summary>
        public bool MalzemeYadaMasrafDegismis =>
            ErpMalzemeSilinen.Count > 0 || ErpMalzemeKullanimDisi.Count > 0 || ErpMalzemeKoduDegisen.Count > 0 ||
            ErpMalzemeBirimSetiDegisen.Count > 0 || ErpMalzemeIzlemeYontemiDegisen.Count > 0 ||
            ErpMalzemeVaryantKoduGirilmeyen.Count > 0 || MasrafSilinen.Count > 0 || MasrafKullanimDisi.Count > 0 ||
            MasrafKoduDegisen.Count > 0 || MasrafBirimDegisen.Count > 0;
    }
}
