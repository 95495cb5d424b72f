using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Shift rule for starting an operation (VardiyaHareketService), decided before any station movement is read.
public class VardiyaKuraliTests
{
    [Theory]
    // Without the shift-management licence nothing is checked.
    [InlineData(false, true, "", false, false)]
    // A required shift plan blocks an order with no shift, without asking for a movement.
    [InlineData(true, true, "", true, false)]
    // With a planned shift and movement control off the start is allowed.
    [InlineData(true, true, "G3,O12", false, false)]
    public void StartRule(bool lisansli, bool vardiyaZorunlu, string vardiyaId, bool engelli, bool hareketGerekli)
    {
        var servis = new VardiyaHareketService(null, NullLoggerFactory.Instance);
        var sonuc = servis.OperasyonBaslatmaKontrolu(new IsEmri { VardiyaId = vardiyaId }, lisansli, vardiyaZorunlu, vardiyaKontrolu: false);
        Assert.Equal((engelli, hareketGerekli), (sonuc.Engelli, sonuc.VardiyaHareketiGerekli));
    }
}
