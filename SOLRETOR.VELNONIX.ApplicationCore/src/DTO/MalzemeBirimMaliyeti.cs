/*
 * Carries a unit cost with its DovizTuru and a list of strings in Islemler.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class MalzemeBirimMaliyeti
    {
        public double Maliyet { get; set; }
        public DovizTuru DovizTuru { get; set; }
        public List<string> Islemler { get; set; }

        /// <summary>
        /// Defaults start at zero cost in YerelParaBirimi and keep Islemler non-null, so entries
        /// can be added without a null check.
        /// </summary>
        public MalzemeBirimMaliyeti()
        {
            Maliyet = 0;
            DovizTuru = DovizTuru.YerelParaBirimi;
            Islemler = new List<string>();
        }
    }
}
