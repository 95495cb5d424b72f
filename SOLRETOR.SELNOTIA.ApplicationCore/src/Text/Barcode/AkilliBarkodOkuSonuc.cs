/*
 * Holds one AkilliBarkodAlanDegeri per template field from a barcode read. Basarili and Hata are
 * recomputed from Degerler on every access, so with no fields Basarili is true and Hata is empty.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode
{
    public class AkilliBarkodOkuSonuc
    {
        public bool Basarili => Degerler.All(x => x.Basarili);
        public string Hata => string.Join(", ", Degerler.Where(x => !x.Basarili).Select(x => x.Hata));

        public List<AkilliBarkodAlanDegeri> Degerler { get; set; }

        public AkilliBarkodOkuSonuc()
        {
            Degerler = new List<AkilliBarkodAlanDegeri>();
        }

        public bool AlanVarMi(BarkodSablonAlaniVeriTuru veriTuru)
        {
            return Degerler.Any(x => x.Alan.VeriTuru == veriTuru);
        }

        public string DegerBul(BarkodSablonAlaniVeriTuru veriTuru)
        {
            // The first field with that VeriTuru wins, and its Deger is returned even if the field
            // is marked failed. Empty text is returned when no field matches.
            var deger = Degerler.FirstOrDefault(x => x.Alan.VeriTuru == veriTuru);
            if (deger == null)
            {
                return string.Empty;
            }

            return deger.Deger;
        }
    }
}
