/*
 * Checks MigrationManager against a recording migrator: which V classes run for a given stored
 * DATAVERS, in what order, with each number written after its class's statements, and that a
 * DATAVERS with no update number stops before any class runs.
 */
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.API.Utils;

namespace SOLRETOR.VELNONIX.API.Tests;

public class MigrationManagerTests
{
    [Theory]
    [InlineData(null, 1)]      // no VERS row: everything runs
    [InlineData("V223", 224)]
    [InlineData("227", 228)]   // current: nothing runs
    public void GuncellemeleriUygula_KayitlidanSonrakiVSiniflariniSirayla_HerBirindenSonraKaydeder(string datavers, int ilk)
    {
        var migrator = new KayitTutanMigrator(datavers);

        var uygulananlar = new MigrationManager(migrator, NullLogger.Instance).GuncellemeleriUygula();

        var bekleyenler = MigrationManager.TumGuncellemeler().Where(x => x.No >= ilk).ToList();
        // Range(ilk, 228 - ilk) is every number from ilk up to 227. For "V223" that is V224 to
        // V227, for null V001 to V227, and for "227" nothing.
        Assert.Equal(Enumerable.Range(ilk, 228 - ilk).Select(x => $"V{x:000}"), uygulananlar);
        // Each class's own statements, then its number written to VERS.DATAVERS, class after class.
        var beklenenKomutlar = bekleyenler.SelectMany(x =>
        {
            var tek = new KayitTutanMigrator(null);
            x.Guncelleme.Migrate(tek);
            return tek.Komutlar.Append($"KAYIT {x.No}");
        });
        // Skip(1) drops the first recorded command, which comes before any class runs. The rest
        // must match the expected list exactly, order included.
        Assert.Equal(beklenenKomutlar, migrator.Komutlar.Skip(1));
    }

    [Fact]
    public void GuncellemeleriUygula_GuncellemeNumarasiOlmayanDatavers_HicbirSeyCalistirmadanDurur()
    {
        var migrator = new KayitTutanMigrator("3.19.52");

        Assert.Throws<InvalidOperationException>(() => new MigrationManager(migrator, NullLogger.Instance).GuncellemeleriUygula());
        // The one recorded command is the one made before the version was found unreadable.
        Assert.Single(migrator.Komutlar);
    }
}
