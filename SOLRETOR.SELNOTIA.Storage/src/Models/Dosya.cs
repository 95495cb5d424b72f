namespace SOLRETOR.SELNOTIA.Storage.Models
{
    /// <summary>
    /// A file kept in the SELNOTIA file database; other records point at it by Id (for example
    /// KaliteKontrolFormAlaniDosya.DosyaId).
    /// </summary>
    public class Dosya
    {
        public int Id { get; set; }
        public string DosyaAdi { get; set; }
        public string IcerikTuru { get; set; }
        public long BoyutByte { get; set; }
        public byte[] Data { get; set; }
        public int OlusturanId { get; set; }
        public DateTime OlusturmaTarihi { get; set; }

        public Dosya()
        {
            DosyaAdi = string.Empty;
            IcerikTuru = string.Empty;
            Data = [];
        }
    }
}
