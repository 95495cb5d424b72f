/*
 * Flat material record: an integer Id, short-typed Izleme and Tur, and nullable strings Kod,
 * Aciklama to Aciklama3 and OzelKod to OzelKod5, so none of the text fields is guaranteed to be
 * set.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models
{
    public class LOGOMalzemeViewModel
    {
        public int Id { get; set; }
        public short Izleme { get; set; }
        public short Tur { get; set; }
        public string? Kod { get; set; }
        public string? Aciklama { get; set; }
        public string? Aciklama2 { get; set; }
        public string? Aciklama3 { get; set; }
        public string? OzelKod { get; set; }
        public string? OzelKod2 { get; set; }
        public string? OzelKod3 { get; set; }
        public string? OzelKod4 { get; set; }
        public string? OzelKod5 { get; set; }
    }
}
