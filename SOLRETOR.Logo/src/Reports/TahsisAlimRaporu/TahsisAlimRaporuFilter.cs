/*
 * Input for the allocation purchase report: an inclusive-looking date range plus a list of scopes,
 * each pairing customer ids with material ids; constructors start every list empty rather than
 * null.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Reports.TahsisAlimRaporu
{
    public class TahsisAlimRaporuFilter
    {
        public List<TahsisAlimKapsami> Kapsamlar { get; set; }
        /// <summary>
        /// The provider uses only the Date part of both bounds, so any time of day set here is
        /// ignored.
        /// </summary>
        public DateTime TarihIlk { get; set; }
        public DateTime TarihSon { get; set; }

        public TahsisAlimRaporuFilter()
        {
            Kapsamlar = new List<TahsisAlimKapsami>();
        }
    }

    public class TahsisAlimKapsami
    {
        public List<int> CariIdler { get; set; }
        public List<int> MalzemeIdler { get; set; }
        public TahsisAlimKapsami()
        {
            CariIdler = new List<int>();
            MalzemeIdler = new List<int>();
        }
    }
}
