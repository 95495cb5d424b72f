/*
 * Tests MalCikisFisiManager edits on an issue slip held in memory. Each manager gets a fresh
 * context whose interceptor suppresses connection opening and answers existence checks with false.
 * It answers material parameter queries with a default line type for each item, while ERP data
 * comes from Ortam. The add and remove tests pass both items in one call and expect each line, one
 * of each type, to move by 1. The last test changes the reporting rate and checks that a line's
 * foreign amounts stay on its own rate.
 */
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// Several materials added or removed in one call on an issue slip, with no line type given: item
/// 501 defaults to promotion lines and item 502 to material lines.
/// </summary>
public class MalCikisFisiManagerTests
{
    /// <summary>
    /// New for each test, since xUnit builds a new instance each time.
    /// </summary>
    private readonly Ortam _ortam = new();

    /// <summary>
    /// Unit 7 with both factors 1, so quantities count one to one.
    /// </summary>
    private static MalCikisFisSatiri Satir(int urunId, MalCikisFisSatiriTuru tur, double planlama, double miktar) => new()
    {
        Tur = tur, UrunId = urunId, BirimId = 7, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = planlama, Miktar = miktar,
    };

    private MalCikisFisiManager Manager(params MalCikisFisSatiri[] satirlar)
    {
        // The spread copies line references, so tests read results on their own line objects.
        var fis = new MalCikisFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Islem = MalCikisFisiIslem.Kontrol, Satirlar = [.. satirlar] };
        var selnotia = new SELNOTIAUnitOfWork(new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA;TrustServerCertificate=True").AddInterceptors(new VarsayilanTurler()).Options), _ortam.ERP, null, NullLoggerFactory.Instance);
        return new MalCikisFisiManager(selnotia, fis, false, 1);
    }

    [Fact]
    public async Task MalzemeEkleAsync_gives_each_material_its_own_default_line_type()
    {
        // Planned 5 and taken 0 leave room for the added 1.
        var promosyon = Satir(501, MalCikisFisSatiriTuru.Promosyon, 5, 0);
        var malzeme = Satir(502, MalCikisFisSatiriTuru.Malzeme, 5, 0);
        var manager = Manager(promosyon, malzeme);

        // If one type were applied to both items, the line of the other type would stay at 0.
        await manager.MalzemeEkleAsync([new MalzemeEkleDto { MalzemeId = 501, Miktar = 1 }, new MalzemeEkleDto { MalzemeId = 502, Miktar = 1 }], new MalCikisFisiManagerMalzemeEkleBilgiler());

        Assert.Equal((1d, 1d), (promosyon.Miktar, malzeme.Miktar));
    }

    [Fact]
    public void MalzemeCikar_gives_each_material_its_own_default_line_type()
    {
        // Taken 2, so removing 1 leaves 1 on each line.
        var promosyon = Satir(501, MalCikisFisSatiriTuru.Promosyon, 0, 2);
        var malzeme = Satir(502, MalCikisFisSatiriTuru.Malzeme, 0, 2);
        var manager = Manager(promosyon, malzeme);

        manager.MalzemeCikar([501, 502], 1, new MalCikisFisiManagerMalzemeCikarBilgiler());

        Assert.Equal((1d, 1d), (promosyon.Miktar, malzeme.Miktar));
    }

    /// <summary>
    /// Like <see cref="BosSelnotia"/>, but the material parameter query gives item 501 the default
    /// type Promosyon and item 502 the default type Malzeme.
    /// </summary>
    internal sealed class VarsayilanTurler : DbCommandInterceptor, IDbConnectionInterceptor
    {
        public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            var cevap = new DataTable();
            // Any SELECT CASE ... WHEN EXISTS check gets false.
            if (command.CommandText.StartsWith("SELECT CASE") && command.CommandText.Contains("WHEN EXISTS"))
            {
                cevap.Columns.Add("Var", typeof(bool));
                cevap.Rows.Add(false);
            }
            else if (command.CommandText.Contains("FROM [MalzemeParametre]"))
            {
                // Single fails the test unless the query carries exactly one int parameter, which
                // is read as the material id.
                var malzemeId = command.Parameters.Cast<DbParameter>().Select(x => x.Value).OfType<int>().Single();
                // The type is stored as the enum's number in text, which is how the parameter
                // value is read back.
                var parametre = new MalzemeParametre
                {
                    ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, MalzemeId = malzemeId, Parametre = nameof(MalzemeParametreleri.VarsayilanMalzemeTuru),
                    Deger = ((int)(malzemeId == 501 ? VarsayilanMalzemeTuru.Promosyon : VarsayilanMalzemeTuru.Malzeme)).ToString(),
                };
                // The select lists the columns by name; each gets the matching property's value.
                var ozellikler = Regex.Matches(command.CommandText[..command.CommandText.IndexOf("FROM")], @"\[\w+\]\.\[(\w+)\]")
                    .Select(m => typeof(MalzemeParametre).GetProperty(m.Groups[1].Value)!).ToList();
                // Each column takes the property's type, in select order.
                foreach (var p in ozellikler)
                    cevap.Columns.Add(null, p.PropertyType);
                cevap.Rows.Add(ozellikler.Select(p => p.GetValue(parametre)).ToArray());
            }
            // Every other query gets no rows.
            return InterceptionResult<DbDataReader>.SuppressWithResult(cevap.CreateDataReader());
        }
    }

    [Fact]
    public void DovizKuruRaporlamaDegistir_keeps_local_currency_lines_on_the_transaction_rate()
    {
        var satir = Satir(502, MalCikisFisSatiriTuru.Malzeme, 0, 10);
        satir.BirimFiyat = 100;
        satir.DovizKuru = 20;
        // 100 / 20 = 5.
        satir.BirimFiyatDoviz = 5;
        var manager = Manager(satir);

        manager.DovizKuruRaporlamaDegistir(40);

        // Applying 40 would give 100 / 40 = 2.5 and 25; 5 and 10 x 5 = 50 show that the line kept
        // its rate of 20.
        Assert.Equal((5d, 50d), (satir.BirimFiyatDoviz, satir.TutarDoviz));
    }
}
