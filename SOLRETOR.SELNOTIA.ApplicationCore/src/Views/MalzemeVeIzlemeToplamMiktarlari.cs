/*
 * Material header (code, three descriptions, unit set and unit) with its per-level tracking
 * quantity rows in MalzemeToplamMiktarlari.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class MalzemeVeIzlemeToplamMiktarlari
    {
        public int MalzemeId { get; set; }

        public string Kod { get; set; }

        public string Aciklama { get; set; }

        public string Aciklama2 { get; set; }

        public string Aciklama3 { get; set; }

        public int BirimSetiId { get; set; }

        public int BirimId { get; set; }

        public string Birim { get; set; }

        public List<MalzemeIzlemeToplamMiktariSeviye> MalzemeToplamMiktarlari { get; set; }

        public MalzemeVeIzlemeToplamMiktarlari()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
            Aciklama3 = string.Empty;
            Birim = string.Empty;
            // The list starts empty, so consumers enumerating a material with no tracking rows get
            // an empty list rather than null.
            MalzemeToplamMiktarlari = new List<MalzemeIzlemeToplamMiktariSeviye>();
        }
    }
}
