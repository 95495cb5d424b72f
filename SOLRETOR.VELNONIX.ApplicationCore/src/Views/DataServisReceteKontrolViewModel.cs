/*
 * Row shape for a recipe check, pairing a recipe's id and code with a material's id, code, name
 * and type plus a status text. The constructor sets every string to empty rather than null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class DataServisReceteKontrolViewModel
    {
        public int ReceteId { get; set; }
        public string ReceteKod { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKod { get; set; }
        public string MalzemeAd { get; set; }
        public string MalzemeTur { get; set; }
        public string Durum { get; set; }

        public DataServisReceteKontrolViewModel()
        {
            ReceteKod = string.Empty;
            MalzemeKod = string.Empty;
            MalzemeAd = string.Empty;
            MalzemeTur = string.Empty;
            Durum = string.Empty;
        }
    }
}
