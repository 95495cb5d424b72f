/*
 * Creates PL_URETIM and PL_URETIMDETAY, then adds a nullable PL_URETIM_REF int to URETIM, using
 * three ExecuteNonQuery calls in that order. PL_URETIM repeats many URETIM column names. Among
 * them are the columns that earlier migrations added to URETIM, with the same types they were
 * given there: TARIF, PDRM, URETIMTURU, MAMULSARFHESAP, MUSSIPNO, ANAURETIMNO and HRKTOZELKOD.
 */
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V033 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // ID is an identity starting at 1, but no primary key or index is declared. Only ID,
            // URETIM_REF, GRNO and MIKTAR_HESAP_BIRIMI are NOT NULL, and none has a default, so
            // every insert must supply URETIM_REF, GRNO and MIKTAR_HESAP_BIRIMI. UACK starts as
            // varchar(50), which V037 converts to nvarchar(MAX).
            var sqlTable = @"CREATE TABLE [dbo].[PL_URETIM] (
    [ID] [Int] IDENTITY(1, 1) Not NULL,
    [URETIM_REF] [Int] Not NULL,
    [FIRMNR] [nvarchar](5) NULL,
    [INO] [Int] NULL,
    [ANO] [Int] NULL,
    [TARIH] [DateTime] NULL,
    [UNO] [varchar](25) NULL,
    [UACK] [varchar](50) NULL,
    [DRM] [smallint] NULL,
    [BTARIH] [DateTime] NULL,
    [ETARIH] [DateTime] NULL,
    [TTARIH] [DateTime] NULL,
    [RREF] [varchar](25) NULL,
    [RKOD] [varchar](25) NULL,
    [RACK] [varchar](100) NULL,
    [RMKOD] [varchar](25) NULL,
    [RMACK] [varchar](150) NULL,
    [MBIRIM] [varchar](25) NULL,
    [MBREF] [Int] NULL,
    [MBRSET] [Int] NULL,
    [MFIYAT] [float] NULL,
    [RMREF] [varchar](25) NULL,
    [ISYERI] [varchar](150) NULL,
    [AMBAR] [varchar](150) NULL,
    [UAMBAR] [varchar](150) NULL,
    [MIKTAR] [float] NULL,
    [MALTOP] [float] NULL,
    [MASTOP] [float] NULL,
    [GENTOP] [float] NULL,
    [UTOP] [float] NULL,
    [SIPNO] [varchar](25) NULL,
    [CRKOD] [varchar](25) NULL,
    [UNVAN] [varchar](150) NULL,
    [SOZKOD] [varchar](10) NULL,
    [FOZKOD] [varchar](10) NULL,
    [UOZKOD] [varchar](10) NULL,
    [MOZKOD] [varchar](10) NULL,
    [SYKOD] [varchar](10) NULL,
    [FYKOD] [varchar](10) NULL,
    [UYKOD] [varchar](10) NULL,
    [MYKOD] [varchar](10) NULL,
    [BNO] [varchar](100) NULL,
    [ACK2] [varchar](50) NULL,
    [ACK3] [varchar](50) NULL,
    [ACK4] [varchar](50) NULL,
    [DIZNO] [varchar](20) NULL,
    [EVTH] [smallint] NULL,
    [LFIS] [smallint] NULL,
    [GRNO] [varchar](500) Not NULL,
    [MKHREF] [Int] NULL,
    [MKHKOD] [varchar](25) NULL,
    [MKHACK] [varchar](100) NULL,
    [UYNT] [smallint] NULL,
    [PRJ] [varchar](101) NULL,
    [USDTOP] [float] NULL,
    [EURTOP] [float] NULL,
    [PRTIP] [smallint] NULL,
    [BSAAT] [varchar](10) NULL,
    [ESAAT] [varchar](10) NULL,
    [DTUR] [smallint] NULL,
    [DKUR] [float] NULL,
    [AMBFIS] [smallint] NULL,
    [FBR] [varchar](150) NULL,
    [TEKLIFKOD] [varchar](50) NULL,
    [TEKLIFREF] [Int] NULL,
    [SARFMIK] [float] NULL,
    [EKTOP] [float] NULL,
    [MALREF] [smallint] NULL,
    [OZKOD1] [varchar](50) NULL,
    [OZKOD2] [varchar](50) NULL,
    [OZKOD3] [varchar](50) NULL,
    [KONTROLBIRIMI] [smallint] NULL,
    [RSTSIPREF] [Int] NULL,
    [Statu] [Int] NULL,
    [MIKTAR_HESAP_BIRIMI] [smallint] Not NULL,
    [ANAURETIMID] [Int] NULL,
    [EKACK] [varchar](250) NULL,
    [DOSYAVT] [varchar](50) NULL,
    [DEPOKONTROL] [smallint] NULL,
    [ETIKET_TASARIM_ID] [nvarchar](100) NULL,
    [KKFORMID] [nvarchar](100) NULL,
    [ETIKET_ACK] [nvarchar](max) NULL,
    [TARIF] [nvarchar](4000) NULL,
    [PDRM] [Int] NULL,
    [URETIMTURU] [Int] NULL,
    [MAMULSARFHESAP] [Int] NULL,
    [MUSSIPNO] [varchar](50) NULL,
    [ANAURETIMNO] [varchar](25) NULL,
    [HRKTOZELKOD] [nvarchar](50) NULL ) ON [PRIMARY]";
            migrator.ExecuteNonQuery(sqlTable);

            // PL_URETIM_REF is NOT NULL, but no foreign key is declared, so the database accepts
            // any int there. CARPAN1, CARPAN2 and IZLEME are also NOT NULL without defaults and
            // must be given on insert. V034 renames a PL_URETIMDETAY_REF column to PL_URETIM_REF
            // where one exists.
            var sqlDetaytable = @"CREATE TABLE [dbo].[PL_URETIMDETAY] (
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [PL_URETIM_REF] [int] NOT NULL,
    [TUR] [smallint] NULL,
    [KOD] [varchar](25) NULL,
    [ACK] [varchar](100) NULL,
    [MIKTAR] [float] NULL,
    [BIRIM] [varchar](20) NULL,
    [FIYAT] [float] NULL,
    [TUTAR] [float] NULL,
    [FIRE] [float] NULL,
    [FIREM] [float] NULL,
    [AMBAR] [varchar](150) NULL,
    [REF] [int] NULL,
    [UREF] [int] NULL,
    [BREF] [int] NULL,
    [URREF] [int] NULL,
    [FYT] [smallint] NULL,
    [DFIYAT] [float] NULL,
    [DTUR] [smallint] NULL,
    [DTUTAR] [float] NULL,
    [DTARIH] [datetime] NULL,
    [DKUR] [float] NULL,
    [EXACK] [varchar](250) NULL,
    [MRKP] [smallint] NULL,
    [MRKPORAN] [float] NULL,
    [CARPAN1] [float] NOT NULL,
    [CARPAN2] [float] NOT NULL,
    [IZLEME] [smallint] NOT NULL,
    [ACK2] [varchar](201) NULL,
    [ACK3] [varchar](201) NULL,
    [PAKETMIKTARI] [int] NULL,
    [MIKTARDEPOKONTROL] [float] NULL,
    [MALZEME_TURU] [smallint] NULL,
    [HAREKETOZELKODID] [int] NULL ) ON [PRIMARY]";
            migrator.ExecuteNonQuery(sqlDetaytable);

            // V034 drops this column again whenever it exists, so later code cannot rely on it.
            var sqlAlterTable = "ALTER TABLE URETIM ADD PL_URETIM_REF int NULL";
            migrator.ExecuteNonQuery(sqlAlterTable);
        }
    }
}
