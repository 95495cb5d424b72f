/*
 * Builds a product tree (bill of materials) for one firm with a single raw SQL batch and maps the
 * rows to UrunAgaciDTO through the context. A recursive query starts from every recipe's
 * consumption lines and, wherever a consumed item is itself produced by another recipe, adds that
 * recipe's lines one level deeper. The rows can be narrowed to one top-level recipe, duplicates
 * are collapsed, and each row is flagged when its consumed item has a recipe of its own in the
 * result.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class UrunAgaciDTODb : Repository<UrunAgaciDTO>
    {
        public UrunAgaciDTODb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Returns rows ordered by top recipe, level, parent recipe and recipe, with the firm
        /// number as parameter {0} and the top recipe id as {1}. With anaReceteId 0, every recipe
        /// of the firm appears as its own top-level tree.
        /// </summary>
        public List<UrunAgaciDTO> UrunAgaciListesiAl(short firmaNo, int anaReceteId = 0)
        {
            // This is a plain string, so "{1}" survives into the SQL text and becomes the second
            // FromSqlRaw parameter; when it is empty, anaReceteId is passed but not used.
            string filtre = anaReceteId == 0 ? "" : " WHERE AnaReceteId={1}";

            // In this interpolated string "{{0}}" becomes the placeholder {0} for the firm number.
            // The anchor joins recipe output rows of type 0 with consumption rows of type 1, so
            // one recipe yields one row per output/consumption pair. MamulBirimMaliyet divides
            // total cost by quantity: MFIYAT 50 and MIKTAR 4 give 12.5, and a quantity of 0 gives
            // NULL instead of a divide error. The recursive step links a row's SarfId to another
            // recipe's MamulId, carries AnaReceteId down and sets the parent to the current
            // recipe. It stops after level 10, which also ends circular references. The filter
            // runs after recursion, so nested levels are kept. GROUP BY on every column removes
            // duplicate rows. RecetesiVar only checks rows left after the filter. Id is always 0.
            string sql = $@"DECLARE @FirmaNo INT = {{0}};

                           DECLARE @AltReceteSonuc TABLE (
                               AnaReceteId INT,
                               UstReceteId INT,
                               ReceteId INT,
                               ReceteKodu NVARCHAR(50),
                               MamulId INT,
                               MamulKodu NVARCHAR(50),
                               MamulAciklama NVARCHAR(255),
                               MamulMiktar FLOAT,
                               MamulBirimMaliyet FLOAT,
                               SarfId INT,
                               SarfKodu NVARCHAR(50),
                               SarfAciklama NVARCHAR(255),
                               SarfMiktar FLOAT,
                               SarfBirimMaliyet FLOAT,
                               Level INT,
                               Id INT
                           );

                           ;WITH Receteler AS (
                               SELECT 
                                   R.ID AS AnaReceteId,
                                   CAST(0 AS INT) AS UstReceteId,
                                   R.ID AS ReceteId,
                                   R.RKOD AS ReceteKodu,
                                   RM.MREF AS MamulId,
                                   RM.MKOD AS MamulKodu,
                                   RM.MACK AS MamulAciklama,
                                   RM.MIKTAR AS MamulMiktar,
                                   RM.MFIYAT / NULLIF(RM.MIKTAR, 0) AS MamulBirimMaliyet,
                                   RD.REF AS SarfId,
                                   RD.KOD AS SarfKodu,
                                   RD.ACK AS SarfAciklama,
                                   RD.MIKTAR AS SarfMiktar,
                                   RD.FIYAT AS SarfBirimMaliyet,
                                   1 AS [Level],
                                   CAST(0 AS INT) AS Id
                               FROM RECETE R
                               INNER JOIN RECETEMAMUL RM ON RM.RREF = R.ID AND RM.TUR = {(short)0}
                               INNER JOIN RECETEDETAY RD ON RD.RREF = R.ID AND RD.TUR = 1
                               WHERE R.FIRMNR = @FirmaNo
                           ),
                           AltReceteler AS (
                               SELECT * FROM Receteler
                               UNION ALL
                               SELECT 
                                   AR.AnaReceteId,
                                   AR.ReceteId AS UstReceteId,
                                   R.ReceteId,
                                   R.ReceteKodu,
                                   R.MamulId,
                                   R.MamulKodu,
                                   R.MamulAciklama,
                                   R.MamulMiktar,
                                   R.MamulBirimMaliyet,
                                   R.SarfId,
                                   R.SarfKodu,
                                   R.SarfAciklama,
                                   R.SarfMiktar,
                                   R.SarfBirimMaliyet,
                                   AR.Level + 1,
                                   CAST(0 AS INT) AS Id
                               FROM AltReceteler AR
                               INNER JOIN Receteler R ON R.MamulId = AR.SarfId
                               WHERE AR.Level < 10
                           )

                           INSERT INTO @AltReceteSonuc
                           SELECT *
                           FROM AltReceteler
                           {filtre};

                           SELECT 
                               AR.*,
                               CAST(CASE 
                                   WHEN EXISTS (
                                       SELECT 1 FROM @AltReceteSonuc A2 WHERE A2.MamulId = AR.SarfId
                                   ) THEN 1 ELSE 0
                               END AS BIT) AS RecetesiVar
                           FROM @AltReceteSonuc AR
                           GROUP BY 
                               AnaReceteId,
                               UstReceteId,
                               ReceteId,
                               ReceteKodu,
                               MamulId,
                               MamulKodu,
                               MamulAciklama,
                               MamulMiktar,
                               MamulBirimMaliyet,
                               SarfId,
                               SarfKodu,
                               SarfAciklama,
                               SarfMiktar,
                               SarfBirimMaliyet,
                               Level,
                               Id
                           ORDER BY 
                               AnaReceteId, 
                               Level, 
                               UstReceteId, 
                               ReceteId;
                           ";

            // EF Core turns {0} and {1} into database parameters, so firmaNo and anaReceteId are
            // bound rather than pasted into the text.
            return DbContext.UrunAgaciDTO.FromSqlRaw(sql, firmaNo, anaReceteId).ToList();
        }
    }
}
