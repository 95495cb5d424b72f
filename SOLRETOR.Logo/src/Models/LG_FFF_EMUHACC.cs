using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// General ledger account card (LG_&lt;FirmNr&gt;_EMUHACC). LEVEL_ is the depth in the account
    /// tree and SUBACCOUNTS the number of accounts below it, so only accounts with none take
    /// postings.
    /// </summary>
    public class LG_FFF_EMUHACC : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// 0 active, 1 passive, as in the ACTIVE enum.
        /// </summary>
        [JsonPropertyName("aktif")]
        public short ACTIVE { get; set; }

        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("unvan")]
        public string DEFINITION_ { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod2")]
        public string SPECODE2 { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod3")]
        public string SPECODE3 { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod4")]
        public string SPECODE4 { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod5")]
        public string SPECODE5 { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }

        [JsonPropertyName("seviye")]
        public short LEVEL_ { get; set; }

        [JsonPropertyName("altHesaplar")]
        public int SUBACCOUNTS { get; set; }
    }
}
