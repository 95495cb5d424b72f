/*
 * Describes one log file by name, size in bytes and last change time.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class LogDosyasiDto
    {
        public string Ad { get; set; }
        public long BoyutByte { get; set; }
        public DateTime DegistirmeTarihi { get; set; }

        public LogDosyasiDto()
        {
            Ad = string.Empty;
        }
    }
}
