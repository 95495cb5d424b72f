/*
 * One module entry from the reply's Modul array; NO, ACIKLAMA and AKTIF stay strings.
 */
using System.Text.Json.Serialization;

namespace SOLRETOR.Lisans.Client.Models
{
    public class Modul
    {
        [JsonPropertyName("NO")]
        public string ModulNo { get; set; }

        [JsonPropertyName("ACIKLAMA")]
        public string Aciklama { get; set; }

        [JsonPropertyName("AKTIF")]
        public string Aktif { get; set; }
    }
}
