using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Converters;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// The Logo accounting vouchers VELNONIX builds for a production's cost distribution.
public class DonusturucuMahsupFisiTests
{
    // A voucher dated 2024-05-06 puts its lines in May 2024, whenever it is recorded.
    [Fact]
    public void CostDistributionLinesCarryTheVoucherDatesPeriod()
    {
        var masraf = new MaliyetDagitimUretimMamulMasraf
        {
            Maliyet = 100,
            Masraf = new Masraf { MMYansitmaMuhasebeHesabiId = 7, MMYansitmaMuhasebeHesabiKod = "730.01" }
        };

        var fis = new MaliyetDagitimMuhasebeMahsupFisi().FisOlustur(new Uretim(), new DateTime(2024, 5, 6),
            new List<MaliyetDagitimUretimMamulMasraf> { masraf }, new(), new(), new(), 1);

        var satir = Assert.Single(fis.EMFLINES);
        Assert.Equal(((short)2024, (short)5), (satir.YEAR_, satir.MONTH_));
    }
}
