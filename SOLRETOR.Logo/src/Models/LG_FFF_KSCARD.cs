using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Cash register card (LG_&lt;FirmNr&gt;_KSCARD).
    /// </summary>
    public class LG_FFF_KSCARD : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// A short, like ACTIVE on the account card, not the enum used on items.
        /// </summary>
        [JsonPropertyName("aktif")]
        public short ACTIVE { get; set; }

        /// <summary>
        /// CODE here allows 17 characters, fewer than the 25 allowed on account, item and brand
        /// cards.
        /// </summary>
        [MaxLength(17)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string NAME { get; set; }
    }
}
