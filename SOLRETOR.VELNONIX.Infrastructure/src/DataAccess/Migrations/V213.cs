/*
 * Creates two component tables with the same layout. ReceteMamulBilesen hangs under a recipe
 * product, and URETIMMAMULBILESEN hangs under a production product and may point back to the
 * recipe component it came from. The migration also adds a nullable component code and name to the
 * two TANIMLIPAKETV2 tables.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V213 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // UstBilesenId lets a component refer to a parent component. BilesenAdi and Miktar are
            // the only required values besides the ids. The defaults for IsSira (0) and Miktar (1)
            // are named so they can be dropped by name.
            migrator.ExecuteNonQuery(@"
CREATE TABLE [dbo].[ReceteMamulBilesen](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [ReceteMamulId] [int] NOT NULL,
    [IsSira] [int] NOT NULL CONSTRAINT [DF_RECETEMAMULBILESEN_ISSIRA] DEFAULT (0),
    [UstBilesenId] [int] NULL,
    [StokId] [int] NULL,
    [BilesenKodu] [varchar](50) NULL,
    [BilesenAdi] [varchar](200) NOT NULL,
    [BilesenTuru] [int] NULL,
    [PozNo] [varchar](50) NULL,
    [SiraNo] [int] NULL,
    [En] [float] NULL,
    [Boy] [float] NULL,
    [Derinlik] [float] NULL,
    [Kalinlik] [float] NULL,
    [Yön] [varchar](30) NULL,
    [Sekil] [varchar](50) NULL,
    [Ozellik] [varchar](250) NULL,
    [Miktar] [float] NOT NULL CONSTRAINT [DF_RECETEMAMULBILESEN_MIKTAR] DEFAULT (1),
    [Birim] [varchar](20) NULL,
    [PaketId] [int] NULL,
    CONSTRAINT [PK_ReceteMamulBilesen] PRIMARY KEY CLUSTERED ([Id] ASC)
) ON [PRIMARY]");

            // ReceteMamulBilesenId is nullable, so a production component can exist without a
            // recipe component behind it.
            migrator.ExecuteNonQuery(@"
CREATE TABLE [dbo].[URETIMMAMULBILESEN](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [UretimMamulId] [int] NOT NULL,
    [ReceteMamulBilesenId] [int] NULL,
    [IsSira] [int] NOT NULL CONSTRAINT [DF_URETIMMAMULBILESEN_ISSIRA] DEFAULT (0),
    [UstBilesenId] [int] NULL,
    [StokId] [int] NULL,
    [BilesenKodu] [varchar](50) NULL,
    [BilesenAdi] [varchar](200) NOT NULL,
    [BilesenTuru] [int] NULL,
    [PozNo] [varchar](50) NULL,
    [SiraNo] [int] NULL,
    [En] [float] NULL,
    [Boy] [float] NULL,
    [Derinlik] [float] NULL,
    [Kalinlik] [float] NULL,
    [Yön] [varchar](30) NULL,
    [Sekil] [varchar](50) NULL,
    [Ozellik] [varchar](250) NULL,
    [Miktar] [float] NOT NULL CONSTRAINT [DF_URETIMMAMULBILESEN_MIKTAR] DEFAULT (1),
    [Birim] [varchar](20) NULL,
    [PaketId] [int] NULL,
    CONSTRAINT [PK_URETIMMAMULBILESEN] PRIMARY KEY CLUSTERED ([Id] ASC)
) ON [PRIMARY]");

            // The new columns are nullable, so existing package rows keep NULL in them.
            migrator.ExecuteNonQuery(@"
ALTER TABLE[dbo].[TANIMLIPAKETV2BASLIK] ADD[BilesenKodu][varchar](50) NULL
ALTER TABLE[dbo].[TANIMLIPAKETV2BASLIK] ADD[BilesenAdi][varchar](200) NULL
ALTER TABLE[dbo].[TANIMLIPAKETV2] ADD[BilesenKodu][varchar](50) NULL
ALTER TABLE[dbo].[TANIMLIPAKETV2] ADD[BilesenAdi][varchar](200) NULL");

        }
    }
}
