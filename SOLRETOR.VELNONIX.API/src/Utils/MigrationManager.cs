using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations;

namespace SOLRETOR.VELNONIX.API.Utils
{
    /// <summary>
    /// Brings the VELNONIX database up to the newest schema change: the V classes (V001, V002, …)
    /// whose number is above the one recorded in VERS.DATAVERS run in number order, and after each
    /// one its number is written to VERS.DATAVERS, so a restart continues after the last one that
    /// completed.
    /// </summary>
    public class MigrationManager
    {
        private readonly IMigrator _migrator;
        private readonly ILogger _logger;

        public MigrationManager(IMigrator migrator, ILogger logger)
        {
            _migrator = migrator;
            _logger = logger;
        }

        /// <summary>
        /// Returns the names of the classes applied, in the order they ran; empty when the database
        /// is already current. A failing class stops the run with its exception, and neither it nor
        /// any later class is recorded.
        /// </summary>
        public List<string> GuncellemeleriUygula()
        {
            int kayitliNo = KayitliGuncellemeNoAl();
            var uygulananlar = new List<string>();

            foreach (var (no, guncelleme) in TumGuncellemeler().Where(x => x.No > kayitliNo))
            {
                string ad = guncelleme.GetType().Name;
                _logger.LogInformation("Veritabanı güncellemesi uygulanıyor: {Guncelleme}", ad);

                guncelleme.Migrate(_migrator);
                GuncellemeNoKaydet(no);
                uygulananlar.Add(ad);
            }

            return uygulananlar;
        }

        /// <summary>
        /// Every IDbMigration of the infrastructure assembly named V followed by its number, sorted
        /// by that number.
        /// </summary>
        public static List<(int No, IDbMigration Guncelleme)> TumGuncellemeler()
        {
            return typeof(IDbMigration).Assembly.GetTypes()
                .Where(x => typeof(IDbMigration).IsAssignableFrom(x) && !x.IsAbstract && Regex.IsMatch(x.Name, @"^V\d+$"))
                .Select(x => (No: int.Parse(x.Name.Substring(1)), Guncelleme: (IDbMigration)Activator.CreateInstance(x)!))
                .OrderBy(x => x.No)
                .ToList();
        }

        /// <summary>
        /// No VERS row, or an empty DATAVERS, means nothing has been applied yet. A value that is not
        /// a migration number (with or without the leading V) stops the start rather than running
        /// every change again over an existing schema.
        /// </summary>
        private int KayitliGuncellemeNoAl()
        {
            DataTable tablo = _migrator.ExecuteDataTable("SELECT TOP 1 DATAVERS FROM VERS");
            if (tablo.Rows.Count == 0 || tablo.Rows[0][0] == DBNull.Value)
            {
                return 0;
            }

            string deger = tablo.Rows[0][0].ToString()!.Trim();
            if (deger.Length == 0)
            {
                return 0;
            }

            if (!int.TryParse(deger.TrimStart('V', 'v'), out int no))
            {
                throw new InvalidOperationException($"VERS.DATAVERS değeri bir veritabanı güncelleme numarası değil: '{deger}'");
            }

            return no;
        }

        private void GuncellemeNoKaydet(int no)
        {
            _migrator.ExecuteNonQuery(@"UPDATE VERS SET DATAVERS = @DATAVERS
IF @@ROWCOUNT = 0 INSERT INTO VERS (VERS, DATAVERS) VALUES (@VERS, @DATAVERS)",
                new SqlParameter("@DATAVERS", no.ToString()),
                new SqlParameter("@VERS", VersionInfo.GetAPIVersion()));
        }
    }
}
