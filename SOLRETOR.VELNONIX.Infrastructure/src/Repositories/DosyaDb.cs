/*
 * Stores files in a RESIMDATA2 table that can sit in any database the caller names, using raw SQL
 * with a bracketed database name. The read methods first confirm through DosyaTablosuVarMi that
 * the database and table exist, and otherwise return an empty list, null or 0. Ekle,
 * AciklamaGuncelle and Sil run without that check. Filters on type, module and record are composed
 * by the context on top of the raw SELECT.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class DosyaDb : Repository<Dosya>
    {
        private const string TableName = "RESIMDATA2";

        public DosyaDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Brackets the name and doubles any closing bracket inside it, so "ab]c" becomes "[ab]]c]"
        /// and null becomes "[]".
        /// </summary>
        private static string VeritabaniAdi(string veritabani)
        {
            return "[" + (veritabani ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Reads the full rows, file content included, for one type and module.
        /// </summary>
        public List<Dosya> Bul(string veritabani, DosyaTuru tur, int modulId)
        {
            if (!DosyaTablosuVarMi(veritabani))
            {
                return new List<Dosya>();
            }

            return DbContext.Dosyalar.FromSqlRaw($"SELECT * FROM {VeritabaniAdi(veritabani)}.dbo.{TableName}")
                .Where(x => (int)x.Tur == (int)tur && x.ModulId == modulId).ToList();
        }

        /// <summary>
        /// Uses the same filter as the four-argument Bul, but the file content column RDATA is
        /// selected as NULL, so it is never read.
        /// </summary>
        public List<Dosya> BulDatasiz(string veritabani, DosyaTuru tur, int modulId, int kayitId)
        {
            if (!DosyaTablosuVarMi(veritabani))
            {
                return new List<Dosya>();
            }

            return DbContext.Dosyalar.FromSqlRaw($"SELECT ID, TIP, MREF, DATAREF, ACK, AciklamaAlani, NULL AS RDATA FROM {VeritabaniAdi(veritabani)}.dbo.{TableName}")
                .Where(x => (int)x.Tur == (int)tur && x.ModulId == modulId && x.KayitId == kayitId).ToList();
        }

        public List<Dosya> Bul(string veritabani, DosyaTuru tur, int modulId, int kayitId)
        {
            if (!DosyaTablosuVarMi(veritabani))
            {
                return new List<Dosya>();
            }

            return DbContext.Dosyalar.FromSqlRaw($"SELECT * FROM {VeritabaniAdi(veritabani)}.dbo.{TableName}")
                .Where(x => (int)x.Tur == (int)tur && x.ModulId == modulId && x.KayitId == kayitId).ToList();
        }

        public Dosya IdIleBul(string veritabani, int id)
        {
            if (!DosyaTablosuVarMi(veritabani))
            {
                return null;
            }

            return DbContext.Dosyalar.FromSqlRaw($"SELECT * FROM {VeritabaniAdi(veritabani)}.dbo.{TableName}")
                .FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Returns the highest Id, or 0 when the table is missing or has no rows.
        /// </summary>
        public int SonIdBul(string veritabani)
        {
            if (!DosyaTablosuVarMi(veritabani))
            {
                return 0;
            }

            return DbContext.Dosyalar.FromSqlRaw($"SELECT * FROM {VeritabaniAdi(veritabani)}.dbo.{TableName}")
                .OrderByDescending(x => x.Id)
                .FirstOrDefault()?.Id ?? 0;
        }

        public void Ekle(string veritabani, Dosya dosya)
        {
            // Columns map to the arguments by position: TIP from Tur, DATAREF from ModulId, MREF
            // from KayitId, ACK from Ad, RDATA from Data and AciklamaAlani from Aciklama, so both
            // lists must keep the same order. ID is not supplied.
            string sql = $"INSERT INTO {VeritabaniAdi(veritabani)}.[dbo].[{TableName}] ([TIP] ,[DATAREF] ,[MREF] ,[ACK] ,[RDATA] ,[AciklamaAlani]) VALUES (@p0,@p1,@p2,@p3,@p4,@p5)";
            DbContext.Database.ExecuteSqlRaw(sql, dosya.Tur, dosya.ModulId, dosya.KayitId, dosya.Ad, dosya.Data,
                dosya.Aciklama);
        }

        public void AciklamaGuncelle(string veritabani, int id, string aciklama)
        {
            string sql = $"UPDATE {VeritabaniAdi(veritabani)}.[dbo].[{TableName}] SET [AciklamaAlani] = @p0 WHERE [ID] = @p1";
            DbContext.Database.ExecuteSqlRaw(sql, aciklama, id);
        }

        public void Sil(string veritabani, int id)
        {
            string sql = $"DELETE FROM {VeritabaniAdi(veritabani)}.[dbo].[{TableName}] WHERE [ID] = {id}";
            DbContext.Database.ExecuteSqlRaw(sql);
        }

        public bool DosyaVeritabaniVarMi(string veritabani)
        {
            if (string.IsNullOrWhiteSpace(veritabani))
            {
                return false;
            }

            // The script raises error 51000 when no database has that name. Any exception,
            // including a failed connection, is read as false.
            string sql = @"
IF NOT EXISTS(SELECT name FROM sys.databases WHERE name = @p0)
BEGIN
    THROW 51000, 'Veritabanı bulunamadı', 1
END";
            try
            {
                DbContext.Database.ExecuteSqlRaw(sql, veritabani);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public bool DosyaTablosuVarMi(string veritabani)
        {
            if (string.IsNullOrWhiteSpace(veritabani))
            {
                return false;
            }

            if (!DosyaVeritabaniVarMi(veritabani))
            {
                return false;
            }

            // The connection is opened only if it was closed, and closed afterwards only in that
            // case, so a connection the context already holds open stays open for its owner.
            var connection = DbContext.Database.GetDbConnection();
            var shouldCloseConnection = connection.State != System.Data.ConnectionState.Open;
            try
            {
                if (shouldCloseConnection)
                {
                    connection.Open();
                }

                using (var command = connection.CreateCommand())
                {
                    // OBJECT_ID with type N'U' looks for a user table. The full bracketed name is
                    // passed as a parameter, and the query gives 1 when the table is found and 0
                    // otherwise.
                    command.CommandText = "SELECT CASE WHEN OBJECT_ID(@ad, N'U') IS NULL THEN 0 ELSE 1 END";
                    var parametre = command.CreateParameter();
                    parametre.ParameterName = "@ad";
                    parametre.Value = $"{VeritabaniAdi(veritabani)}.[dbo].[{TableName}]";
                    command.Parameters.Add(parametre);
                    var sonuc = command.ExecuteScalar();
                    return sonuc != null && sonuc != System.DBNull.Value && System.Convert.ToInt32(sonuc) == 1;
                }
            }
            catch
            {
                // Any error while checking counts as a missing table.
                return false;
            }
            finally
            {
                if (shouldCloseConnection && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }
    }
}
