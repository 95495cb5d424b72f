/*
 * Holds one record of risk figures as plain properties, most of them doubles, with several renamed
 * for JSON by System.Text.Json attributes. The three calculation methods share one rule: for each
 * of eight categories they read the matching RISKTYPES1 to RISKTYPES8 flag and, only when it
 * equals 1, add or subtract that category's value. This way limits, balanced amounts and totals
 * are summed over the same chosen set. Categories 3 and 7 are subtracted and the other six are
 * added. Kopyala returns a memberwise copy, so a caller can change figures without touching the
 * source object.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Every property has a public getter and setter with no validation, so any figure, including a
    /// negative one, can be set, and the methods below work on whatever values are present.
    /// </summary>
    public class LG_FFF_PP_CLRNUMS
    {
        /// <summary>
        /// KeyAttribute marks LOGICALREF as the identifying property for consumers of data
        /// annotations. The other integer references here, such as CLCARDREF, carry no such
        /// marking.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public int CLCARDREF { get; set; }
        public short RISKTYPE { get; set; }
        public short RISKOVER { get; set; }
        public double PS { get; set; }
        public double KC { get; set; }
        public double RISKTOTAL { get; set; }

        /// <summary>
        /// With System.Text.Json this property is written and read under the given name instead of
        /// DESPRISKTOTAL, overriding any naming policy. Properties without the attribute keep their
        /// own names or follow the policy.
        /// </summary>
        [JsonPropertyName("irsaliyeToplamTutar")]
        public double DESPRISKTOTAL { get; set; }
        public double RISKLIMIT { get; set; }
        public double RISKBALANCED { get; set; }
        public double CEKRISKFACTOR { get; set; }
        public double SENETRISKFACTOR { get; set; }
        public double CEK0_DEBIT { get; set; }
        public double CEK0_CREDIT { get; set; }
        public double CEK1_DEBIT { get; set; }
        public double CEK1_CREDIT { get; set; }
        public double SENET0_DEBIT { get; set; }
        public double SENET0_CREDIT { get; set; }
        public double SENET1_DEBIT { get; set; }
        public double SENET1_CREDIT { get; set; }
        public double CEKCURR0_DEBIT { get; set; }
        public double CEKCURR0_CREDIT { get; set; }
        public double CEKCURR1_DEBIT { get; set; }
        public double CEKCURR1_CREDIT { get; set; }
        public double SENETCURR0_DEBIT { get; set; }
        public double SENETCURR0_CREDIT { get; set; }
        public double SENETCURR1_DEBIT { get; set; }
        public double SENETCURR1_CREDIT { get; set; }
        
        [JsonPropertyName("siparisSevkedilebilirRiskLimitiAsildiginda")]
        public CLRNUMS_RISKOVER ORDRISKOVER { get; set; }
        
        [JsonPropertyName("irsaliyeRiskLimitiAsildiginda")]
        public CLRNUMS_RISKOVER DESPRISKOVER { get; set; }
        public short USEREPRISK { get; set; }
        public double REPRISKTOTAL { get; set; }
        /// <summary>
        /// This is the only nullable figure in the class, so it can hold null. Every other double
        /// here defaults to 0 and cannot tell an absent value from a zero.
        /// </summary>
        public double? REPDESPRISKTOTAL { get; set; }
        public double REPRISKLIMIT { get; set; }
        public double REPRISKBALANCED { get; set; }
        public double REPPS { get; set; }
        public double REPKC { get; set; }

        [JsonPropertyName("siparisSevkedilebilirToplamTutar")]
        public double ORDRISKTOTAL { get; set; }
        
        [JsonPropertyName("siparisOneriToplamTutar")]
        public double ORDRISKTOTALSUGG { get; set; }
        public double REPORDRISKTOTAL { get; set; }
        public double REPORDRISKTOTALSUGG { get; set; }
        /// <summary>
        /// RISKTYPES1 to RISKTYPES8 pick the categories for the three calculation methods below.
        /// Each is tested with == 1, so 0, 2 or -1 all leave the category out. RISKTYPES9 to
        /// RISKTYPES15 are read by none of those methods.
        /// </summary>
        public short RISKTYPES1 { get; set; }
        public short RISKTYPES2 { get; set; }
        public short RISKTYPES3 { get; set; }
        public short RISKTYPES4 { get; set; }
        public short RISKTYPES5 { get; set; }
        public short RISKTYPES6 { get; set; }
        public short RISKTYPES7 { get; set; }
        public short RISKTYPES8 { get; set; }
        public short RISKTYPES9 { get; set; }
        public short RISKTYPES10 { get; set; }
        public short RISKTYPES11 { get; set; }
        public short RISKTYPES12 { get; set; }
        public short RISKTYPES13 { get; set; }
        public short RISKTYPES14 { get; set; }
        public short RISKTYPES15 { get; set; }
        public double CSTCEKRISKFACTOR { get; set; }
        public double CSTSENETRISKFACTOR { get; set; }

        public short RISKGRPCONTROL { get; set; }
       
        [JsonPropertyName("acikHesapRiskLimitiAsildiginda")]
        public CLRNUMS_RISKOVER ACCRISKOVER { get; set; }
        
        [JsonPropertyName("musteriCekSenetleriRiskLimitiAsildiginda")]
        public CLRNUMS_RISKOVER CSTCSRISKOVER { get; set; }
        
        [JsonPropertyName("kendiCekSenetlerimizRiskLimitiAsildiginda")]
        public CLRNUMS_RISKOVER MYCSRISKOVER { get; set; }
        public CLRNUMS_RISKCTRLTYPE RISKCTRLTYPE { get; set; }

        [JsonPropertyName("acikHesapToplamTutar")]
        public double ACCRISKTOTAL { get; set; }
        public double REPACCRISKTOTAL { get; set; }
        public double CSTCSRISKTOTAL { get; set; }
        public double REPCSTCSRISKTOTAL { get; set; }

        [JsonPropertyName("kendiCekSenetlerimizToplamTutar")]
        public double MYCSRISKTOTAL { get; set; }
        public double REPMYCSRISKTOTAL { get; set; }

        [JsonPropertyName("acikHesapRiskLimiti")]
        public double ACCRISKLIMIT { get; set; }
        public double REPACCRISKLIMIT { get; set; }
        
        [JsonPropertyName("musteriCekSenetleriRiskLimiti")]
        public double CSTCSRISKLIMIT { get; set; }
        public double REPCSTCSRISKLIMIT { get; set; }
        
        [JsonPropertyName("kendiCekSenetlerimizRiskLimiti")]
        public double MYCSRISKLIMIT { get; set; }
        public double REPMYCSRISKLIMIT { get; set; }
        
        [JsonPropertyName("irsaliyeRiskLimiti")]
        public double DESPRISKLIMIT { get; set; }
        public double REPDESPRISKLIMIT { get; set; }

        [JsonPropertyName("siparisSevkedilebilirRiskLimiti")]
        public double ORDRISKLIMIT { get; set; }
        public double REPORDRISKLIMIT { get; set; }
        
        [JsonPropertyName("siparisOneriRiskLimiti")]
        public double ORDRISKLIMITSUGG { get; set; }
        public double REPORDRISKLIMITSUGG { get; set; }
        
        [JsonPropertyName("acikHesapKapananTutar")]
        public double ACCRSKBLNCED { get; set; }
        public double REPACCRSKBLNCED { get; set; }
        
        [JsonPropertyName("musteriCekSenetleriKapananTutar")]
        public double CSTCSRSKBLNCED { get; set; }
        public double REPCSTCSRSKBLNCED { get; set; }
        
        [JsonPropertyName("kendiCekSenetlerimizKapananTutar")]
        public double MYCSRSKBLNCED { get; set; }
        public double REPMYCSRSKBLNCED { get; set; }
        
        [JsonPropertyName("irsaliyeKapananTutar")]
        public double DESPRSKBLNCED { get; set; }
        public double REPDESPRSKBLNCED { get; set; }
        
        [JsonPropertyName("siparisSevkedilebilirKapananTutar")]
        public double ORDRSKBLNCED { get; set; }
        public double REPORDRSKBLNCED { get; set; }
        
        [JsonPropertyName("siparisOneriKapananTutar")]
        public double ORDRSKBLNCEDSUG { get; set; }
        public double REPORDRSKBLNCEDSUG { get; set; }

        [JsonPropertyName("siparisOneriRiskLimitiAsildiginda")]
        public CLRNUMS_RISKOVER ORDRISKOVERSUGG { get; set; }
        
        public short CSDOWNSRISK { get; set; }
        
        [JsonPropertyName("ciroCekSenetleriRiskLimitiAsildiginda")]
        public CLRNUMS_RISKOVER CSTCSCIRORISKOVER { get; set; }
        public double CSTCIROCEKRISKFAC { get; set; }
        public double CSTCIROSENETRISKFAC { get; set; }
        public short CSCIRODOWNSRISK { get; set; }

        [JsonPropertyName("ciroCekSenetleriRiskLimiti")]
        public double CSTCSCIRORISKLIMIT { get; set; }
        public double REPCSTCSCIRORISKLIM { get; set; }

        [JsonPropertyName("ciroCekSenetleriKapananTutar")]
        public double CSTCSCIRORSKBLNCED { get; set; }
        public double REPCSTCSCIRORSKBLN { get; set; }

        [JsonPropertyName("musteriCekSenetleriToplamTutar")]
        public double CSTCSOWNRISKTOTAL { get; set; }
        public double REPCSTCSOWNRISKTOT { get; set; }

        [JsonPropertyName("ciroCekSenetleriToplamTutar")]
        public double CSTCSCIRORISKTOTAL { get; set; }
        public double REPCSTCSCIRORISKTOT { get; set; }

        [JsonPropertyName("irsaliyeOneriRiskLimitiAsildiginda")]
        public CLRNUMS_RISKOVER DESPRISKOVERSUG { get; set; }

        [JsonPropertyName("irsaliyeOneriRiskLimiti")]
        public double DESPRISKLIMITSUG { get; set; }
        public double REPDESPRISKLIMITSUG { get; set; }

        [JsonPropertyName("irsaliyeOneriToplamTutar")]
        public double DESPRISKTOTALSUG { get; set; }
        public double REPDESPRISKTOTALSUG { get; set; }

        [JsonPropertyName("irsaliyeOneriKapananTutar")]
        public double DESPRSKBLNCEDSUG { get; set; }
        public double REPDESPRSKBLNCEDSUG { get; set; }







/// <summary>
/// Sums the limit of each chosen category. Example: with RISKTYPES1 = 1, RISKTYPES3 = 1 and all
/// other flags 0, ACCRISKLIMIT = 1000 and CSTCSRISKLIMIT = 300 give 0 + 1000 - 300 = 700. With no
/// flag at 1 the result is 0, and it goes negative when the subtracted categories outweigh the
/// added ones. The REP-prefixed limits and RISKLIMIT are not read.
/// </summary>
public double LimitToplamiHesapla()
        {
            // Starting at 0.0 makes an empty selection return zero rather than any stored figure.
            double toplam = 0.0;
            if (this.RISKTYPES1 == 1)
                toplam += this.ACCRISKLIMIT;
            if (this.RISKTYPES2 == 1)
                toplam += this.MYCSRISKLIMIT;
            // Categories 3 and 7 lower the sum. The two methods below use the same signs for the
            // same categories, so the limit, balanced and total sums stay built alike only while
            // all three are changed together.
            if (this.RISKTYPES3 == 1)
                toplam -= this.CSTCSRISKLIMIT;
            if (this.RISKTYPES4 == 1)
                toplam += this.DESPRISKLIMIT;
            if (this.RISKTYPES5 == 1)
                toplam += this.ORDRISKLIMIT;
            if (this.RISKTYPES6 == 1)
                toplam += this.ORDRISKLIMITSUGG;
            if (this.RISKTYPES7 == 1)
                toplam -= this.CSTCSCIRORISKLIMIT;
            if (this.RISKTYPES8 == 1)
                toplam += this.DESPRISKLIMITSUG;

            return toplam;
        }

        /// <summary>
        /// Applies the same flag-to-category mapping and signs to the RSKBLNCED fields. Example:
        /// with RISKTYPES2 = 1 and RISKTYPES7 = 1, MYCSRSKBLNCED = 500 and CSTCSCIRORSKBLNCED = 200
        /// give 500 - 200 = 300. RISKBALANCED and the REP-prefixed amounts are not read.
        /// </summary>
        public double KapananRiskleriHesapla()
        {
            double toplam = 0.0;
            if (this.RISKTYPES1 == 1)
                toplam += this.ACCRSKBLNCED;
            if (this.RISKTYPES2 == 1)
                toplam += this.MYCSRSKBLNCED;
            if (this.RISKTYPES3 == 1)
                toplam -= this.CSTCSRSKBLNCED;
            if (this.RISKTYPES4 == 1)
                toplam += this.DESPRSKBLNCED;
            if (this.RISKTYPES5 == 1)
                toplam += this.ORDRSKBLNCED;
            if (this.RISKTYPES6 == 1)
                toplam += this.ORDRSKBLNCEDSUG;
            if (this.RISKTYPES7 == 1)
                toplam -= this.CSTCSCIRORSKBLNCED;
            if (this.RISKTYPES8 == 1)
                toplam += this.DESPRSKBLNCEDSUG;

            return toplam;
        }

        /// <summary>
        /// Sums the totals of the chosen categories with the same signs as the two methods above.
        /// Category 3 reads CSTCSOWNRISKTOTAL and category 7 reads CSTCSCIRORISKTOTAL, while
        /// CSTCSRISKTOTAL, RISKTOTAL and the REP-prefixed totals are not read. Example: with
        /// RISKTYPES1, RISKTYPES4 and RISKTYPES5 at 1, ACCRISKTOTAL = 200, DESPRISKTOTAL = 50 and
        /// ORDRISKTOTAL = 25 give 275.
        /// </summary>
        public double ToplamRiskTutariHesapla()
        {
            double toplam = 0.0;
            if (this.RISKTYPES1 == 1)
                toplam += this.ACCRISKTOTAL;
            if (this.RISKTYPES2 == 1)
                toplam += this.MYCSRISKTOTAL;
            if (this.RISKTYPES3 == 1)
                toplam -= this.CSTCSOWNRISKTOTAL;
            if (this.RISKTYPES4 == 1)
                toplam += this.DESPRISKTOTAL;
            if (this.RISKTYPES5 == 1)
                toplam += this.ORDRISKTOTAL;
            if (this.RISKTYPES6 == 1)
                toplam += this.ORDRISKTOTALSUGG;
            if (this.RISKTYPES7 == 1)
                toplam -= this.CSTCSCIRORISKTOTAL;
            if (this.RISKTYPES8 == 1)
                toplam += this.DESPRISKTOTALSUG;

            return toplam;
        }

        /// <summary>
        /// MemberwiseClone copies each field as it stands. The int, short and double values become
        /// independent in the copy, while any reference-typed member would be shared by both
        /// objects. The cast is needed because MemberwiseClone returns object.
        /// </summary>
        public LG_FFF_PP_CLRNUMS Kopyala()
        {
            return (LG_FFF_PP_CLRNUMS)this.MemberwiseClone();
        }





    }
}
