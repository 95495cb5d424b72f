/*
 * Creates RENKKODLARI and fills it with one row for each property of System.Drawing.Color whose
 * type is Color, storing the color's name and its ToArgb value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V039 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery(@"
            CREATE TABLE RENKKODLARI(
                [ID] [int] IDENTITY(1,1) NOT NULL,
                [RENK] [varchar](25) NOT NULL,
                [ARGB] [nvarchar](25) NOT NULL
            )");

			List<System.Reflection.PropertyInfo> properties = typeof(System.Drawing.Color).GetProperties().ToList();

			foreach (var f in properties)
			{
				if (f.PropertyType == typeof(System.Drawing.Color))
				{
					var color = (System.Drawing.Color)f.GetValue(new System.Drawing.Color(), null);
					RenkKoduEkle(migrator, color.Name, color.ToArgb());
				}
			}

		}

		private void RenkKoduEkle(IMigrator migrator, string renkAdi, int argbKod)
		{
			// Quotes in the name are doubled for the SQL literal, and the int is written as text,
			// so Black becomes the row ('Black','-16777216').
			migrator.ExecuteNonQuery("INSERT INTO RENKKODLARI (RENK,ARGB) values('" + (renkAdi ?? string.Empty).Replace("'", "''") + "','" + argbKod + "')");
		}
	}
}
