/*
 * Creates a template header table and a detail table of ordered typed values that belong to each
 * header.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V215 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"
CREATE TABLE [dbo].[SABLONVENUMARALAR](
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [TUR] [smallint] NOT NULL,
    [ACK] [varchar](200) NOT NULL,
    CONSTRAINT [PK_SABLONVENUMARALAR] PRIMARY KEY CLUSTERED ([ID] ASC)
) ON [PRIMARY]");

            // SABLONREF must match an existing header ID, so this table has to be created after
            // its parent. Deleting a header also deletes its detail rows through ON DELETE
            // CASCADE.
            migrator.ExecuteNonQuery(@"
CREATE TABLE [dbo].[SABLONVENUMARALARDETAY](
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [SABLONREF] [int] NOT NULL,
    [SIRA] [int] NOT NULL,
    [TUR] [smallint] NOT NULL,
    [DEGER] [varchar](500) NOT NULL,
    CONSTRAINT [PK_SABLONVENUMARALARDETAY] PRIMARY KEY CLUSTERED ([ID] ASC),
    CONSTRAINT [FK_SABLONVENUMARALARDETAY_SABLONVENUMARALAR] FOREIGN KEY([SABLONREF])
        REFERENCES [dbo].[SABLONVENUMARALAR] ([ID]) ON DELETE CASCADE
) ON [PRIMARY]");
        }
    }
}
