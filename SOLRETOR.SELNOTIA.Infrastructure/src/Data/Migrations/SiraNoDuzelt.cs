/*
 * An Entity Framework Core migration whose Up runs three raw SQL updates that number the SiraNo
 * column per FisId on three line tables. Down is empty, so rolling back leaves the new numbers in
 * place.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Diagnostics.CodeAnalysis;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250902095653_SiraNoDuzelt")]
    public partial class SiraNoDuzelt : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ROW_NUMBER, grouped by FisId and ordered by Id, numbers each Fis's lines from 1. For
            // example, lines with Id 7, 9 and 12 become 1, 2 and 3. Only Fis whose SiraNo values
            // sum to 0 and whose header has ERPFisiIslendi = 0 are changed. The WHERE on F also
            // drops lines without a header.
            migrationBuilder.Sql(@"
UPDATE T
    SET SiraNo = T.RN
FROM (
    SELECT ROW_NUMBER() OVER (PARTITION BY S.FisId ORDER BY S.Id) AS RN, S.*
    FROM MalKabulFisSatiri S
    LEFT JOIN MalKabulFisi F ON F.Id = S.FisId
    WHERE F.ERPFisiIslendi = 0 AND S.FisId IN (
        SELECT FisId
        FROM MalKabulFisSatiri
        GROUP BY FisId
        HAVING SUM(SiraNo) = 0
    )
) T", suppressTransaction: false);

            // This runs the same renumbering for MalCikisFisSatiri, checked against MalCikisFisi.
            migrationBuilder.Sql(@"
UPDATE T
    SET SiraNo = T.RN
FROM (
    SELECT ROW_NUMBER() OVER (PARTITION BY S.FisId ORDER BY S.Id) AS RN, S.*
    FROM MalCikisFisSatiri S
    LEFT JOIN MalCikisFisi F ON F.Id = S.FisId
    WHERE F.ERPFisiIslendi = 0 AND S.FisId IN (
        SELECT FisId
        FROM MalCikisFisSatiri
        GROUP BY FisId
        HAVING SUM(SiraNo) = 0
    )
) T", suppressTransaction: false);

            // This is the same again, but the header flag tested is ERPStokFisiIslendi.
            migrationBuilder.Sql(@"
UPDATE T
    SET SiraNo = T.RN
FROM (
    SELECT ROW_NUMBER() OVER (PARTITION BY S.FisId ORDER BY S.Id) AS RN, S.*
    FROM DepoTransferFisSatiri S
    LEFT JOIN DepoTransferFisi F ON F.Id = S.FisId
    WHERE F.ERPStokFisiIslendi = 0 AND S.FisId IN (
        SELECT FisId
        FROM DepoTransferFisSatiri
        GROUP BY FisId
        HAVING SUM(SiraNo) = 0
    )
) T", suppressTransaction: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
