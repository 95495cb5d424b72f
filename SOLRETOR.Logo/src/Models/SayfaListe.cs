/*
 * Generic holder for one page of typed results, with the total count, the row limit and the page
 * number.
 */
using System.Collections.Generic;

namespace SOLRETOR.Logo.Models
{
    public class SayfaListe<T>
    {
        public int ToplamAdet { get; set; }
        public int SatirLimiti { get; set; }
        public int SayfaNo { get; set; }
        public List<T> Liste { get; set; }

        /// <summary>
        /// Liste starts as an empty list, so a new instance never has a null list.
        /// </summary>
        public SayfaListe()
        {
            Liste = new List<T>();
        }
    }
}
