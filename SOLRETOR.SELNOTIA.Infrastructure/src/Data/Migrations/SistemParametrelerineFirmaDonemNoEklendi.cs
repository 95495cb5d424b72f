/*
 * Adds three required columns to SistemParametre, an ERP database name of up to 50 characters plus
 * firm and period numbers as shorts, and fills them from the most recently created transfer or
 * goods-issue document. Down drops the same three columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251009160452_SistemParametrelerineFirmaDonemNoEklendi")]
    public partial class SistemParametrelerineFirmaDonemNoEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Non-nullable columns need a default so that existing rows can take them. Empty
            // string and zero stay only until the UPDATE below overwrites them.
            migrationBuilder.AddColumn<string>(
                name: "ERPVeritabani",
                table: "SistemParametre",
                maxLength: 50,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<short>(
                name: "FirmaNo",
                table: "SistemParametre",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "DonemNo",
                table: "SistemParametre",
                nullable: false,
                defaultValue: (short)0);

            // Must run after the three AddColumn calls. TOP 1 with ORDER BY OlusturmaTarihi DESC
            // picks the newest document row, and LEFT JOIN ON 1 = 1 copies it onto every
            // SistemParametre row. With no documents at all, the join yields NULLs and ISNULL
            // keeps '' and 0, so FirmaNo ends as 0.
            migrationBuilder.Sql(@"
UPDATE T
SET T.ERPVeritabani = ISNULL(F.ERPVeritabani, ''),
    T.FirmaNo = ISNULL(F.FirmaNo, 0),
    T.DonemNo = ISNULL(F.DonemNo, 0)
FROM SistemParametre T
LEFT JOIN (
    SELECT TOP 1 * FROM (
        SELECT OlusturmaTarihi, ERPVeritabani, FirmaNo, DonemNo FROM DepoTransferFisi
        UNION ALL
        SELECT OlusturmaTarihi, ERPVeritabani, FirmaNo, DonemNo FROM MalCikisFisi
        UNION ALL
        SELECT OlusturmaTarihi, ERPVeritabani, FirmaNo, DonemNo FROM MalCikisFisi
    ) F
    ORDER BY F.OlusturmaTarihi DESC
) F ON 1 = 1");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards the backfilled values, and a later Up derives them
            // again from whatever documents exist then.
            migrationBuilder.DropColumn(
                name: "DonemNo",
                table: "SistemParametre");

            migrationBuilder.DropColumn(
                name: "ERPVeritabani",
                table: "SistemParametre");

            migrationBuilder.DropColumn(
                name: "FirmaNo",
                table: "SistemParametre");
        }
    }
}
