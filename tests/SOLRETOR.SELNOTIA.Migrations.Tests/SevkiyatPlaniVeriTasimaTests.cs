/*
 * Checks that data-moving migrations copy values between a slip header, its sub-groups and its
 * lines at the right point in the script. For each case the script text is generated between two
 * migrations, and the statements must appear in order: add the column, copy, then drop or
 * constrain.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Migrations.Tests;

/// <summary>
/// Values that a migration moves between a plan or preparation slip header, its sub-groups and its
/// lines are copied after the new columns exist and before the old ones are dropped.
/// </summary>
public class SevkiyatPlaniVeriTasimaTests
{
    /// <summary>
    /// A new context for each call. Script generation reads only the migrations, so the server in
    /// the connection string is never contacted.
    /// </summary>
    private static IMigrator Migrator() => new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
        .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA").Options).GetService<IMigrator>();

    /// <summary>
    /// Checks that each fragment occurs in the script in the order given, using ordinal matching.
    /// It fails naming the first fragment not found after the previous one.
    /// </summary>
    private static void SiraylaGecer(string betik, params string[] parcalar)
    {
        var konum = 0;
        foreach (var parca in parcalar)
        {
            // The search restarts at the previous match's start, not its end. Fragments A, B, C
            // therefore pass when index(A) ≤ index(B) ≤ index(C).
            konum = betik.IndexOf(parca, konum, StringComparison.Ordinal);
            Assert.True(konum >= 0, "Not found in order: " + parca);
        }
    }

    /// <summary>
    /// With only toMigration set, the script runs from an empty database up to that migration.
    /// </summary>
    [Fact]
    public void Up_copies_the_plans_shipping_address_and_account_to_its_lines()
        => SiraylaGecer(Migrator().GenerateScript(toMigration: "20250103143249_SevkiyatPlaniTotalAlanlarinSilinmesiVeAdresAlanlarininSatirlaraEklenmesi"),
            "ALTER TABLE [SevkiyatPlaniFisSatiri] ADD [SevkiyatHesabiUnvan]",
            "UPDATE [s] SET [s].[SevkiyatAdresiAciklama] = [f].[SevkiyatAdresiAciklama]",
            "ALTER TABLE [SevkiyatPlaniFisi] DROP COLUMN [SevkiyatAdresiAciklama];");

    /// <summary>
    /// From a later migration to an earlier one gives the rollback script. Each line gets its slip
    /// id back from its sub-group before the sub-group table is dropped.
    /// </summary>
    [Fact]
    public void Rolling_back_the_sub_groups_gives_each_line_its_slip_back()
        => SiraylaGecer(Migrator().GenerateScript("20250311135150_SevkiyatPlaniFisiAltGrubuOlusturuldu", "20250208082500_YazdirmaGorevlerineParametrelerEklendi"),
            "ALTER TABLE [SevkiyatPlaniFisSatiri] ADD [FisId]",
            "UPDATE [s] SET [s].[FisId] = [a].[FisId]",
            "DROP TABLE [SevkiyatPlaniFisiAltGrup];",
            "ADD CONSTRAINT [FK_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisi_FisId]");

    /// <summary>
    /// The forward script must create and fill the sub-groups and point each line at one before the
    /// lines' slip id column is dropped.
    /// </summary>
    [Fact]
    public void Creating_the_sub_groups_gives_each_existing_line_its_sub_group()
        => SiraylaGecer(Migrator().GenerateScript("20250208082500_YazdirmaGorevlerineParametrelerEklendi", "20250311135150_SevkiyatPlaniFisiAltGrubuOlusturuldu"),
            "CREATE TABLE [SevkiyatPlaniFisiAltGrup]",
            "INSERT INTO [SevkiyatPlaniFisiAltGrup]",
            "UPDATE [s] SET [s].[FisAltGrubuId] = [a].[Id]",
            "ALTER TABLE [SevkiyatPlaniFisSatiri] DROP COLUMN [FisId];",
            "ADD CONSTRAINT [FK_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisiAltGrup_FisAltGrubuId]");

    /// <summary>
    /// Checks both directions of one migration. Forward copies the plan code from header to lines;
    /// backward copies it from lines to header.
    /// </summary>
    [Fact]
    public void Loading_module_moves_the_preparation_slips_plan_code_to_its_lines_and_back()
    {
        SiraylaGecer(Migrator().GenerateScript("20250111173814_MalKabulVeCikisModuluneEkSiparisAlanlariEklendi", "20250123111837_YuklemeModuluOlusturuldu"),
            "ALTER TABLE [MalCikisHazirlikFisSatiri] ADD [SevkiyatPlaniKodu]",
            "UPDATE [s] SET [s].[SevkiyatPlaniKodu] = [f].[SevkiyatPlaniKodu]",
            "ALTER TABLE [MalCikisHazirlikFisi] DROP COLUMN [SevkiyatPlaniKodu];");
        // Backward: the header column is re-added and filled from the lines before the line column
        // is dropped.
        SiraylaGecer(Migrator().GenerateScript("20250123111837_YuklemeModuluOlusturuldu", "20250111173814_MalKabulVeCikisModuluneEkSiparisAlanlariEklendi"),
            "ALTER TABLE [MalCikisHazirlikFisi] ADD [SevkiyatPlaniKodu]",
            "UPDATE [f] SET [f].[SevkiyatPlaniKodu] = [s].[SevkiyatPlaniKodu]",
            "ALTER TABLE [MalCikisHazirlikFisSatiri] DROP COLUMN [SevkiyatPlaniKodu];");
    }
}
