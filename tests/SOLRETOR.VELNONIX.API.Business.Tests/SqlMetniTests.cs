using SOLRETOR.VELNONIX.API.Core;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business.Tests;

/// <summary>The SQL text 009's QueryBuilder and 015's SelectQueryBuilder hand to the server.</summary>
public class SqlMetniTests
{
    /// <summary>Records what a select would send, in place of a SQL Server connection.</summary>
    private sealed class Kayit : IDbOperations
    {
        /// <summary>
        /// Text of the last read. Null until a read happens.
        /// </summary>
        public string Sorgu;
        public DbParameter[] Parametreler;
        /// <summary>
        /// Any non-query path throws, so a select that tried to execute a command would fail the
        /// test.
        /// </summary>
        public int ExecuteNonQuery(string query, params DbParameter[] parameters) => throw new NotSupportedException();
        public List<T> Read<T>(string query, params DbParameter[] parameters) where T : class, new()
        {
            Sorgu = query;
            Parametreler = parameters;
            return new List<T>();
        }
        /// <summary>
        /// The table gets this recorder as its operations, so its selects land in Read.
        /// </summary>
        public DbTable<T> GetTable<T>() where T : class, new() => new DbTable<T>(this);
    }

    [Fact]
    public void Select_KosullariVeSayfalamayiEkler_NotMappedAlaniAlmaz()
    {
        var kayit = new Kayit();
        kayit.GetTable<FormTanimi>().Select()
            .Where("TURREF = @turId", new DbParameter("@turId", 3))
            .Where("AKTIF = @aktif", new DbParameter("@aktif", true))
            .AddString("ORDER BY ID OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY")
            .ToList();

        // Each mapped column is listed as "[COLUMN] AS [Property]". Where conditions are joined
        // with AND in call order, and AddString text is appended unchanged.
        Assert.Equal("SELECT [ID] AS [Id], [TURREF] AS [TurId], [ACK] AS [Aciklama], [MODUL] AS [Modul], [AKTIF] AS [Aktif] FROM [FORMTANIMI]"
                     + " WHERE TURREF = @turId AND AKTIF = @aktif ORDER BY ID OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY", kayit.Sorgu);
        // Parameter values keep the order of the Where calls.
        Assert.Equal(new object[] { 3, true }, kayit.Parametreler.Select(x => x.Value));
    }

    [Fact]
    public void Select_AyniParametreAdiIkinciKezEklenmez()
    {
        var kayit = new Kayit();
        // Both conditions use the same parameter name with different values.
        kayit.GetTable<Operator>().Select()
            .Where("NO = @id", new DbParameter("@id", 1))
            .Where("NO <> @id", new DbParameter("@id", 2))
            .ToList();

        // Both conditions stay in the text.
        Assert.Equal("SELECT [NO] AS [Id], [OPERATOR] AS [Ad] FROM [OPERATOR] WHERE NO = @id AND NO <> @id", kayit.Sorgu);
        // Only the first @id is kept, so both conditions compare against 1.
        Assert.Equal(1, Assert.Single(kayit.Parametreler).Value);
    }

    [Fact]
    public void InsertIdDonduren_OutputIleIdyiDondurur_ParametrelerYerTutuculaUyar()
    {
        // A record for the insert test; the editing user is never set.
        var kayit = new ProsesKaliteFormKaydi { FormId = 4, UretimId = 9, KaydedenKullaniciId = 2, KayitTarihi = new DateTime(2024, 5, 1) };

        string sorgu = new QueryBuilder<ProsesKaliteFormKaydi>().CreateInsertQueryWithOutputId();
        var parametreler = new DataProvider<ProsesKaliteFormKaydi>().GetData(kayit).ToList();

        // OUTPUT inserted.ID sits between the column list and VALUES, so the insert returns the
        // new id. The ID column is not in the list.
        Assert.Equal("INSERT INTO [PROSESKALITEFORMKAYDI] ([FORMID],[URETIMID],[KAYIT_KULID],[KAYIT_TARIHI],[DUZENLEME_KULID],[DUZENLEME_TARIHI],[STATUS])"
                     + " OUTPUT inserted.ID VALUES (@FORMID,@URETIMID,@KAYIT_KULID,@KAYIT_TARIHI,@DUZENLEME_KULID,@DUZENLEME_TARIHI,@STATUS)", sorgu);
        // The auto-increment id is not sent, and a null column goes as DBNull.
        Assert.Equal(new[] { "FORMID", "URETIMID", "KAYIT_KULID", "KAYIT_TARIHI", "DUZENLEME_KULID", "DUZENLEME_TARIHI", "STATUS" }, parametreler.Select(x => x.SqlName));
        // The unset editing user goes as DBNull.Value. Parameter names carry no "@" while the
        // placeholders in the text do.
        Assert.Equal(DBNull.Value, parametreler.Single(x => x.SqlName == "DUZENLEME_KULID").Value);
    }

    [Fact]
    public void Select_PaketTablosundanOkur()
    {
        var kayit = new Kayit();
        kayit.GetTable<Paket>().Select().ToList();

        // Reads from the PAKET table, with ACK mapped to Ad.
        Assert.Equal("SELECT [ID] AS [Id], [ACK] AS [Ad], [BARKOD] AS [Barkod] FROM [PAKET]", kayit.Sorgu);
    }

    [Fact]
    public void Insert_KontrolSevkKimligiGondermez()
    {
        // The column list starts at FORMTANIMREF with no ID column, so the insert sends no
        // identity value.
        Assert.Equal("INSERT INTO [KONTROLSEVK] ([FORMTANIMREF],[MODUL],[UREF],[TUR],[LOGICALREF],[CODE],[NAME],[BIRIM],[MIKTAR],[MIKTARKONTROL],[ONAY],[EN],[BOY],[YUKSEKLIK],[DESI],[ACK])"
                     + " VALUES (@FORMTANIMREF,@MODUL,@UREF,@TUR,@LOGICALREF,@CODE,@NAME,@BIRIM,@MIKTAR,@MIKTARKONTROL,@ONAY,@EN,@BOY,@YUKSEKLIK,@DESI,@ACK)",
                     new QueryBuilder<KontrolSevk>().CreateInsertQuery());
    }

    [Fact]
    public void InsertIdDonduren_IdKolonuYoksaSqlKurulmaz()
    {
        // An entity without an id column has nothing to output, so building the statement throws.
        Assert.Throws<VELNONIXWebApiException>(() => new QueryBuilder<UserInfo>().CreateInsertQueryWithOutputId());
    }

    [Fact]
    public void Select_TanimliPaketIcerigi_IcerikVeAciklamaAyriKolonlardanOkunur()
    {
        var kayit = new Kayit();
        kayit.GetTable<TanimliPaketIcerik>().Select().Where("TPID = @tpid", new DbParameter("@tpid", 4)).ToList();

        // Reads the TANIMLIPAKETV2ICERIK table, with content (ICERIK) and description (ACK) as
        // separate columns.
        Assert.Equal("SELECT [ID] AS [Id], [TPID] AS [TanimliPaketId], [ICERIK] AS [Icerik], [ACK] AS [Aciklama], [MIKTAR] AS [Miktar]"
                     + " FROM [TANIMLIPAKETV2ICERIK] WHERE TPID = @tpid", kayit.Sorgu);
    }
}
