using System.Data;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.Infrastructure.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// The semi-finished breakdown of a production order (AltUretimKirilimService). No SQL Server runs
// here: both databases answer every query with no rows (no settings, reservations, stock or rates),
// except the ERP's firm list, which holds one firm.
public class AltUretimKirilimServiceTests
{
    internal class BosErp : IDbHelper
    {
        public int CommandTimeout { get; set; } = 30;
        public bool HasTransaction => false;
        public DatabaseEngine DatabaseEngine => DatabaseEngine.SqlServer;
        public event Action<string> Log { add { } remove { } }
        public int ExecuteNonQuery(string query, Dictionary<string, object> parameters = null) => 0;
        public object ExecuteScalar(string query, Dictionary<string, object> parameters = null) => null;
        public DataTable ExecuteDataTable(string query, Dictionary<string, object> parameters = null) => new DataTable();
        public virtual List<T> ExecuteList<T>(string query, Dictionary<string, object> parameters = null) where T : new()
            => typeof(T) == typeof(L_CAPIFIRM) ? new() { new T() } : new();
        public void BeginTransaction() { }
        public void CommitTransaction() { }
        public void RollbackTransaction() { }
        public void EndTransaction() { }
        public List<string> GetDatabaseNames(bool excludeSystemTables = true) => new();
        public List<ColumnDefaultValue> GetColumnsDefaultValues(string tableName) => new();
        public IDbHelper CreateWithDatabase(string databaseName) => this;
        public void Dispose() { }
    }

    internal static VELNONIXUnitOfWork Velnonix() => new VELNONIXUnitOfWork(null,
        IsEmriBaslatmaTests.BosContext(), new LogoContext(new BosErp()), NullLoggerFactory.Instance);

    // Material 100 has one recipe (1) that uses 2 of material 200 and 3 of material 300. Both have
    // two recipes (200: 2 and 3, 300: 4 and 5); the user picked the second one for each.
    [Fact]
    public void EachNestedMaterialGetsItsOwnAlternativeRecipe()
    {
        ReceteMamul Mamul(int recete, int malzeme) => new ReceteMamul { ReceteId = recete, MamulERPId = malzeme, Tur = MamulTuru.Mamul, Miktar = 1 };
        var mamuller = new List<ReceteMamul> { Mamul(1, 100), Mamul(2, 200), Mamul(3, 200), Mamul(4, 300), Mamul(5, 300) };
        var receteler = Enumerable.Range(1, 5).Select(x => new Recete { Id = x, UrunAgaciOlustur = true }).ToList();
        var sarflar = new List<ReceteSarf>
        {
            new ReceteSarf { ReceteId = 1, SarfERPId = 200, Miktar = 2 },
            new ReceteSarf { ReceteId = 1, SarfERPId = 300, Miktar = 3 },
        };
        // A node's key is its parent row's key, its level and its material id.
        var secimler = new List<AltUretimKirilimReceteSecim>
        {
            new AltUretimKirilimReceteSecim { Key = "-0-100-100-1-1-200", SecilenReceteId = 3 },
            new AltUretimKirilimReceteSecim { Key = "-0-100-100-1-1-300", SecilenReceteId = 5 },
        };

        var kirilimlar = new AltUretimKirilimService(Velnonix(), NullLoggerFactory.Instance).AltUretimKirilimlariniOlustur(
            new List<UretimSarf> { new UretimSarf { SarfERPId = 100, Miktar = 4 } }, secimler, receteler, mamuller, sarflar,
            new Uretim { FirmaNo = "1", DonemNo = 1 });

        // Each child hangs under the level-0 row and needs its recipe quantity times 4.
        Assert.Equal(new[] { (0, 100, 1, 4d, ""), (1, 200, 3, 8d, kirilimlar[0].Key), (1, 300, 5, 12d, kirilimlar[0].Key) },
            kirilimlar.Select(x => (x.Level, x.ReceteMamulId, x.ReceteId, x.IhtiyacSarfMiktari, x.ParentKey)));
    }

    // The saved order consumes material 200 (which has a recipe) on two lines, 2 and 3 in the
    // same unit.
    [Fact]
    public void MergingRepeatedMaterialLeavesTheOrdersLinesAsLoaded()
    {
        var recete = new Recete { Id = 1, FirmaNo = "1" };
        using var ctx = new UretimServisOzellikTests.ListeContext().Ekle(recete)
            .Ekle(new ReceteMamul { ReceteId = 1, Recete = recete, MamulERPId = 200, Tur = MamulTuru.Mamul, Miktar = 1 });
        var uretim = new Uretim { FirmaNo = "1" };
        uretim.Sarflar.AddRange(new[] { new UretimSarf { SarfERPId = 200, Miktar = 2 }, new UretimSarf { SarfERPId = 200, Miktar = 3 } });

        var sarflar = new AltUretimKirilimService(new VELNONIXUnitOfWork(null, ctx, new LogoContext(new BosErp()), NullLoggerFactory.Instance),
            NullLoggerFactory.Instance).AnaUretimAltUretimKirilimlariniOlustur(uretim);

        Assert.Equal(5, Assert.Single(sarflar).Miktar);
        Assert.Equal(new[] { 2d, 3d }, uretim.Sarflar.Select(x => x.Miktar));
    }
}
