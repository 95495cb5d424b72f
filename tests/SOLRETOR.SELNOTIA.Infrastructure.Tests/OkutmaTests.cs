using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// Scans on a loading slip and a purchase return slip, as the terminal sends them.
/// </summary>
public class OkutmaTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets its own environment and
    /// the ERP tables one test sets never reach another.
    /// </summary>
    private readonly Ortam _ortam = new();

    [Fact]
    public void SatirMiktarEkle_fills_a_line_kept_in_pieces_only_up_to_its_room_when_boxes_are_scanned()
    {
        // Unit 7 is the piece, unit 9 a box of 12.
        _ortam.ERP.Tablolar[typeof(LG_FFF_UNITSETL)] = new List<LG_FFF_UNITSETL>
        {
            new() { LOGICALREF = 7, CONVFACT1 = 1, CONVFACT2 = 1 },
            new() { LOGICALREF = 9, CONVFACT1 = 1, CONVFACT2 = 12 },
        };
        // Both lines point at this one goods issue slip, as lines of the same issue would.
        var cikisFisi = new MalCikisFisi();
        // Each loading line wraps a goods issue line for item 501 in unit 7. It has factors 1/1
        // and a planned quantity of 12, so each line has room for 12 pieces.
        MalCikisYuklemeFisSatiri Satir(int id) => new()
        {
            MalCikisFisSatiriId = id,
            MalCikisFisSatiri = new() { Id = id, Fis = cikisFisi, Tur = MalCikisFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = 12 },
        };
        var fis = new MalCikisYuklemeFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Satirlar = [Satir(1), Satir(2)] };
        var manager = new MalCikisYuklemeFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        // Two boxes of unit 9 are 2 × 12 = 24 pieces. The first line takes 12 up to its planned
        // 12, and the remaining 12 go to the second line.
        manager.SatirMiktarEkle(501, 2, new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme, BirimId = 9 });

        // Both lines end exactly full, so no line was filled past its planned quantity and nothing
        // was left unplaced.
        Assert.Equal([12d, 12d], fis.Satirlar.Select(x => x.Miktar));
    }

    [Fact]
    public void BarkodIleMalzemeEkle_refuses_a_repeat_check_number_already_on_the_slip_without_adding_quantity()
    {
        // The line already holds 2 and has recorded repeat-check number 0001.
        var satir = new SatinAlmaIadeFisSatiri { SiraNo = 1, Tur = SatinAlmaIadeFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, Miktar = 2 };
        satir.Kontroller.Add(new() { KontrolNo = "0001" });
        var fis = new SatinAlmaIadeFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Islem = SatinAlmaIadeFisiIslem.Kontrol, Satirlar = [satir] };
        // The template-answering unit of work lets the manager decode the barcode: the item code
        // resolves to id 501 through the ERP item table.
        var manager = new SatinAlmaIadeFisiManager(SablonluUnitOfWork(), fis, false, 1);

        // In "ITM5010001", characters 1-6 give ITM501 (item 501) and 7-10 give 0001, the check
        // number the line already has.
        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMalzemeEkle("ITM5010001", 1, 3, new SatinAlmaIadeFisiManagerMalzemeEkleBilgiler { SatirTuru = SatinAlmaIadeFisSatiriTuru.Malzeme }));

        Assert.Equal("Bu barkod daha önce okutulduğu için işlem yapılamaz", hata.Message);
        // The refused scan must leave the quantity at its earlier 2.
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void BarkodIleMiktarEkle_refuses_a_repeat_check_number_already_on_the_loading_slip_without_adding_quantity()
    {
        // A loading line for item 501 that already holds 2, wrapped around its goods issue line.
        var satir = new MalCikisYuklemeFisSatiri { MalCikisFisSatiri = new() { Fis = new MalCikisFisi(), Tur = MalCikisFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, PlanlamaMiktari = 12 }, Miktar = 2 };
        // Recording 0001 on the loading line itself is what makes the same scan a repeat.
        satir.Kontroller.Add(new() { KontrolNo = "0001" });
        var fis = new MalCikisYuklemeFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Satirlar = [satir] };
        var manager = new MalCikisYuklemeFisiManager(SablonluUnitOfWork(), fis, false, 1);

        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMiktarEkle("ITM5010001", 1, 3, new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme }));

        Assert.Equal("Bu barkod daha önce okutulduğu için işlem yapılamaz", hata.Message);
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void BarkodIleMalzemeCikar_on_the_loading_slip_refuses_a_repeat_check_number_not_on_the_slip_without_removing_quantity()
    {
        // No check number is recorded on this line, so removing a scan carrying 0001 has nothing
        // to match.
        var satir = new MalCikisYuklemeFisSatiri { MalCikisFisSatiri = new() { Fis = new MalCikisFisi(), Tur = MalCikisFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, PlanlamaMiktari = 12 }, Miktar = 2 };
        var fis = new MalCikisYuklemeFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Satirlar = [satir] };
        var manager = new MalCikisYuklemeFisiManager(SablonluUnitOfWork(), fis, false, 1);

        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMalzemeCikar("ITM5010001", 1, 3, new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme }));

        // On the loading slip's removal this message uses a different verb form from the other
        // refusals, and each assertion pins its text exactly.
        Assert.Equal("Bu barkod daha önce okunduğu için işlem yapılamaz", hata.Message);
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void BarkodIleMalzemeCikar_on_the_return_slip_refuses_a_repeat_check_number_not_on_the_slip_without_removing_quantity()
    {
        // Return row with quantity 2 and no recorded check numbers.
        var satir = new SatinAlmaIadeFisSatiri { SiraNo = 1, Tur = SatinAlmaIadeFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, Miktar = 2 };
        var fis = new SatinAlmaIadeFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Islem = SatinAlmaIadeFisiIslem.Kontrol, Satirlar = [satir] };
        var manager = new SatinAlmaIadeFisiManager(SablonluUnitOfWork(), fis, false, 1);

        var hata = Assert.Throws<InvalidOperationException>(() => manager.BarkodIleMalzemeCikar("ITM5010001", 1, 3, new SatinAlmaIadeFisiManagerMalzemeCikarBilgiler { SatirTuru = SatinAlmaIadeFisSatiriTuru.Malzeme }));

        Assert.Equal("Bu barkod daha önce okutulduğu için işlem yapılamaz", hata.Message);
        Assert.Equal(2, satir.Miktar);
    }

    [Fact]
    public void MalzemeEkle_fills_a_return_row_kept_in_pieces_only_up_to_its_room_when_boxes_are_added()
    {
        // Unit 7 is the piece, unit 9 a box of 12.
        _ortam.ERP.Tablolar[typeof(LG_FFF_UNITSETL)] = new List<LG_FFF_UNITSETL>
        {
            new() { LOGICALREF = 7, CONVFACT1 = 1, CONVFACT2 = 1 },
            new() { LOGICALREF = 9, CONVFACT1 = 1, CONVFACT2 = 12 },
        };
        // Each return row is item 501 in pieces with factors 1/1 and a planned quantity of 12.
        SatinAlmaIadeFisSatiri Satir(short siraNo) => new() { SiraNo = siraNo, Tur = SatinAlmaIadeFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 7, Carpan1 = 1, Carpan2 = 1, PlanlamaMiktari = 12 };
        var fis = new SatinAlmaIadeFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Islem = SatinAlmaIadeFisiIslem.Kontrol, Satirlar = [Satir(1), Satir(2)] };
        var manager = new SatinAlmaIadeFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        // Two boxes are 24 pieces. Row 1 fills to 12 and row 2 takes the other 12, as on the
        // loading slip.
        manager.MalzemeEkle(501, 2, new SatinAlmaIadeFisiManagerMalzemeEkleBilgiler { SatirTuru = SatinAlmaIadeFisSatiriTuru.Malzeme, BirimId = 9 });

        Assert.Equal([12d, 12d], fis.Satirlar.Select(x => x.Miktar));
    }

    [Fact]
    public void MalzemeCikar_takes_pieces_off_a_loading_line_kept_in_boxes()
    {
        // Unit 7 is the piece, unit 9 a box of 12.
        _ortam.ERP.Tablolar[typeof(LG_FFF_UNITSETL)] = new List<LG_FFF_UNITSETL>
        {
            new() { LOGICALREF = 7, CONVFACT1 = 1, CONVFACT2 = 1 },
            new() { LOGICALREF = 9, CONVFACT1 = 1, CONVFACT2 = 12 },
        };
        // This line is kept in boxes (unit 9). It is planned at 2 boxes and holds 2.
        var satir = new MalCikisYuklemeFisSatiri { MalCikisFisSatiri = new() { Fis = new MalCikisFisi(), Tur = MalCikisFisSatiriTuru.Malzeme, UrunId = 501, BirimId = 9, PlanlamaMiktari = 2 }, Miktar = 2 };
        var fis = new MalCikisYuklemeFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, Satirlar = [satir] };
        var manager = new MalCikisYuklemeFisiManager(_ortam.UnitOfWork(), fis, false, 1);

        // Six pieces of unit 7 are 6 / 12 = 0.5 box in the line's unit, so 2 − 0.5 leaves 1.5.
        manager.MalzemeCikar(501, 6, new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler { SatirTuru = MalCikisFisSatiriTuru.Malzeme, BirimId = 7 });

        Assert.Equal(1.5, satir.Miktar);
    }

    /// <summary>
    /// A unit of work whose SELNOTIA context answers with template 3: item code in characters 1-6,
    /// repeat-check number in 7-10; item ITM501 is id 501.
    /// </summary>
    private SELNOTIAUnitOfWork SablonluUnitOfWork() => SablonluUnitOfWork(_ortam);

    internal static SELNOTIAUnitOfWork SablonluUnitOfWork(Ortam ortam)
    {
        // Template 3 has two index fields. Characters 1-6 hold the item code and characters 7-10
        // hold the repeat-check number.
        var sablonlu = new SablonluSelnotia(new BarkodSablonu
        {
            Id = 3,
            Aciklama = "Koli etiketi",
            Alanlar =
            [
                new() { Id = 1, BarkodSablonuId = 3, Tur = BarkodSablonAlanTuru.Indeks, VeriTuru = BarkodSablonAlaniVeriTuru.MalzemeKodu, BaslangicIndeksi = 1, Uzunluk = 6 },
                new() { Id = 2, BarkodSablonuId = 3, Tur = BarkodSablonAlanTuru.Indeks, VeriTuru = BarkodSablonAlaniVeriTuru.TekrarKontrolu, BaslangicIndeksi = 7, Uzunluk = 4 },
            ]
        });
        ortam.ERP.Tablolar[typeof(LG_FFF_ITEMS)] = new List<LG_FFF_ITEMS> { new() { LOGICALREF = 501, CODE = "ITM501" } };
        // The connection string names a server, but the interceptor suppresses opening the
        // connection and answers every reader command, so nothing is sent.
        return new SELNOTIAUnitOfWork(new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA;TrustServerCertificate=True").AddInterceptors(sablonlu).Options), ortam.ERP, null, NullLoggerFactory.Instance);
    }

    /// <summary>
    /// Like <see cref="BosSelnotia"/>, but a query on [BarkodSablonu] gets the given template with its
    /// fields, one row per field as EF's single query reads them.
    /// </summary>
    internal sealed class SablonluSelnotia(BarkodSablonu sablon) : DbCommandInterceptor, IDbConnectionInterceptor
    {
        /// <summary>
        /// Suppressing the open lets EF go on without a server.
        /// </summary>
        public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            var cevap = new DataTable();
            // An EXISTS test gets one row holding false, so any existence check on this context
            // finds nothing stored.
            if (command.CommandText.StartsWith("SELECT CASE") && command.CommandText.Contains("WHEN EXISTS"))
            {
                cevap.Columns.Add("Var", typeof(bool));
                cevap.Rows.Add(false);
            }
            else if (command.CommandText.Contains("FROM [BarkodSablonu]"))
            {
                // The outer select lists the template's columns under one alias, then the field's.
                var model = eventData.Context!.Model;
                // Reads each "[alias].[column]" pair from the select list, meaning the text before
                // the first FROM. The pairs keep the order in which the query lists its columns.
                var kolonlar = Regex.Matches(command.CommandText[..command.CommandText.IndexOf("FROM")], @"\[(\w+)\]\.\[(\w+)\]")
                    .Select(m => (Takma: m.Groups[1].Value, Kolon: m.Groups[2].Value)).ToList();
                // The first pair's alias is taken as the template's. Any other alias is treated as
                // the field table's.
                var sablonTakmasi = kolonlar[0].Takma;
                // Matches each column to the entity property whose column name it is. First throws
                // if the model has no such column.
                var ozellikler = kolonlar.Select(k => model.FindEntityType(k.Takma == sablonTakmasi ? typeof(BarkodSablonu) : typeof(BarkodSablonAlani))!
                    .GetProperties().First(p => p.GetColumnName() == k.Kolon)).ToList();
                foreach (var p in ozellikler)
                {
                    // A value converter changes the type the database holds, so the column takes
                    // the provider type. Nullable is unwrapped because DataTable columns cannot be
                    // Nullable types.
                    var tip = p.GetTypeMapping().Converter?.ProviderClrType ?? p.ClrType;
                    // Columns are added unnamed in select-list order, so each value lines up by
                    // position with the column EF asked for.
                    cevap.Columns.Add(null, Nullable.GetUnderlyingType(tip) ?? tip);
                }
                // One row per field. Template columns repeat the same values on every row, and
                // field columns change, as a joined single query returns them. A template with no
                // fields gives no rows.
                foreach (var alan in sablon.Alanlar)
                    cevap.Rows.Add(ozellikler.Select(p =>
                    {
                        // The property's declaring type picks whether the value comes from the
                        // template or from the current field.
                        var deger = p.PropertyInfo!.GetValue(p.DeclaringType.ClrType == typeof(BarkodSablonu) ? sablon : alan);
                        return p.GetTypeMapping().Converter?.ConvertToProvider(deger) ?? deger;
                    }).ToArray());
            }
            // Any other command gets a table with no columns and no rows.
            return InterceptionResult<DbDataReader>.SuppressWithResult(cevap.CreateDataReader());
        }
    }
}
