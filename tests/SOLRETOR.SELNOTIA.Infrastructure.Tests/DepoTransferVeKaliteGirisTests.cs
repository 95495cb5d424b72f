/*
 * Exercises two services of SELNOTIAUnitOfWork against an EF context whose database traffic is
 * intercepted. The first test creates a new transfer slip while the system setting ParaBirimi
 * reads IslemDovizi, then checks the slip's line and general currency types. The second builds and
 * saves a quality control form entry. It checks that a fixed image field's template file appears
 * in the entry but is not tracked as an entry value file when saved. The file store used returns
 * no files and refuses writes.
 */
using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Storage.Models;
using SOLRETOR.SELNOTIA.Storage.Services;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

public class DepoTransferVeKaliteGirisTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so tables set on this Ortam do not carry over
    /// between tests.
    /// </summary>
    private readonly Ortam _ortam = new();

    [Fact]
    public void Islem_dovizi_satirli_yeni_transfer_fisinin_genel_dovizi_yerel_para_birimidir()
    {
        // One division 0 under firm 1, holding warehouses 1 and 2.
        _ortam.ERP.Tablolar[typeof(L_CAPIDIV)] = new List<L_CAPIDIV> { new() { FIRMNR = 1, NR = 0, NAME = "Merkez" } };
        _ortam.ERP.Tablolar[typeof(L_CAPIWHOUSE)] = new List<L_CAPIWHOUSE> { new() { FIRMNR = 1, NR = 1, DIVISNR = 0, NAME = "A" }, new() { FIRMNR = 1, NR = 2, DIVISNR = 0, NAME = "B" } };
        // The interceptor suppresses connections, so the connection string only selects the SQL
        // Server provider.
        var context = new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA;TrustServerCertificate=True")
            .AddInterceptors(new ParaBirimiIslemDovizi())
            .Options);
        var selnotia = new SELNOTIAUnitOfWork(context, _ortam.ERP, null, NullLoggerFactory.Instance);

        var fis = selnotia.ServiceContext.DepoTransferFisiService.YeniFisOlustur("LOGODB", 1, 1, 1, 1, 2);

        // The line currency type follows the setting, while the general one stays local currency.
        Assert.Equal((DovizTuruSatirlar.IslemDovizi, DovizTuruGenel.YerelParaBirimi), (fis.DovizTuruSatirlar, fis.DovizTuruGenel));
    }

    [Fact]
    public async Task Sabit_goruntu_alaninin_sablon_dosyasi_giris_deger_dosyasi_olarak_kaydedilmez()
    {
        var kayitlar = new DegerDosyalariniSayan();
        var context = new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA;TrustServerCertificate=True")
            .AddInterceptors(kayitlar)
            .Options);
        var servis = new SELNOTIAUnitOfWork(context, _ortam.ERP, new BosDosyaDeposu(), NullLoggerFactory.Instance).ServiceContext.KaliteKontrolFormGirisiService;
        // One SabitGoruntu field, whose template file record links file 9 to field 3.
        var form = new KaliteKontrolFormu
        {
            Id = 42, ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1,
            Alanlar = [new() { Id = 3, Tur = KaliteKontrolFormAlanTuru.SabitGoruntu, Dosyalar = [new() { Id = 7, KaliteKontrolFormAlaniId = 3, DosyaId = 9 }] }]
        };

        var dto = await servis.GirisDtoOlusturAsync(form, null);
        await servis.KaydetTxAsync(dto, 1);

        // The built entry still lists file 9 on the field.
        Assert.Equal(9, Assert.Single(dto.Alanlar[0].Dosyalar).DosyaId);
        // No value-file entries were tracked at save, so the template file was not copied into the
        // entry's values.
        Assert.Equal(0, kayitlar.DegerDosyasi);
    }

    /// <summary>Answers the system settings query with ParaBirimi = IslemDovizi and anything else with no rows.</summary>
    private sealed class ParaBirimiIslemDovizi : DbCommandInterceptor, IDbConnectionInterceptor
    {
        public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            var cevap = new DataTable();
            // Only the settings query gets a row; every other read gets an empty table.
            if (command.CommandText.Contains("FROM [SistemParametre]"))
            {
                cevap.Columns.Add("ERPVeritabani", typeof(string));
                cevap.Columns.Add("FirmaNo", typeof(short));
                cevap.Columns.Add("DonemNo", typeof(short));
                cevap.Columns.Add("Parametre", typeof(string));
                cevap.Columns.Add("Deger", typeof(string));
                // One row for LOGODB, firm 1, period 1; the value is the enum's number as text,
                // and nameof keeps the parameter name in step with SistemParametreleri.
                cevap.Rows.Add("LOGODB", (short)1, (short)1, nameof(SistemParametreleri.ParaBirimi), ((int)DovizTuruSatirlar.IslemDovizi).ToString());
            }
            return InterceptionResult<DbDataReader>.SuppressWithResult(cevap.CreateDataReader());
        }
    }

    /// <summary>Saves nothing; counts the entry value files that would be written.</summary>
    private sealed class DegerDosyalariniSayan : SaveChangesInterceptor
    {
        /// <summary>
        /// Adds up across every save in the test.
        /// </summary>
        public int DegerDosyasi { get; private set; }

        public override InterceptionResult<int> SavingChanges(DbContextEventData e, InterceptionResult<int> result)
        {
            // Counts every tracked entry of this type whatever its state, so unchanged entries
            // count too.
            DegerDosyasi += e.Context!.ChangeTracker.Entries<KaliteKontrolFormGirisiDegerDosya>().Count();
            // The write is suppressed and one affected row is reported.
            return InterceptionResult<int>.SuppressWithResult(1);
        }
    }

    private sealed class BosDosyaDeposu : IDosyaDepoServisi
    {
        /// <summary>
        /// Any id list finds nothing.
        /// </summary>
        public Task<List<Dosya>> BulAsync(List<int> idler) => Task.FromResult(new List<Dosya>());
        /// <summary>
        /// Throws if the service tries to store a file, which fails the test.
        /// </summary>
        public Task<Dosya> KaydetAsync(string dosyaAdi, string icerikTuru, byte[] data, int kullaniciId) => throw new NotSupportedException();
    }
}
