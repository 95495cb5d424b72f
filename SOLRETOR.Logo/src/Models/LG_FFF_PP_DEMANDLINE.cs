#pragma warning disable CS1591

namespace SOLRETOR.Logo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Text.Json.Serialization;
    
    public class LG_FFF_PP_DEMANDLINE
    {
        /// <summary>
        /// LOGICALREF is the key for anything that reads DataAnnotations, and in JSON it travels as
        /// "id" rather than under its C# name.
        /// </summary>
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [JsonPropertyName("talepFisiId")]
        public int DEMANDFICHEREF { get; set; }
        [JsonPropertyName("malzemeId")]
        public int ITEMREF { get; set; }
        [JsonPropertyName("cariId")]
        public int CLIENTREF { get; set; }
        /// <summary>
        /// AMOUNT, MEETAMNT and CANCAMOUNT are doubles, so a value such as 0.1 is held only
        /// approximately, and an equality test on sums or differences of them can miss by a tiny
        /// fraction.
        /// </summary>
        [JsonPropertyName("miktar")]
        public double AMOUNT { get; set; }
        [JsonPropertyName("karsilananMiktar")]
        public double MEETAMNT { get; set; }
        [JsonPropertyName("iptalEdilenMiktar")]
        public double CANCAMOUNT { get; set; }
        [JsonPropertyName("birimId")]
        public int UOMREF { get; set; }
        [JsonPropertyName("birimSeriId")]
        public int USREF { get; set; }
        /// <summary>
        /// From here on no property has a JsonPropertyName, so each one serializes under its C#
        /// name exactly as written, for example "UINFO1", unless the serializer options apply a
        /// naming policy.
        /// </summary>
        public double UINFO1 { get; set; }
        public double UINFO2 { get; set; }
        public double UINFO3 { get; set; }
        public double UINFO4 { get; set; }
        public double UINFO5 { get; set; }
        public double UINFO6 { get; set; }
        public double UINFO7 { get; set; }
        public double UINFO8 { get; set; }
        public short MEETTYPE { get; set; }
        /// <summary>
        /// A non-nullable DateTime that is never set stays DateTime.MinValue, so an unset
        /// PROCUREDATE cannot be told apart from a stored MinValue.
        /// </summary>
        public System.DateTime PROCUREDATE { get; set; }
        public short SOURCEINDEX { get; set; }
        public short BRANCH { get; set; }
        public short DEPARTMENT { get; set; }
        public short FACTORYNR { get; set; }
        public int BOMMASTERREF { get; set; }
        public int BOMREVREF { get; set; }
        /// <summary>
        /// The setter accepts any length; the limit of 17 only takes effect where validation or a
        /// framework reads the attribute, and a null string passes that validation.
        /// </summary>
        [MaxLength(17)]
        public string SPECODE { get; set; }
        [MaxLength(251)]
        public string LINEEXP { get; set; }
        public DEMANDFICHE_STATUS STATUS { get; set; }
        public short SITEID { get; set; }
        public short RECSTATUS { get; set; }
        public int ORGLOGICREF { get; set; }
        public int WFSTATUS { get; set; }
        public int PAYDEFREF { get; set; }
        public short LINETYPE { get; set; }
        [MaxLength(11)]
        public string CYPHCODE { get; set; }
        public short CPSTFLAG { get; set; }
        public short DETLINE { get; set; }
        public int PREVLINEREF { get; set; }
        public short PREVLINENO { get; set; }
        public short LINENO_ { get; set; }
        [MaxLength(25)]
        public string USERNAME { get; set; }
        /// <summary>
        /// FICHEDATE, like PROCUREDATE, is non-nullable and falls back to DateTime.MinValue when
        /// left unset.
        /// </summary>
        public System.DateTime FICHEDATE { get; set; }
        public int MRPLINEREF { get; set; }
        public int MRPHEADREF { get; set; }
        public short ALTITEMUSE { get; set; }
        public short MRPHEADTYPE { get; set; }
        public short ORDPEGUSE { get; set; }
        public double ORDPEGAMOUNT { get; set; }
        public double PRICE { get; set; }
        public int PROCURETIME { get; set; }
        public short INVUSEPARAM { get; set; }
        public int PRODORDREF { get; set; }
        public int POLINEREF { get; set; }
        public int DISPLINEREF { get; set; }
        public int PLNSTFCREF { get; set; }
        public int PLNSTLREF { get; set; }
        public short PLNFICHEPER { get; set; }
        public short REALSRCINDEX { get; set; }
        public int ACCOUNTREF { get; set; }
        public int CENTERREF { get; set; }
        public int PROJECTREF { get; set; }
        public int CRSACCOUNTREF { get; set; }
        public int CRSCENTERREF { get; set; }
        public int CRSPROJECTREF { get; set; }
        public short PRCURR { get; set; }
        public double PRPRICE { get; set; }
        public int VARIANTREF { get; set; }
        public short MEETWITHSTOCK { get; set; }
        public short FICHETYPE { get; set; }
        [MaxLength(37)]
        public string GUID { get; set; }
        public short PRODORDTYP { get; set; }
        public short BOMTYPE { get; set; }
        public int PRCLISTREF { get; set; }
        public int FRCLINEREF { get; set; }
    }
}
#pragma warning restore CS1591
