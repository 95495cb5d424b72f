/*
 * Holds the header of a document record together with its lines in Satirlar, and derives from
 * ManipulatableModel. Properties that carry JsonPropertyName are read and written with
 * System.Text.Json under those names, and the rest under their own names or the naming policy's.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_PP_DEMANDFICHE : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [MaxLength(17)]
        [JsonPropertyName("fisNo")]
        public string FICHENO { get; set; }
        [JsonPropertyName("tarih")]
        public DateTime DATE_ { get; set; }
        [JsonPropertyName("zaman")]
        public int TIME_ { get; set; }
        [MaxLength(33)]
        [JsonPropertyName("belgeNo")]
        public string DOCODE { get; set; }
        [JsonPropertyName("durum")]
        public DEMANDFICHE_STATUS STATUS { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }
        public short SOURCEINDEX { get; set; }
        public short BRANCH { get; set; }
        public short DEPARTMENT { get; set; }
        public short FACTORYNR { get; set; }
        public short SITEID { get; set; }
        public int ORGLOGICREF { get; set; }
        public int WFSTATUS { get; set; }
        public short DEMANDTYPE { get; set; }
        public int DEMANDREF { get; set; }
        public short PRINTCNT { get; set; }
        public short TEXTINC { get; set; }
        public short USERNO { get; set; }
        public int WFLOWCRDREF { get; set; }
        public int PROJECTREF { get; set; }
        public int PERREF { get; set; }
        [MaxLength(37)]
        public string GUID { get; set; }
        /// <summary>
        /// PRINTDATE is nullable, so a record can carry no date here. DATE_ is not nullable and
        /// defaults to DateTime.MinValue when unset.
        /// </summary>
        public DateTime? PRINTDATE { get; set; }
        public int NOTIFYCRDREF { get; set; }

        /// <summary>
        /// These are the line items of this header. The constructor starts the list empty, so
        /// callers can add lines without a null check, though the public setter can still replace
        /// it with null.
        /// </summary>
        public List<LG_FFF_PP_DEMANDLINE> Satirlar { get; set; }

        public LG_FFF_PP_DEMANDFICHE()
        {
            Satirlar = new List<LG_FFF_PP_DEMANDLINE>();
        }
    }
}
