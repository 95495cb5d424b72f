/*
 * Creates the Logs table in the current database, with a bigint identity key starting at 1 and
 * every column NOT NULL; there is no existence check, so the CREATE fails if Logs already exists.
 */
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V138 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"
    CREATE TABLE [dbo].[Logs](
        [Id] [bigint] PRIMARY KEY IDENTITY(1,1) NOT NULL,
        [Date] [datetime] NOT NULL,
        [Thread] [nvarchar](255) NOT NULL,
        [Level] [nvarchar](50) NOT NULL,
        [Logger] [nvarchar](255) NOT NULL,
        [Message] [nvarchar](4000) NOT NULL,
        [Exception] [nvarchar](2000) NOT NULL,
        [KullaniciId] [int] NOT NULL,
        [FirmaNo] [int] NOT NULL,
        [DonemNo] [int] NOT NULL
    )");
        }
    }
}
