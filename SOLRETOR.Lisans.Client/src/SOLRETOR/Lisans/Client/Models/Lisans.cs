/*
 * Binds the first object of the reply's Genel array, read from returnjsondata, to properties
 * through upper-case JSON keys. Every value is kept as a string, so license flags and versions
 * reach callers unparsed. TerminalLisansNo here comes from that object, separate from the
 * top-level serial that LisansKontrolCommand stores on the result.
 */
using System.Text.Json.Serialization;

namespace SOLRETOR.Lisans.Client.Models
{
    public class Lisans
    {
        [JsonPropertyName("MUSTERI")]
        public string CariUnvan { get; set; }

        [JsonPropertyName("SERVIS")]
        public string ServisAdi { get; set; }

        [JsonPropertyName("UYGULAMA")]
        public string ProgramAdi { get; set; }

        [JsonPropertyName("VERSIYON")]
        public string Versiyon { get; set; }

        [JsonPropertyName("UYGULAMA_SERINO")]
        public string LisansNo { get; set; }

        [JsonPropertyName("TERMINAL_SERINO")]
        public string TerminalLisansNo { get; set; }

        [JsonPropertyName("UYGULAMA_LISANS")]
        public string ProgramLisansDurumuStr { get; set; }

        [JsonPropertyName("TERMINAL_LISANS")]
        public string TerminalLisansDurumuStr { get; set; }

        [JsonPropertyName("TERMINAL")]
        public string Terminal { get; set; }

        [JsonPropertyName("CIHAZACIKLAMASI")]
        public string CihazAciklama { get; set; }
    }
}
