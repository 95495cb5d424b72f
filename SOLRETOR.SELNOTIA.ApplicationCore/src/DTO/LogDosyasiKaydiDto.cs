/*
 * Holds one log file entry: a nullable time, the level and the message text, with both strings
 * empty by default.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class LogDosyasiKaydiDto
    {
        public DateTime? Tarih { get; set; }
        public string Seviye { get; set; }
        public string Mesaj { get; set; }

        public LogDosyasiKaydiDto()
        {
            Seviye = string.Empty;
            Mesaj = string.Empty;
        }
    }
}
