/*
 * Result of reading one template field: success flag, error text, extracted value, and its
 * one-based start and length. The defaults mean failed, with -1 positions, until
 * AkilliBarkodOkuyucu fills them.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode
{
    public class AkilliBarkodAlanDegeri
    {
        public bool Basarili { get; set; }
        public string Hata { get; set; }

        public required BarkodSablonAlani Alan { get; set; }

        public string Deger { get; set; }
        public int BaslangicIndeksi { get; set; }
        public int Uzunluk { get; set; }

        public AkilliBarkodAlanDegeri()
        {
            Basarili = false;
            Hata = string.Empty;
            Deger = string.Empty;
            BaslangicIndeksi = -1;
            Uzunluk = -1;
        }
    }
}
