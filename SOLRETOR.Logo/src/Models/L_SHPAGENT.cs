/*
 * Entity for a shipping-agent record. It holds a key, a code and a title, then contact, address,
 * phone, tax and person fields, plus two 16-bit flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_SHPAGENT
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Only LOGICALREF, CODE and TITLE have JSON names. Every other property below is
        /// serialized under its own property name.
        /// </summary>
        [MaxLength(13)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("unvan")]
        public string TITLE { get; set; }
        [MaxLength(41)]
        public string EMAIL { get; set; }
        [MaxLength(81)]
        public string WEBADDR { get; set; }
        [MaxLength(201)]
        public string TRACKINGFORM { get; set; }
        /// <summary>
        /// The address parts are stored twice: as names (CITY, COUNTRY, TOWN, DISTRICT) and as
        /// short codes of up to 13 characters. The two are not kept in step here.
        /// </summary>
        [MaxLength(51)]
        public string ADDR1 { get; set; }
        [MaxLength(51)]
        public string ADDR2 { get; set; }
        [MaxLength(41)]
        public string CITY { get; set; }
        [MaxLength(13)]
        public string CITYCODE { get; set; }
        [MaxLength(41)]
        public string COUNTRY { get; set; }
        [MaxLength(13)]
        public string COUNTRYCODE { get; set; }
        [MaxLength(51)]
        public string TOWN { get; set; }
        [MaxLength(13)]
        public string TOWNCODE { get; set; }
        [MaxLength(51)]
        public string DISTRICT { get; set; }
        [MaxLength(13)]
        public string DISTRICTCODE { get; set; }
        [MaxLength(21)]
        public string POSTCODE { get; set; }
        [MaxLength(16)]
        public string TELNRS1 { get; set; }
        [MaxLength(16)]
        public string TELNRS2 { get; set; }
        [MaxLength(16)]
        public string FAXNR { get; set; }
        [MaxLength(21)]
        public string INCHARGE { get; set; }
        /// <summary>
        /// CLANGUAGE and FIRMTYPE are 16-bit integers. No range or allowed values are enforced in
        /// this class.
        /// </summary>
        public Int16 CLANGUAGE { get; set; }
        public Int16 FIRMTYPE { get; set; }
        [MaxLength(21)]
        public string TAXNR { get; set; }
        /// <summary>
        /// TCNO allows 21 characters here, more than the 16 allowed by the field of the same name
        /// in L_DRIVERS.
        /// </summary>
        [MaxLength(21)]
        public string TCNO { get; set; }
        [MaxLength(201)]
        public string DEFINITION_ { get; set; }
        [MaxLength(31)]
        public string NAME { get; set; }
        [MaxLength(31)]
        public string SURNAME { get; set; }
    }
}
