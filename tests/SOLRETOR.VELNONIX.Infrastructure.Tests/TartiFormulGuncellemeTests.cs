using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations;
using SOLRETOR.VELNONIX.Infrastructure.Modules.OzellikModulu;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

// The weighing properties (TARTIOZELLIK) that the schema changes V001, V002, ... seed and rename,
// as a freshly migrated database holds them, and their seeded formulas.
public class TartiFormulGuncellemeTests
{
    sealed class Kaydedici : IMigrator
    {
        public List<string> Komutlar = new();
        public string VELNONIXVeritabani => "RMES";
        public string LOGOVeritabani => "LOGO";
        public void ExecuteNonQuery(string query) => Komutlar.Add(query);
        public void ExecuteNonQuery(string query, params SqlParameter[] parameters) => Komutlar.Add(query);
        public void ExecuteNonQuery(string query, bool useTransaction) => Komutlar.Add(query);
        public void ExecuteNonQuery(string query, int commandTimeout) => Komutlar.Add(query);
        public DataTable ExecuteDataTable(string query, params SqlParameter[] parameters) => new DataTable();
    }

    // Every schema change runs in order; the TARTIOZELLIK inserts and updates are then replayed
    // on a list of (SIRALAMA, ACK, TUR, VTEXT) rows, and each formula (TUR 6) is evaluated with
    // every other property's value set to its SIRALAMA.
    [Fact]
    public void SeededFormulasResolveEveryWeighing()
    {
        var kaydedici = new Kaydedici();
        foreach (var v in typeof(IDbMigration).Assembly.GetTypes().Where(x => Regex.IsMatch(x.Name, @"^V\d+$")).OrderBy(x => int.Parse(x.Name.Substring(1))))
            ((IDbMigration)Activator.CreateInstance(v)).Migrate(kaydedici);

        var satirlar = new List<string[]>();
        foreach (var sql in kaydedici.Komutlar.Where(x => Regex.IsMatch(x, @"\bTARTIOZELLIK\b") && !x.Contains("CREATE TABLE")))
        {
            Match ekle = Regex.Match(sql, @"INSERT INTO TARTIOZELLIK \(.*?\)\s*VALUES\s*\((\d+)\s*,\s*'([^']*)'\s*,\s*(\d+)\s*,\s*'?([^',]*)'?\s*,", RegexOptions.Singleline);
            Match ad = Regex.Match(sql, @"^UPDATE TARTIOZELLIK Set ACK ='([^']*)' WHERE SIRALAMA = (\d+) ?$");
            Match formul = Regex.Match(sql, @"^UPDATE TARTIOZELLIK SET VTEXT = '([^']*)' WHERE ACK = '([^']*)' AND VTEXT = '([^']*)'$");
            if (ekle.Success)
                satirlar.Add(new[] { ekle.Groups[1].Value, ekle.Groups[2].Value, ekle.Groups[3].Value, ekle.Groups[4].Value.Trim() });
            else if (ad.Success)
                satirlar.Where(x => x[0] == ad.Groups[2].Value).ToList().ForEach(x => x[1] = ad.Groups[1].Value);
            else if (formul.Success)
                satirlar.Where(x => x[1] == formul.Groups[2].Value && x[3] == formul.Groups[3].Value).ToList().ForEach(x => x[3] = formul.Groups[1].Value);
            else
                Assert.Fail("Unread statement: " + sql);
        }

        var degerler = satirlar.Where(x => x[2] != "6").Select(x => new TartiOzellikDegerDTO { ACK = x[1], DEGER = x[0] }).ToList();
        var sonuclar = satirlar.Where(x => x[2] == "6").Select(x => (x[1], new FormulModul().TartiFormulDegerHesapla(x[3], degerler)));

        // SONUC = D2 + TARTIM = 2 + 1; SONUC2 = TARTIM2 + D3 + D4 + D9 = 6 + 3 + 4 + 9.
        Assert.Equal(new[] { ("SONUC", "3"), ("SONUC2", "22") }, sonuclar);
    }
}
