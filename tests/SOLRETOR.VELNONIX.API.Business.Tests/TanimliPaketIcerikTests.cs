using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business.Tests;

public class TanimliPaketIcerikTests
{
    /// <summary>Records what a select would send, in place of a SQL Server connection.</summary>
    private sealed class Kayit : IDbOperations
    {
        public string Sorgu;
        public int ExecuteNonQuery(string query, params DbParameter[] parameters) => throw new NotSupportedException();
        public List<T> Read<T>(string query, params DbParameter[] parameters) where T : class, new()
        {
            Sorgu = query;
            return new List<T>();
        }
        public DbTable<T> GetTable<T>() where T : class, new() => new DbTable<T>(this);
    }

    [Fact]
    public void Select_IcerikVeAciklamaAyriKolonlardanOkunur()
    {
        var kayit = new Kayit();
        kayit.GetTable<TanimliPaketIcerik>().Select().Where("TPID = @tpid", new DbParameter("@tpid", 4)).ToList();

        Assert.Equal("SELECT [ID] AS [Id], [TPID] AS [TanimliPaketId], [ICERIK] AS [Icerik], [ACK] AS [Aciklama], [MIKTAR] AS [Miktar]"
                     + " FROM [TANIMLIPAKETV2ICERIK] WHERE TPID = @tpid", kayit.Sorgu);
    }
}
