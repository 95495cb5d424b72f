namespace SOLRETOR.Logo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Represents the LG_&lt;FirmNr&gt;_SHIPINFO table in the Logo database.
    /// </summary>
    public class LG_FFF_SHIPINFO : ManipulatableModel
    {
        /// <summary>
        /// Primary key, which appears as "id" in JSON. Only the address, code, special code,
        /// authorisation code, post code, country, city and title fields get Turkish JSON names.
        /// Phone, tax, time-window and flag fields keep their C# names.
        /// </summary>
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; } = 0;
        /// <summary>
        /// Client Reference
        /// </summary>
        [JsonPropertyName("cariId")]
        public int CLIENTREF { get; set; } = 0;
        /// <summary>
        /// Shipping Address Code
        /// </summary>
        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }
        /// <summary>
        /// Shipping Address
        /// </summary>
        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string NAME { get; set; }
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
        /// Address 1
        /// </summary>
        [MaxLength(201)]
        [JsonPropertyName("adres1")]
        public string ADDR1 { get; set; }
        /// <summary>
        /// Address 2
        /// </summary>
        [MaxLength(201)]
        [JsonPropertyName("adres2")]
        public string ADDR2 { get; set; }
        /// <summary>
        /// City
        /// </summary>
        [MaxLength(21)]
        [JsonPropertyName("il")]
        public string CITY { get; set; }
        /// <summary>
        /// Country
        /// </summary>
        [MaxLength(21)]
        [JsonPropertyName("ulke")]
        public string COUNTRY { get; set; }
        /// <summary>
        /// Post Code
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("postaKodu")]
        public string POSTCODE { get; set; }
        /// <summary>
        /// Phone 1
        /// </summary>
        [MaxLength(16)]
        public string TELNRS1 { get; set; }
        /// <summary>
        /// Phone 2
        /// </summary>
        [MaxLength(16)]
        public string TELNRS2 { get; set; }
        /// <summary>
        /// Fax No
        /// </summary>
        [MaxLength(16)]
        public string FAXNR { get; set; }
        /// <summary>
        /// Branch
        /// </summary>
        public short SITEID { get; set; } = 0;
        /// <summary>
        /// Pointer To The Original Record
        /// </summary>
        public int ORGLOGICREF { get; set; } = 0;
        /// <summary>
        /// Client Category Name
        /// </summary>
        [MaxLength(17)]
        public string TRADINGGRP { get; set; }
        /// <summary>
        /// Tax ID Number (TCKN)
        /// </summary>
        [MaxLength(33)]
        public string VATNR { get; set; }
        /// <summary>
        /// Tax ID Number (DKN)
        /// </summary>
        [MaxLength(16)]
        public string TAXNR { get; set; }
        /// <summary>
        /// Tax Office Code
        /// </summary>
        [MaxLength(16)]
        public string TAXOFFICE { get; set; }
        /// <summary>
        /// Town Code
        /// </summary>  
        [MaxLength(13)]
        public string TOWNCODE { get; set; }
        /// <summary>
        /// Town Name
        /// </summary>
        [MaxLength(51)]
        public string TOWN { get; set; }
        /// <summary>
        /// District Code
        /// </summary>
        [MaxLength(13)]
        public string DISTRICTCODE { get; set; }
        /// <summary>
        /// District Name
        /// </summary>
        [MaxLength(51)]
        public string DISTRICT { get; set; }
        /// <summary>
        /// City Code
        /// </summary>
        [MaxLength(13)]
        public string CITYCODE { get; set; }
        /// <summary>
        /// Country Code
        /// </summary>
        [MaxLength(13)]
        public string COUNTRYCODE { get; set; }
        /// <summary>
        /// Whether the Record Item is Active or Not
        /// </summary>
        public short ACTIVE { get; set; } = 0;
        /// <summary>
        /// Location Type
        /// </summary>
        public short TEXTINC { get; set; } = 0;
        /// <summary>
        /// E-mail Address
        /// </summary>
        [MaxLength(51)]
        public string EMAILADDR { get; set; }
        /// <summary>
        /// When the Changes are Effective
        /// </summary>
        [MaxLength(21)]
        public string INCHANGE { get; set; }
        /// <summary>
        /// Telephone Number 1 Code
        /// </summary>
        [MaxLength(9)]
        public string TELCODES1 { get; set; }
        /// <summary>
        /// Telephone Number 2 Code
        /// </summary>
        [MaxLength(9)]
        public string TELCODES2 { get; set; }
        /// <summary>
        /// Fax Number Code
        /// </summary>
        [MaxLength(9)]
        public string FAXCODE { get; set; }
        /// <summary>
        /// Longitude
        /// </summary>
        [MaxLength(41)]
        public string LONGITUDE { get; set; }
        /// <summary>
        /// Latitude
        /// </summary>
        [MaxLength(41)]
        public string LATITUTE { get; set; }
        /// <summary>
        /// City ID Code
        /// </summary>
        [MaxLength(9)]
        public string CITYID { get; set; }
        /// <summary>
        /// Town ID Code
        /// </summary>
        [MaxLength(18)]
        public string TOWNID { get; set; }
        /// <summary>
        /// Admissible Start for First Time Interval
        /// </summary>
        public int SHIPBEGTIME1 { get; set; } = 0;
        /// <summary>
        /// Admissible Start for Second Time Interval
        /// </summary>
        public int SHIPBEGTIME2 { get; set; } = 0;
        /// <summary>
        /// Admissible Start for Third Time Interval
        /// </summary>
        public int SHIPBEGTIME3 { get; set; } = 0;
        /// <summary>
        /// Admissible End Admissible for First Time Interval 
        /// </summary>
        public int SHIPENDTIME1 { get; set; } = 0;
        /// <summary>
        /// Admissible End Admissible for Second Time Interval 
        /// </summary>
        public int SHIPENDTIME2 { get; set; } = 0;
        /// <summary>
        /// Admissible End Admissible for Third Time Interval 
        /// </summary>
        public int SHIPENDTIME3 { get; set; } = 0;
        /// <summary>
        /// Address Label Code
        /// </summary>
        [MaxLength(101)]
        public string POSTLABELCODE { get; set; }
        /// <summary>
        /// Sender Address Label Code
        /// </summary>
        [MaxLength(101)]
        public string SENDERLABELCODE { get; set; }
        /// <summary>
        /// Company Name
        /// </summary>
        [MaxLength(201)]
        [JsonPropertyName("unvan")]
        public string TITLE { get; set; }
        /// <summary>
        /// Whether or Not the Address is Default
        /// </summary>
        public short DEFAULTFLG { get; set; } = 0;
    }
}
