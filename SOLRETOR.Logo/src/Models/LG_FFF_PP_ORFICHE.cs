using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Order slip header (LG_&lt;FirmNr&gt;_&lt;PeriodNr&gt;_ORFICHE) with its lines in Satirlar. The REF
    /// ints are raw keys; the NotMapped objects carry the related rows only when filled by code.
    /// </summary>
    public class LG_FFF_PP_ORFICHE : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [JsonPropertyName("tur")]
        public ORFICHE_TRCODE TRCODE { get; set; }
        [MaxLength(17)]
        [JsonPropertyName("fisNo")]
        public string FICHENO { get; set; }
        /// <summary>
        /// DATE_ and TIME_ are separate fields. Setting one does not change the other.
        /// </summary>
        [JsonPropertyName("tarih")]
        public DateTime DATE_ { get; set; }
        /// <summary>
        /// Time of day as a packed int, kept apart from DATE_ as on the other slips.
        /// </summary>
        [JsonPropertyName("zaman")]
        public int TIME_ { get; set; }
        [MaxLength(33)]
        [JsonPropertyName("belgeNo")]
        public string DOCODE { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }
        [JsonPropertyName("cariId")]
        public int CLIENTREF { get; set; }
        /// <summary>
        /// RECVREF has no JsonPropertyName, so its JSON name follows the serializer's naming
        /// settings, unlike CLIENTREF's "cariId".
        /// </summary>
        public int RECVREF { get; set; }
        /// <summary>
        /// The JSON name "ambarNo" does not match the column name SOURCEINDEX. Renaming the
        /// property keeps the JSON, but changing the attribute does not.
        /// </summary>
        [JsonPropertyName("ambarNo")]
        public short SOURCEINDEX { get; set; }
        [JsonPropertyName("isyeriNo")]
        public short BRANCH { get; set; }
        public short DEPARTMENT { get; set; }
        [JsonPropertyName("fabrikaNo")]
        public short FACTORYNR { get; set; }
        public short CANCELLED { get; set; }
        /// <summary>
        /// The header totals are stored values. Nothing in this class recalculates them from
        /// Satirlar, so changing lines leaves them as they were.
        /// </summary>
        public double ADDDISCOUNTS { get; set; }
        [JsonPropertyName("toplamIndirim")]
        public double TOTALDISCOUNTS { get; set; }
        public double TOTALDISCOUNTED { get; set; }
        public double ADDEXPENSES { get; set; }
        [JsonPropertyName("toplamMasraf")]
        public double TOTALEXPENSES { get; set; }
        public double TOTALPROMOTIONS { get; set; }
        [JsonPropertyName("toplamKdv")]
        public double TOTALVAT { get; set; }
        public double GROSSTOTAL { get; set; }
        [JsonPropertyName("netTutar")]
        public double NETTOTAL { get; set; }
        public double TOTALADDTAX { get; set; }
        public double TOTALEXADDTAX { get; set; }
        public double REPORTRATE { get; set; }
        public double REPORTNET { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("genelAciklama")]
        public string GENEXP1 { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("genelAciklama2")]
        public string GENEXP2 { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("genelAciklama3")]
        public string GENEXP3 { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("genelAciklama4")]
        public string GENEXP4 { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("genelAciklama5")]
        public string GENEXP5 { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("genelAciklama6")]
        public string GENEXP6 { get; set; }
        /// <summary>
        /// These two fields set the currency for the slip and for its lines. TRCURR and TRRATE
        /// below carry the transaction currency itself.
        /// </summary>
        [JsonPropertyName("fisDovizTuru")]
        public short GENEXCTYP { get; set; }
        [JsonPropertyName("satirDovizTuru")]
        public short LINEEXCTYP { get; set; }
        [MaxLength(17)]
        public string TRADINGGRP { get; set; }
        /// <summary>
        /// PAYDEFREF is the raw key. The PAYPLANS object below is not kept in step with it, so
        /// setting one does not update the other.
        /// </summary>
        public int PAYDEFREF { get; set; }
        [JsonPropertyName("satisElemaniId")]
        public int SALESMANREF { get; set; }
        [JsonPropertyName("onayBilgisi")]
        public ORFICHE_STATUS STATUS { get; set; }
        /// <summary>
        /// TRCURR, TRRATE and TRNET describe the transaction currency, separate from the local
        /// NETTOTAL.
        /// </summary>
        [JsonPropertyName("dovizTuru")]
        public CURTYPE TRCURR { get; set; }
        [JsonPropertyName("dovizKuru")]
        public double TRRATE { get; set; }
        [JsonPropertyName("dovizTutari")]
        public double TRNET { get; set; }
        [JsonPropertyName("projeId")]
        public int PROJECTREF { get; set; }
        [JsonPropertyName("sevkiyatAdresiId")]
        public int SHIPINFOREF { get; set; }
        [MaxLength(21)]
        [JsonPropertyName("musteriSiparisNo")]
        public string CUSTORDNO { get; set; }
        [MaxLength(21)]
        public string DOCTRACKINGNR { get; set; }
        [JsonPropertyName("riskiEtkileyecek")]
        public short AFFECTRISK { get; set; }
        [MaxLength(37)]
        public string GUID { get; set; }

        /// <summary>
        /// The NotMapped objects are null unless code loads them. Saving the slip does not write
        /// them.
        /// </summary>
        [NotMapped]
        [JsonPropertyName("cariKart")]
        public LG_FFF_CLCARD CLCARD { get; set; }
        [NotMapped]
        public L_CAPIDIV CAPIDIV { get; set; }
        [NotMapped]
        public L_CAPIWHOUSE CAPIWHOUSE { get; set; }
        [NotMapped]
        [JsonPropertyName("satisElemani")]
        public LG_SLSMAN SLSMAN { get; set; }
        [NotMapped]
        [JsonPropertyName("odemeTahsilatPlani")]
        public LG_FFF_PAYPLANS PAYPLANS { get; set; }

        /// <summary>
        /// Lines are filled by code; the constructor starts the list empty so it is never null on a
        /// new slip.
        /// </summary>
        [NotMapped]
        [JsonPropertyName("satirlar")]
        public List<LG_FFF_PP_ORFLINE> Satirlar { get; set; }

        /// <summary>
        /// Satirlar starts empty so lines can be added without a null check. A later assignment can
        /// still set it to null.
        /// </summary>
        public LG_FFF_PP_ORFICHE()
        {
            Satirlar = new List<LG_FFF_PP_ORFLINE>();
        }

        /// <summary>
        /// A slip has been processed when any of its lines has been shipped or closed.
        /// </summary>
        public bool IslemGorduMu()
        {
            // The null check guards against an assigned null. Only CLOSED exactly 1 counts, and a
            // negative SHIPPEDAMOUNT does not count as shipped.
            return Satirlar != null && Satirlar.Exists(x => x.SHIPPEDAMOUNT > 0 || x.CLOSED == 1);
        }
    }
}
