namespace SOLRETOR.Logo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Represents the LG_&lt;FirmNr&gt;_SRVCARD table in the Logo database.
    /// </summary>
    public class LG_FFF_SRVCARD : ManipulatableModel
    {
        /// <summary>
        /// Primary key, which appears as "id" in JSON. ACTIVE, CARDTYPE, VAT and SPECODE through
        /// SPECODE5 also get Turkish JSON names. The columns without a JsonPropertyName keep their
        /// C# names.
        /// </summary>
        [JsonPropertyName("id")]
        [Key]
        public int LOGICALREF { get; set; } = 0;
        /// <summary>
        /// Whether the Item is Active or Not
        /// </summary>
        [JsonPropertyName("aktif")]
        public short ACTIVE { get; set; } = 0;
        /// <summary>
        /// Card Type
        /// </summary>

        [JsonPropertyName("kartTuru")]
        public short CARDTYPE { get; set; } = 0;
        /// <summary>
        /// Item Code
        /// </summary>
        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }
        /// <summary>
        /// Definition
        /// </summary>
        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string DEFINITION_ { get; set; }
        /// <summary>
        /// Special Code
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }
        /// <summary>
        /// Authorization Code
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// VAT rate
        /// </summary>
        [JsonPropertyName("kdv")]
        public double VAT { get; set; } = 0;
        /// <summary>
        /// Storage Zone Reference
        /// </summary>
        public int EXTENREF { get; set; } = 0;
        /// <summary>
        /// Payment Plan Reference
        /// </summary>
        public int PAYMENTREF { get; set; } = 0;
        /// <summary>
        /// UnitSet Reference
        /// </summary>
        public int UNITSETREF { get; set; } = 0;
        /// <summary>
        /// Branch
        /// </summary>
        public short SITEID { get; set; } = 0;
        /// <summary>
        /// Pointer To the Original Record
        /// </summary>
        public int ORGLOGICREF { get; set; } = 0;
        /// <summary>
        /// Workflow State
        /// </summary>
        public int WFSTATUS { get; set; } = 0;
        /// <summary>
        /// VAT Rate for Outgoing Invoices
        /// </summary>
        public double RETURNVAT { get; set; } = 0;
        /// <summary>
        /// Is it Import/Export Cost (MS)?
        /// </summary>
        public short IMPORTEXPNS { get; set; } = 0;
        /// <summary>
        /// Affecting Cost or Not
        /// </summary>
        public short AFFECTCOST { get; set; } = 0;
        /// <summary>
        /// Additional VAT Application Code Reference
        /// </summary>
        public int ADDTAXREF { get; set; } = 0;
        /// <summary>
        /// Calculating Expense Transaction Totals
        /// </summary>
        public short DISTTYPE { get; set; } = 0;
        /// <summary>
        /// Foreign Application Management Authorities
        /// </summary>
        public int EXTACCESSFLAGS { get; set; } = 0;
        /// <summary>
        /// This column has no description here. It is kept only so that mapping covers every column
        /// of the table.
        /// </summary>
        public short USEDINPERIODS { get; set; } = 0;
        /// <summary>
        /// Can Use Tax Reductions
        /// </summary>
        public short CANDEDUCT { get; set; } = 0;
        /// <summary>
        /// Deduction Part-1
        /// </summary>
        public short DEDUCTIONPART1 { get; set; } = 0;
        /// <summary>
        /// Deduction Part-2
        /// </summary>
        public short DEDUCTIONPART2 { get; set; } = 0;
        /// <summary>
        /// Exempt From Tax Declaration
        /// </summary>
        public short EXEMPTFROMTAXDECL { get; set; } = 0;
        /// <summary>
        /// Is it currency different?
        /// </summary>
        public short CURRDIFF { get; set; } = 0;
        /// <summary>
        /// Tax Code
        /// </summary>
        [MaxLength(11)]
        public string DEDUCTCODE { get; set; }
        /// <summary>
        /// Associated Project
        /// </summary>
        public int PROJECTREF { get; set; } = 0;
        /// <summary>
        /// Stock description in English
        /// </summary>
        [MaxLength(201)]
        public string DEFINITION2 { get; set; }
        /// <summary>
        /// Pointer To The Original Record
        /// </summary>
        public int PARENTSRVREF { get; set; } = 0;
        /// <summary>
        /// Low Level Code 1
        /// </summary>
        public int LOWLEVELCODES1 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 2
        /// </summary>
        public int LOWLEVELCODES2 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 3
        /// </summary>
        public int LOWLEVELCODES3 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 4
        /// </summary>
        public int LOWLEVELCODES4 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 5
        /// </summary>
        public int LOWLEVELCODES5 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 6
        /// </summary>
        public int LOWLEVELCODES6 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 7
        /// </summary>
        public int LOWLEVELCODES7 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 8
        /// </summary>
        public int LOWLEVELCODES8 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 9
        /// </summary>
        public int LOWLEVELCODES9 { get; set; } = 0;
        /// <summary>
        /// Low Level Code 10 
        /// </summary>
        public int LOWLEVELCODES10 { get; set; } = 0;
        /// <summary>
        /// Special Code 2
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("ozelKod2")]
        public string SPECODE2 { get; set; }
        /// <summary>
        /// Special Code 3
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("ozelKod3")]
        public string SPECODE3 { get; set; }
        /// <summary>
        /// Special Code 4
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("ozelKod4")]
        public string SPECODE4 { get; set; }
        /// <summary>
        /// Special Code 5
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("ozelKod5")]
        public string SPECODE5 { get; set; }
        /// <summary>
        /// Multiple Additional Tax Is Applicable
        /// </summary>
        public short MULTIADDTAX { get; set; } = 0;
        /// <summary>
        /// GTIP Code
        /// </summary>
        [MaxLength(25)]
        public string GTIPCODE { get; set; }
        /// <summary>
        /// Cetis Paries Activities
        /// </summary>
        [MaxLength(25)]
        public string CPACODE { get; set; }
        /// <summary>
        /// Activity Sector Reference
        /// </summary>
        public int PUBLICCOUNTRYREF { get; set; } = 0;
        /// <summary>
        /// Logicalref Number of The Product To Be Referenced
        /// </summary>
        public int OPPOSESRVREF { get; set; } = 0;
        /// <summary>
        /// Transportation vehicle expense
        /// </summary>
        public short VEHICLEEXP { get; set; } = 0;
        /// <summary>
        /// Transportation vehicle rent
        /// </summary>
        public short VEHICLERENT { get; set; } = 0;
        /// <summary>
        /// Location Type
        /// </summary>
        public short TEXTINC { get; set; } = 0;
        /// <summary>
        /// Location Type (English)
        /// </summary>
        public short TEXTINCENG { get; set; } = 0;
        /// <summary>
        /// IMEI numbers to be used after EFatura on Transit Invoices 
        /// </summary>
        [MaxLength(25)]
        public string UNITSERIALCODE { get; set; }
    }
}
