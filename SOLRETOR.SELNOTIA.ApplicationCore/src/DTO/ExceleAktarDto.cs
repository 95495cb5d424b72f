using System.Text.Json;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    /// <summary>
    /// Carries everything needed to build one Excel sheet: the file name, the sheet name, the
    /// column definitions and the row data.
    /// </summary>
    public class ExceleAktarDto
    {
        public string DosyaAdi { get; set; }

        public string SayfaAdi { get; set; }

        public List<ExceleAktarSutunDto> Sutunlar { get; set; }

        // Excel'e dokümünde her bir sütunu temsil edecek anahtarlar ve değerler
        // Dictionary<string,string> kullandığımızda, frontend'den gelen JSON'da bütün değerler string olarak sniderbiliyor
        // dolayısıyla bu kez bilinçli olarak JsonElement, yani, json içinde olan, kendi kendini tip olarak tanımlayabilen bir değer tipi kullanıyoruz
        public List<Dictionary<string, JsonElement>> Veri { get; set; }

        /// <summary>
        /// Sutunlar is not set here and stays null unless the caller or the JSON supplies it.
        /// </summary>
        public ExceleAktarDto()
        {
            DosyaAdi = string.Empty;
            SayfaAdi = string.Empty;
            Veri = [];
        }
    }

    /// <summary>
    /// Alan is the key looked up in each Veri row; Baslik is the header text, and Gizle, which
    /// defaults to false, marks a column to hide.
    /// </summary>
    public class ExceleAktarSutunDto
    {
        public string Alan { get; set; }
        public string Baslik { get; set; }
        public double? Genislik { get; set; }
        public string? Format { get; set; }
        public bool Gizle { get; set; } = false;

        public ExceleAktarSutunDto()
        {
            Alan = string.Empty;
            Baslik = string.Empty;
        }
    }
}
