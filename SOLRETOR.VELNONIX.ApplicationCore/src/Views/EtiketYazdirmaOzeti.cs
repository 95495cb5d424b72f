/*
 * Answers label-printing questions from a list of EtiketYazdirma records given at construction.
 * Every count sums the Adet field over matching records. The YazdirildiMi methods are true exactly
 * when the matching count is above zero.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class EtiketYazdirmaOzeti
    {
        private readonly List<EtiketYazdirma> _kayitlar;

        public EtiketYazdirmaOzeti(List<EtiketYazdirma> kayitlar)
        {
            // A null list is replaced by an empty one, so every query then returns 0 or false.
            _kayitlar = kayitlar ?? new List<EtiketYazdirma>();
        }

        public int YazdirmaSayisi(int uretimMamulId, EtiketYazdirmaTuru tur, int kayitId, int? kabulSatiriId = null)
        {
            // A null kabulSatiriId matches records with any accept line. A supplied value must
            // match exactly. For example, two matching records with Adet 3 and 2 give 5.
            return _kayitlar.Where(x => x.UretimMamulId == uretimMamulId
                                     && x.Tur == tur
                                     && x.KayitId == kayitId
                                     && (!kabulSatiriId.HasValue || x.KabulSatiriId == kabulSatiriId))
                            .Sum(x => x.Adet);
        }

        public bool YazdirildiMi(int uretimMamulId, EtiketYazdirmaTuru tur, int kayitId, int? kabulSatiriId = null)
        {
            return YazdirmaSayisi(uretimMamulId, tur, kayitId, kabulSatiriId) > 0;
        }

        public int SeriLotYazdirmaSayisi(int uretimMamulId, string seriLotKodu)
        {
            // A null or empty code returns 0 without searching.
            if (string.IsNullOrEmpty(seriLotKodu)) { return 0; }
            return _kayitlar.Where(x => x.UretimMamulId == uretimMamulId
                                     && x.Tur == EtiketYazdirmaTuru.SeriLot
                                     && x.SeriLotKodu == seriLotKodu)
                            .Sum(x => x.Adet);
        }

        public bool SeriLotYazdirildiMi(int uretimMamulId, string seriLotKodu)
        {
            return SeriLotYazdirmaSayisi(uretimMamulId, seriLotKodu) > 0;
        }

        public int KabulSatiriYazdirmaSayisi(int kabulSatiriId)
        {
            // Counts across all label types and products for this accept line.
            return _kayitlar.Where(x => x.KabulSatiriId == kabulSatiriId).Sum(x => x.Adet);
        }

        public int UretimMamulYazdirmaSayisi(int uretimMamulId)
        {
            // Counts across all label types and accept lines for this product.
            return _kayitlar.Where(x => x.UretimMamulId == uretimMamulId).Sum(x => x.Adet);
        }
    }
}
