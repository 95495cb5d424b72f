/*
 * Checks that in a batch run over stock slips 1 and 2, a slip whose save fails does not carry its
 * tracked changes into the next slip's save. One interceptor suppresses connection opening and
 * answers the transfer slip query with a single slip row built from the entity model. Every other
 * query gets no rows. At each save it records the ids of the modified DepoTransferFisi entries. It
 * throws on the first save and reports one affected row on later ones.
 */
using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

public class BasarisizFisDegisiklikTests
{
    [Fact]
    public async Task Toplu_islemede_kaydi_basarisiz_fisin_degisiklikleri_sonraki_fisin_kaydina_girmez()
    {
        var vt = new IkiFisliSelnotia();
        // The SQL Server provider shapes the SQL that the interceptor parses; because connection
        // opening is suppressed, no server is reached.
        var context = new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA;TrustServerCertificate=True")
            .AddInterceptors(vt)
            .Options);
        // Logo inside a transaction: one open period, warehouse 1, new records get id 77.
        var erp = new BosERP { HasTransaction = true, YeniKayitId = 77 };
        // BEGDATE MinValue to ENDDATE MaxValue puts any slip date inside this period.
        erp.Tablolar[typeof(L_CAPIPERIOD)] = new List<L_CAPIPERIOD> { new() { FIRMNR = 1, NR = 1, BEGDATE = DateTime.MinValue, ENDDATE = DateTime.MaxValue } };
        erp.Tablolar[typeof(L_CAPIWHOUSE)] = new List<L_CAPIWHOUSE> { new() { FIRMNR = 1, NR = 1 } };
        var selnotia = new SELNOTIAUnitOfWork(context, erp, null, NullLoggerFactory.Instance);

        // Slips 1 and 2 go through one batch call, each with its own save.
        var sonuc = await selnotia.ServiceContext.DepoTransferFisiService.ERPStokFisleriniIsleAsync([1, 2], 1);

        // The first save throws, so slip 1 counts as failed and slip 2 as done.
        Assert.Equal((1, 1), (sonuc.BasarisizAdet, sonuc.BasariliAdet));
        // If slip 1's modified entry had stayed tracked, the second save would have listed [1, 2].
        Assert.Equal([[1], [2]], vt.KaydedilenFisIdleri);
    }

    /// <summary>
    /// Answers a transfer slip query with one slip (no lines) of the asked id and anything else
    /// with no rows; records the slips each save would update, failing the first save.
    /// </summary>
    private sealed class IkiFisliSelnotia : DbCommandInterceptor, IDbConnectionInterceptor, ISaveChangesInterceptor
    {
        /// <summary>
        /// One inner list for each save, in call order.
        /// </summary>
        public List<List<int>> KaydedilenFisIdleri { get; } = [];

        /// <summary>
        /// Connection opening is suppressed, so the context works with no server.
        /// </summary>
        public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            var cevap = new DataTable();
            // Only the transfer slip query gets a row; an empty table means no lines and no other
            // data.
            if (command.CommandText.Contains("FROM [DepoTransferFisi] AS"))
            {
                // Skips the 7 characters of "SELECT " and splits the select list, so "[d].[Id],
                // [d].[FirmaNo]" becomes ["[d", "Id]"] and ["[d", "FirmaNo]"].
                var sutunlar = command.CommandText[7..command.CommandText.IndexOf("\nFROM ")].Split(", ").Select(x => x.Trim().Split("].[")).ToList();
                var fisTuru = eventData.Context!.Model.FindEntityType(typeof(DepoTransferFisi))!;
                // Columns under any alias other than the first, which come from joined tables, get
                // DBNull; the first parameter is taken as the requested slip id.
                var satir = sutunlar.Select(x => x[0] != sutunlar[0][0] ? DBNull.Value : Deger(fisTuru.GetProperties().First(p => p.GetColumnName() == x[1].TrimEnd(']')), command.Parameters[0].Value!)).ToArray();
                // The columns are untyped and unnamed, so the values must sit in select order.
                sutunlar.ForEach(x => cevap.Columns.Add(null, typeof(object)));
                cevap.Rows.Add(satir);
            }
            return InterceptionResult<DbDataReader>.SuppressWithResult(cevap.CreateDataReader());
        }

        private static object Deger(Microsoft.EntityFrameworkCore.Metadata.IProperty p, object id)
        {
            // Uses the stored type behind any value converter, then unwraps Nullable and enums, so
            // an enum stored as int yields int.
            var tur = p.GetTypeMapping().Converter?.ProviderClrType ?? p.ClrType;
            tur = Nullable.GetUnderlyingType(tur) ?? tur;
            tur = tur.IsEnum ? Enum.GetUnderlyingType(tur) : tur;
            // Id gets the requested id; otherwise strings get "A", nullable properties DBNull,
            // bool false, DateTime today, and other types 1 converted to their type, such as
            // (short)1.
            return p.Name == "Id" ? id : tur == typeof(string) ? "A" : p.IsNullable ? DBNull.Value : tur == typeof(bool) ? false : tur == typeof(DateTime) ? DateTime.Today : Convert.ChangeType(1, tur);
        }

        public ValueTask<InterceptionResult<int>> SavingChangesAsync(DbContextEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
        {
            // Takes the ids of every DepoTransferFisi in Modified state at the moment of this
            // save.
            KaydedilenFisIdleri.Add(eventData.Context!.ChangeTracker.Entries<DepoTransferFisi>().Where(x => x.State == EntityState.Modified).Select(x => x.Entity.Id).ToList());
            // Only the first save fails; the later ones are suppressed with one affected row.
            if (KaydedilenFisIdleri.Count == 1)
            {
                throw new DbUpdateException("Kayıt başarısız");
            }
            return ValueTask.FromResult(InterceptionResult<int>.SuppressWithResult(1));
        }
    }
}
