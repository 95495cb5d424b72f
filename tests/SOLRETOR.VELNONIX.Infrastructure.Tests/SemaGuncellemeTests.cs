using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Tests;

public class SemaGuncellemeTests
{
    // EF selects every mapped column, so a table or column that no schema change (V001, V002, ...)
    // names together with its table is missing on a database those changes built.
    [Fact]
    public void ModelinHerTabloVeKolonu_BirVDosyasindaTablosuylaBirlikteGecer()
    {
        var klasor = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(klasor.FullName, "SOLRETOR.VELNONIX.Infrastructure")))
        {
            klasor = klasor.Parent;
        }
        var vDosyalari = Directory.GetFiles(Path.Combine(klasor.FullName, "SOLRETOR.VELNONIX.Infrastructure", "src", "DataAccess", "Migrations"), "V*.cs")
            .Select(x => Regex.Matches(File.ReadAllText(x), @"\w+").Select(m => m.Value).ToHashSet(StringComparer.OrdinalIgnoreCase))
            .ToList();

        using var ctx = new VELNONIXDbContext(new DbContextOptionsBuilder<VELNONIXDbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=RMES;TrustServerCertificate=True").Options);
        var eksikler = ctx.Model.GetRelationalModel().Tables
            .Where(x => x.Name != nameof(UrunAgaciDTO)) // read only through raw SQL; names no real table
            .SelectMany(x => x.Columns.Select(c => new[] { x.Name, c.Name }))
            .Where(x => !vDosyalari.Any(v => v.Contains(x[0]) && v.Contains(x[1])))
            .Select(x => x[0] + "." + x[1])
            .ToList();

        Assert.Empty(eksikler);
    }

    // 011's start migrates each file database through this context; like every other connection
    // of the program it must accept a server with its own certificate.
    [Fact]
    public void DosyaVeritabaniBaglantisi_SunucuSertifikasinaGuvenir()
    {
        var velnonix = new VELNONIXUnitOfWork(new DatabaseOptions { DataSource = "127.0.0.1", UserId = "sa", Password = "x", ConnectionTimeout = 15 },
            null, null, NullLoggerFactory.Instance);

        using var dosyaDb = velnonix.GetDosyaDbContext("VELNONIX_DOSYA");

        Assert.True(new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(dosyaDb.Database.GetConnectionString()).TrustServerCertificate);
    }
}
