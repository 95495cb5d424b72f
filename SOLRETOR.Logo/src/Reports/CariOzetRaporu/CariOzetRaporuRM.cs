/*
 * Flat result row for the client summary, with every value stored as a double that
 * CariOzetRaporuProvider fills query by query.
 */
namespace SOLRETOR.Logo.Reports.CariOzetRaporu
{
    public class CariOzetRaporuRM
    {
        /// <summary>
        /// TL, USD and EUR groups hold only lines in their own transaction currencies, summed from
        /// TRNET.
        /// </summary>
        public double BorcTL { get; set; }
        public double AlacakTL { get; set; }
        public double NetTutarTL { get; set; }

        public double BorcUSD { get; set; }
        public double AlacakUSD { get; set; }
        public double NetTutarUSD { get; set; }

        public double BorcEUR { get; set; }
        public double AlacakEUR { get; set; }
        public double NetTutarEUR { get; set; }

        /// <summary>
        /// Summed from AMOUNT over lines of every currency.
        /// </summary>
        public double Borc { get; set; }
        public double Alacak { get; set; }
        public double NetTutar { get; set; }

        /// <summary>
        /// Order fiche totals split by ORFICHE.STATUS 1, 2 and 4.
        /// </summary>
        public double AlinanSiparislerOneri { get; set; }
        public double AlinanSiparislerSevkedilemez { get; set; }
        public double AlinanSiparislerSevkedilebilir { get; set; }

        /// <summary>
        /// Each limit and total pair is copied as stored from the client's CLRNUMS row, or 0 when
        /// the client has no such row.
        /// </summary>
        public double AcikHesapRiskLimiti { get; set; }
        public double AcikHesapToplamTutar { get; set; }

        public double KendiCekSenetlerimizRiskLimiti { get; set; }
        public double KendiCekSenetlerimizToplamTutar { get; set; }

        public double MusteriCekSenetleriRiskLimiti { get; set; }
        public double MusteriCekSenetleriToplamTutar { get; set; }

        public double CiroCekSenetleriRiskLimiti { get; set; }
        public double CiroCekSenetleriToplamTutar { get; set; }

        public double IrsaliyeRiskLimiti { get; set; }
        public double IrsaliyeToplamTutar { get; set; }

        public double IrsaliyeOneriRiskLimiti { get; set; }
        public double IrsaliyeOneriToplamTutar { get; set; }

        public double SiparisSevkedilebilirRiskLimiti { get; set; }
        public double SiparisSevkedilebilirToplamTutar { get; set; }

        public double SiparisOneriRiskLimiti { get; set; }
        public double SiparisOneriToplamTutar { get; set; }

        /// <summary>
        /// Net of order lines whose fiche has no STLINE reference.
        /// </summary>
        public double FaturalanmamisSiparisTutari { get; set; }

        /// <summary>
        /// Past-due payment totals split by SIGN, with foreign currencies converted using TRRATE.
        /// </summary>
        public double VadesiGecmisBorcToplamTutar { get; set; }
        public double VadesiGecmisAlacakToplamTutar { get; set; }
    }
}
