/*
 * Checks that DosyaDbContext's migrations produce the expected SQL Server script: RESIMDATA2 is
 * created with its columns, later ALTERs add Aktif and the revision columns, and the model matches
 * the last migration snapshot. Script generation and the pending-change check work from the model
 * and migrations, so the connection string only selects the provider.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace SOLRETOR.VELNONIX.IO.Tests;

public class DosyaDbContextTests
{
    private static DosyaDbContext Context() =>
        new(new DbContextOptionsBuilder<DosyaDbContext>().UseSqlServer("Server=127.0.0.1;Database=VELNONIX_DOSYA").Options);

    [Fact]
    public void Migrations_create_the_RESIMDATA2_table_the_model_maps()
    {
        using var context = Context();
        var script = context.GetService<IMigrator>().GenerateScript();

        Assert.Contains("CREATE TABLE [RESIMDATA2]", script);
        Assert.Contains("[ID] int NOT NULL IDENTITY", script);
        Assert.Contains("[ACK] nvarchar(50) NULL", script);
        Assert.Contains("[RDATA] varbinary(max) NULL", script);
        Assert.Contains("20240925115241_InitialMigration", script);
        // The revision columns and Aktif that 006's DosyaDb reads from every file database.
        Assert.Contains("ALTER TABLE [RESIMDATA2] ADD [Aktif] bit NOT NULL DEFAULT CAST(1 AS bit);", script);
        Assert.Contains("ALTER TABLE [RESIMDATA2] ADD [RevizyonNo] nvarchar(10) NULL;", script);
        Assert.Contains("ALTER TABLE [RESIMDATA2] ADD [RevizyonTarihi] datetime2 NULL;", script);
        Assert.Contains("ALTER TABLE [RESIMDATA2] ADD [RevizyonNedeni] nvarchar(500) NULL;", script);
        // If the model changes without a matching new migration, this check reports pending
        // changes and the test fails.
        Assert.False(context.Database.HasPendingModelChanges());
    }
}
