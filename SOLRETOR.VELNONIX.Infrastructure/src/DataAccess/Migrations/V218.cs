/*
 * Creates the MamulBilesen catalog, its MamulBilesenBarkod barcode table, UretilenBilesenKayitlari
 * and BarkodSablonu. It also adds MamulBilesenId, Barkod and EtiketTasarimTuru columns to
 * ReceteMamulBilesen and URETIMMAMULBILESEN. Migrate runs each statement through
 * IMigrator.ExecuteNonQuery in order, creating every table before the index on it. No foreign keys
 * are declared, so the new Id columns are tied to their tables only by the values written into
 * them.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    /// <summary>
    /// Mamul Bileşeni (MB) ve Kodlu Bileşen Takibi (KBT) kataloglari.
    /// - MamulBilesen tablosu: bileşen tanimlari
    /// - MamulBilesenBarkod: her kaydin birden fazla barkodu olabilir
    /// - UretilenBilesenKayitlari tablosu: doğrulanmiş her bileşen kaydi
    /// - ReceteMamulBilesen / UretimMamulBilesen'e iliski ve KBT kolonlari eklenir.
    /// </summary>
    public class V218 : IDbMigration
    {
        /// <summary>
        /// None of the statements check for existing objects, so this expects a database where
        /// these tables and columns are absent; a second run fails at the first CREATE TABLE.
        /// </summary>
        public void Migrate(IMigrator migrator)
        {
            // Bileşen katalogu
            migrator.ExecuteNonQuery(@"
CREATE TABLE [dbo].[MamulBilesen](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Kod] [varchar](50) NOT NULL,
    [Ad] [varchar](200) NOT NULL,
    [StokId] [int] NULL,
    [BilesenTuru] [int] NULL,
    [EtiketTasarimTuru] [int] NULL,
    [En] [float] NULL,
    [Boy] [float] NULL,
    [Derinlik] [float] NULL,
    [Kalinlik] [float] NULL,
    [Yön] [varchar](30) NULL,
    [Sekil] [varchar](50) NULL,
    [Ozellik] [varchar](250) NULL,
    [Birim] [varchar](20) NULL,
    [Aktif] [bit] NOT NULL CONSTRAINT [DF_MAMULBILESEN_AKTIF] DEFAULT (1),
    [OlusturmaTarihi] [datetime] NOT NULL CONSTRAINT [DF_MAMULBILESEN_OLUSTURMATARIHI] DEFAULT (GETDATE()),
    [KullaniciId] [int] NOT NULL CONSTRAINT [DF_MAMULBILESEN_KULLANICIID] DEFAULT (0),
    CONSTRAINT [PK_MamulBilesen] PRIMARY KEY CLUSTERED ([Id] ASC)
) ON [PRIMARY]");

            // Makes Kod unique across the whole table, so inserting a second row with the same Kod
            // fails; V223 later drops this index and replaces it with one on FirmaNo plus Kod.
            migrator.ExecuteNonQuery(@"CREATE UNIQUE NONCLUSTERED INDEX [UX_MamulBilesen_Kod] ON [dbo].[MamulBilesen]([Kod] ASC)");

            // Barkodlar (bir MB kaydina N barkod)
            migrator.ExecuteNonQuery(@"
CREATE TABLE [dbo].[MamulBilesenBarkod](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [MamulBilesenId] [int] NOT NULL,
    [Barkod] [varchar](50) NOT NULL,
    [BarkodTuru] [smallint] NULL,
    [Varsayilan] [bit] NOT NULL CONSTRAINT [DF_MAMULBILESENBARKOD_VARSAYILAN] DEFAULT (0),
    CONSTRAINT [PK_MamulBilesenBarkod] PRIMARY KEY CLUSTERED ([Id] ASC)
) ON [PRIMARY]");

            // Barkod is declared NOT NULL, so the filter in practice only exempts empty strings:
            // two rows with '' are both accepted, while two rows with the same non-empty value are
            // rejected even under different MamulBilesenId values.
            migrator.ExecuteNonQuery(@"
CREATE UNIQUE NONCLUSTERED INDEX [UX_MamulBilesenBarkod_Barkod]
    ON [dbo].[MamulBilesenBarkod]([Barkod] ASC)
    WHERE [Barkod] IS NOT NULL AND [Barkod] <> ''");

            // Üretimden toplanan bileşen kayitlari (Unique Ciktilar)
            migrator.ExecuteNonQuery(@"
CREATE TABLE [dbo].[UretilenBilesenKayitlari](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [MamulBilesenId] [int] NULL,
    [UretimMamulId] [int] NULL,
    [UniqKod] [varchar](60) NOT NULL,
    [Barkod] [varchar](50) NULL,
    [SeriLotKodu] [varchar](60) NULL,
    [Miktar] [float] NOT NULL CONSTRAINT [DF_URETILENBILESENKAYITLARI_MIKTAR] DEFAULT (0),
    [OlusturmaTarihi] [datetime] NOT NULL CONSTRAINT [DF_URETILENBILESENKAYITLARI_OLUSTURMATARIHI] DEFAULT (GETDATE()),
    [KullaniciId] [int] NOT NULL CONSTRAINT [DF_URETILENBILESENKAYITLARI_KULLANICIID] DEFAULT (0),
    CONSTRAINT [PK_UretilenBilesenKayitlari] PRIMARY KEY CLUSTERED ([Id] ASC)
) ON [PRIMARY]");

            // Each UniqKod value may appear only once; the index stays on the column when V223
            // renames it to BenzersizKod.
            migrator.ExecuteNonQuery(@"
CREATE UNIQUE NONCLUSTERED INDEX [UX_UretilenBilesenKayitlari_UniqKod]
    ON [dbo].[UretilenBilesenKayitlari]([UniqKod] ASC)");

            // Barkod sablonu (basit sablon yonetimi)
            migrator.ExecuteNonQuery(@"
CREATE TABLE [dbo].[BarkodSablonu](
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Ad] [varchar](100) NOT NULL,
    [BaslangicNo] [varchar](20) NULL,
    [BarkodTuru] [smallint] NOT NULL CONSTRAINT [DF_BARKODSABLONU_BARKODTURU] DEFAULT (1),
    [SonUretilenNo] [varchar](20) NULL,
    [Aktif] [bit] NOT NULL CONSTRAINT [DF_BARKODSABLONU_AKTIF] DEFAULT (1),
    CONSTRAINT [PK_BarkodSablonu] PRIMARY KEY CLUSTERED ([Id] ASC)
) ON [PRIMARY]");

            // Reçete / Üretim etiket üretim ayarlari (EtiketTasarim nitelikleri gibi)
            migrator.ExecuteNonQuery(@"
ALTER TABLE [dbo].[ReceteMamulBilesen] ADD [MamulBilesenId] [int] NULL
ALTER TABLE [dbo].[ReceteMamulBilesen] ADD [Barkod] [varchar](50) NULL
ALTER TABLE [dbo].[ReceteMamulBilesen] ADD [EtiketTasarimTuru] [int] NULL");

            // Mirrors the three columns added to ReceteMamulBilesen; all are nullable with no
            // default, so existing rows keep NULL.
            migrator.ExecuteNonQuery(@"
ALTER TABLE [dbo].[URETIMMAMULBILESEN] ADD [MamulBilesenId] [int] NULL
ALTER TABLE [dbo].[URETIMMAMULBILESEN] ADD [Barkod] [varchar](50) NULL
ALTER TABLE [dbo].[URETIMMAMULBILESEN] ADD [EtiketTasarimTuru] [int] NULL");
        }
    }
}
