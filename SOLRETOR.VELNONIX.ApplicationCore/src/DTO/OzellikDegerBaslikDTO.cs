/*
 * Holds a title, property and value text with an optional ARGB color. The three strings start
 * empty, and ARGB stays null unless it is set.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class OzellikDegerBaslikDTO
    {
        public string Title { get; set; }

        public string Ozellik { get; set; }

        public string Deger { get; set; }

        public int? ARGB { get; set; }

        public OzellikDegerBaslikDTO()
        {
            Title = string.Empty;
            Ozellik = string.Empty;
            Deger = string.Empty;
        }
    }
}
