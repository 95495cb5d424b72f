using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Order slip line (LG_&lt;FirmNr&gt;_&lt;PeriodNr&gt;_ORFLINE), tied to its slip through ORDFICHEREF.
    /// GLOBTRANS is 1 on slip-wide (footer) discount and expense lines and 0 on the others.
    /// </summary>
    public class LG_FFF_PP_ORFLINE
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [JsonPropertyName("stokId")]
        public int STOCKREF { get; set; }
        /// <summary>
        /// The parent slip's LOGICALREF. A line with 0 here is not tied to any slip.
        /// </summary>
        [JsonPropertyName("fisId")]
        public int ORDFICHEREF { get; set; }
        [JsonPropertyName("cariId")]
        public int CLIENTREF { get; set; }
        [JsonPropertyName("satirTuru")]
        public ORFLINE_LINETYPE LINETYPE { get; set; }
        /// <summary>
        /// Parent line of a sub line (mixed parcel component, line discount or expense), by
        /// reference and by line number.
        /// </summary>
        public int PREVLINEREF { get; set; }
        /// <summary>
        /// PREVLINENO mirrors PREVLINEREF by line number. Renumbering lines without updating it
        /// breaks the link to the parent.
        /// </summary>
        public short PREVLINENO { get; set; }
        public short DETLINE { get; set; }
        [JsonPropertyName("satirNo")]
        public short LINENO_ { get; set; }
        public short TRCODE { get; set; }
        public DateTime DATE_ { get; set; }
        public int TIME_ { get; set; }
        /// <summary>
        /// The value is 1 for footer lines, which makes them apply to the whole slip rather than to
        /// a single item line.
        /// </summary>
        [JsonPropertyName("fisAltSatiri")]
        public short GLOBTRANS { get; set; }
        /// <summary>
        /// For discount and expense lines: 0 amount, 1 percentage (DISCPER).
        /// </summary>
        public short CALCTYPE { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("hareketOzelKodu")]
        public string SPECODE { get; set; }
        [MaxLength(41)]
        [JsonPropertyName("hareketOzelKodu2")]
        public string SPECODE2 { get; set; }
        /// <summary>
        /// Given in the line's own unit. SHIPPEDAMOUNT is subtracted from it directly, so the two
        /// must be in the same unit.
        /// </summary>
        [JsonPropertyName("miktar")]
        public double AMOUNT { get; set; }
        [JsonPropertyName("birimFiyat")]
        public double PRICE { get; set; }
        [JsonPropertyName("toplamTutar")]
        public double TOTAL { get; set; }
        [JsonPropertyName("sevkEdilenMiktar")]
        public double SHIPPEDAMOUNT { get; set; }
        [JsonPropertyName("rezervEdilenMiktar")]
        public double RESERVEAMOUNT { get; set; }
        public double DISCPER { get; set; }
        public double DISTCOST { get; set; }
        public double DISTDISC { get; set; }
        public double DISTEXP { get; set; }
        public double DISTPROM { get; set; }
        public double DISTDISCVAT { get; set; }
        public double DISTEXPVAT { get; set; }
        [JsonPropertyName("kdvOrani")]
        public double VAT { get; set; }
        [JsonPropertyName("kdvTutari")]
        public double VATAMNT { get; set; }
        [JsonPropertyName("kdvMatrahi")]
        public double VATMATRAH { get; set; }
        /// <summary>
        /// 1 when PRICE and TOTAL include VAT.
        /// </summary>
        public short VATINC { get; set; }
        public double ADDTAXAMOUNT { get; set; }
        public double EXADDTAXAMNT { get; set; }
        [JsonPropertyName("netTutar")]
        public double LINENET { get; set; }
        [MaxLength(251)]
        [JsonPropertyName("satirAciklamasi")]
        public string LINEEXP { get; set; }
        [JsonPropertyName("birimId")]
        public int UOMREF { get; set; }
        public int USREF { get; set; }
        /// <summary>
        /// UINFO1 and UINFO2 drive MiktarAnaBirim and KalanMiktarAnaBirim. A UINFO2 of 0 turns
        /// every converted quantity into 0 without an error.
        /// </summary>
        [JsonPropertyName("carpan1")]
        public double UINFO1 { get; set; }
        [JsonPropertyName("carpan2")]
        public double UINFO2 { get; set; }
        [JsonPropertyName("dovizTuru")]
        public CURTYPE TRCURR { get; set; }
        [JsonPropertyName("dovizKuru")]
        public double TRRATE { get; set; }
        public double REPORTRATE { get; set; }
        [JsonPropertyName("ambarNo")]
        public short SOURCEINDEX { get; set; }
        [JsonPropertyName("isyeriNo")]
        public short BRANCH { get; set; }
        [JsonPropertyName("satisElemaniId")]
        public int SALESMANREF { get; set; }
        /// <summary>
        /// DUEDATE is nullable, unlike DATE_. Callers must handle a line with no due date.
        /// </summary>
        [JsonPropertyName("terminTarihi")]
        public DateTime? DUEDATE { get; set; }
        /// <summary>
        /// IslemGorduMu checks only for exactly 1, so any other nonzero value is not treated as
        /// closed.
        /// </summary>
        [JsonPropertyName("kapatildi")]
        public short CLOSED { get; set; }
        [JsonPropertyName("iptalEdildi")]
        public short CANCELLED { get; set; }
        [JsonPropertyName("onayBilgisi")]
        public ORFICHE_STATUS STATUS { get; set; }
        [JsonPropertyName("riskiEtkileyecek")]
        public short AFFECTRISK { get; set; }
        [JsonPropertyName("talepFisSatiriId")]
        public int DEMTRANSREF { get; set; }
        [JsonPropertyName("varyantId")]
        public int VARIANTREF { get; set; }
        [MaxLength(37)]
        public string GUID { get; set; }

        /// <summary>
        /// These objects are null unless code loads them, and they are not saved with the line.
        /// </summary>
        [NotMapped]
        [JsonPropertyName("malzeme")]
        public LG_FFF_ITEMS ITEMS { get; set; }
        [NotMapped]
        [JsonPropertyName("birim")]
        public LG_FFF_UNITSETL UNITSETL { get; set; }

        /// <summary>
        /// Quantity in the main unit, converted as on LG_FFF_PP_STLINE: with UINFO1 0 the amount is
        /// returned unchanged.
        /// </summary>
        public double MiktarAnaBirim()
        {
            // Example: AMOUNT 24, UINFO1 12 and UINFO2 1 give 2. The division comes before the
            // multiplication, the reverse of AltBirimMiktariniHesapla.
            return UINFO1 == 0 ? AMOUNT : ((AMOUNT / UINFO1) * UINFO2);
        }

        /// <summary>
        /// Quantity not yet shipped, in the main unit.
        /// </summary>
        public double KalanMiktarAnaBirim()
        {
            // The result is not clamped. When more has been shipped than ordered, for example 12
            // shipped of 10, it goes negative (-2 before conversion).
            var kalan = AMOUNT - SHIPPEDAMOUNT;
            // The same conversion as MiktarAnaBirim, so with UINFO1 0 the difference is returned
            // unconverted.
            return UINFO1 == 0 ? kalan : ((kalan / UINFO1) * UINFO2);
        }

        /// <summary>
        /// Net line amount plus its VAT.
        /// </summary>
        public double NetTutarKdvDahil()
        {
            // Example: LINENET 100 and VATAMNT 18 give 118. Both stored values are used as they
            // are, and nothing is recomputed from VAT.
            return LINENET + VATAMNT;
        }
    }
}
