/*
 * Adds AciklamaAlani to RESIMDATA2 in each database named in the VT column of DOSYAVT, one ALTER
 * per row. An empty DOSYAVT issues none.
 */
using System;
using System.Data;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V023 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var dtDosyalar = migrator.ExecuteDataTable("SELECT * FROM DOSYAVT");

            foreach (DataRow row in dtDosyalar.Rows)
            {
                var veritabani = row["VT"].ToString();
                // Doubling ] keeps the name bracket-quoted, so a]b becomes [a]]b].
                migrator.ExecuteNonQuery(string.Format("ALTER TABLE [{0}].dbo.RESIMDATA2 ADD AciklamaAlani nvarchar(MAX)", veritabani.Replace("]", "]]")));
            }
        }
    }
}
