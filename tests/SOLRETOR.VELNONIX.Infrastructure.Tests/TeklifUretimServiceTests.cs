using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// A production order built from a quote (TeklifUretimService). No SQL Server runs here: the quote
// is read from an in-memory list and every other query answers with no rows; in the ERP every
// item is lot-tracked.
public class TeklifUretimServiceTests
{
    sealed class LotluErp : AltUretimKirilimServiceTests.BosErp
    {
        public override List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null)
            => typeof(T) == typeof(LG_FFF_ITEMS) ? new() { (T)(object)new LG_FFF_ITEMS { TRACKTYPE = ITEMS_TRACKTYPE.LotNumarasi } } : base.ExecuteList<T>(query, parameters);
    }

    // Quote 5 consumes 4 of material M1 on a line whose type was left empty.
    [Fact]
    public void ConsumptionLineWithNoTypeIsAMaterialWithItsTracking()
    {
        var teklif = new Teklif { Id = 5, FirmaNo = "1" };
        teklif.Sarflar.Add(new TeklifSarf { SiraNo = 1, SarfKodu = "M1", Miktar = 4 });
        using var ctx = new UretimServisOzellikTests.ListeContext().Ekle(teklif);

        var uretim = new TeklifUretimService(new VELNONIXUnitOfWork(null, ctx, new LogoContext(new LotluErp()), NullLoggerFactory.Instance),
            NullLoggerFactory.Instance).TekliftenUretimDTOOlustur(5, 1, 1);

        var sarf = Assert.Single(uretim.Sarflar);
        Assert.Equal((SarfTuru.Malzeme, MalzemeIzlemeTuru.LotNumarasi, 4d), (sarf.Tur, sarf.MalzemeIzlemeTuru, uretim.SarfToplamMiktari));
    }
}
