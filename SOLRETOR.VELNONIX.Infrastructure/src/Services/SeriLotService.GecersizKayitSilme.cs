/*
 * Removes a production's planned serial/lot rows that GecersizUretimSeriLotlariniBul flags from
 * its products, consumptions and existing rows, then saves, calls
 * UretimPlanKalanMiktarlariniYenile and logs the count.
 */
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public partial class SeriLotService
    {
        public int GecersizUretimSeriLotlariniSil(int uretimId)
        {
            if (uretimId <= 0)
                return 0;

            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            // A production that is not found, or whose ERPFisiIslendi flag is 1, is left
            // unchanged.
            if (uretim == null || uretim.ERPFisiIslendi == 1)
                return 0;

            var uretimMamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);
            var uretimSarflar = _velnonix.UretimSarfDb.UretimIdIleBul(uretimId);
            var mevcutSeriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId);

            var gecersizKayitlar = GecersizUretimSeriLotlariniBul(uretimMamuller, uretimSarflar, mevcutSeriLotlar);
            if (gecersizKayitlar.Count == 0)
                return 0;

            _velnonix.SeriLotPlanlananDb.Sil(gecersizKayitlar);
            _velnonix.SaveChanges();
            UretimPlanKalanMiktarlariniYenile(uretimId);
            _logger.LogInformation("Geçersiz üretim seri/lot kayıtları silindi. Üretim Id: {UretimId}, Adet: {Adet}", uretimId, gecersizKayitlar.Count);
            // Returns the number of rows removed; every early exit returns 0.
            return gecersizKayitlar.Count;
        }
    }
}
