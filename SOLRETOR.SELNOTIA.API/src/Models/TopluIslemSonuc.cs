/*
 * Carries record, success and failure counts plus messages summarising one batch run.
 */
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class TopluIslemSonuc
    {
        public int KayitAdedi { get; set; }
        public int BasariliAdet { get; set; }
        public int BasarisizAdet { get; set; }
        /// <summary>
        /// Derived rather than stored, so it turns true once a single failure is counted, e.g. one
        /// of fifty.
        /// </summary>
        public bool Hata => BasarisizAdet > 0;
        public List<string> Mesajlar { get; set; } = new List<string>();
    }
}
