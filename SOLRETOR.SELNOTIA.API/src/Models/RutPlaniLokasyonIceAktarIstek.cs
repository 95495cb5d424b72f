/*
 * Carries RutPlaniId and ExcelAktarimAyariId plus the DosyaAdi and Base64Data strings, which the
 * constructor starts as empty rather than null.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
    public class RutPlaniLokasyonIceAktarIstek
    {
        public int RutPlaniId { set; get; }
        public int ExcelAktarimAyariId { set; get; }
        public string DosyaAdi { set; get; }
        public string Base64Data { set; get; }

        public RutPlaniLokasyonIceAktarIstek()
        {
            DosyaAdi = string.Empty;
            Base64Data = string.Empty;
        }
    }
}
