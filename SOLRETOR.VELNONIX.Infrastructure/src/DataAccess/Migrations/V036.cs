/*
 * Creates the PL_URETIMMAMUL table in a single statement. ID is an identity from 1, and no primary
 * key is declared.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V036 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Most columns are nullable. TUR, EN, BOY, YUKSEKLIK, MIKTAR_M2, MIKTAR_M3, CARPAN1,
            // CARPAN2 and IZLEME are NOT NULL with no defaults, so inserts must set each of them.
            // No foreign key is declared on UREF or on any other column.
            var sqlTable = @"CREATE TABLE [dbo].[PL_URETIMMAMUL] (
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [UREF] [int] NULL,
    [MREF] [int] NULL,
    [MKOD] [varchar](25) NULL,
    [MACK] [varchar](60) NULL,
    [MBIRIM] [varchar](25) NULL,
    [MIKTAR] [float] NULL,
    [MBREF] [int] NULL,
    [MBRSET] [int] NULL,
    [MFIYAT] [float] NULL,
    [ORAN] [float] NULL,
    [ISTKOD] [varchar](50) NULL,
    [ISSIRA] [int] NULL,
    [AMBAR] [varchar](150) NULL,
    [TMIKTAR] [float] NULL,
    [TORAN] [float] NULL,
    [DRM] [smallint] NULL,
    [DMFIYAT] [float] NULL,
    [DKUR] [float] NULL,
    [DTUR] [smallint] NULL,
    [EXACK] [varchar](250) NULL,
    [MIKORAN] [float] NULL,
    [EKFIYAT] [float] NULL,
    [TUR] [smallint] NOT NULL,
    [EN] [float] NOT NULL,
    [BOY] [float] NOT NULL,
    [YUKSEKLIK] [float] NOT NULL,
    [MIKTAR_M2] [float] NOT NULL,
    [MIKTAR_M3] [float] NOT NULL,
    [CARPAN1] [float] NOT NULL,
    [CARPAN2] [float] NOT NULL,
    [IZLEME] [smallint] NOT NULL,
    [MACK2] [varchar](201) NULL,
    [MACK3] [varchar](201) NULL,
    [PAKETMIKTARI] [int] NULL,
    [MALZEME_TURU] [smallint] NULL
) ON [PRIMARY]";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
