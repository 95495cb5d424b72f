/*
 * Raises the add, change and delete events for external data definition 5 through
 * NotificationService and checks that each one leaves a tracked AuditLog with the matching
 * operation type and record id. The context runs no SQL Server, so the entries are only tracked,
 * never saved.
 */
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// Events of external data definitions, as NotificationService hands them to the audit log.
public class HariciVeriTanimBildirimTests
{
    [Fact]
    public void ExternalDataDefinitionEventsAreLoggedAsSuch()
    {
        using var ctx = IsEmriBaslatmaTests.BosContext();
        var bildirim = new NotificationService(new VELNONIXUnitOfWork(null, ctx, null, NullLoggerFactory.Instance));

        bildirim.HariciVeriTanimEklendi(5, "a", 1);
        bildirim.HariciVeriTanimDegistirildi(5, "b", 1);
        bildirim.HariciVeriTanimSilindi(5, "c", 1);

        // Sorting by description makes the comparison independent of the order in which entries
        // were tracked.
        var turler = ctx.ChangeTracker.Entries<AuditLog>().Select(x => x.Entity).OrderBy(x => x.Aciklama).Select(x => (x.Tur.Value, x.KayitId));
        Assert.Equal(new[] { (VELNONIXIslemTuru.HariciVeriTanimEklendi, 5), (VELNONIXIslemTuru.HariciVeriTanimDegistirildi, 5), (VELNONIXIslemTuru.HariciVeriTanimSilindi, 5) }, turler);
    }
}
