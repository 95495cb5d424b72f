/*
 * One user entry from the reply's Kullanici array, keyed by upper-case JSON names.
 */
using System.Text.Json.Serialization;

namespace SOLRETOR.Lisans.Client.Models
{
    public class Kullanici
    {
        [JsonPropertyName("ACIKLAMA")]
        public string Aciklama { get; set; }

        [JsonPropertyName("AKTIF")]
        public string Aktif { get; set; }
    }
}
