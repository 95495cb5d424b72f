/*
 * Holds two flags, a double and a list of IsEmriRevizeMiktariSarfaAktar rows; only the list is set
 * in the constructor, so Satirlar is empty rather than null while the flags start false and
 * KabulMiktari at 0.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class RevizeSarfDagitimi
    {
        public bool Gerekli { get; set; }
        public bool TekrarUretim { get; set; }
        public double KabulMiktari { get; set; }
        public List<IsEmriRevizeMiktariSarfaAktar> Satirlar { get; set; }

        public RevizeSarfDagitimi()
        {
            Satirlar = new List<IsEmriRevizeMiktariSarfaAktar>();
        }
    }
}
