/*
 * Replaces the start/end stock-location range on SayimEmri with an explicit per-order list in a
 * new SayimEmriStokYeri table, plus a StokYeriBazinda flag. Up adds the flag, creates the table
 * and its indexes, and fills it from each order's existing range with raw SQL. Only after that
 * does it drop the two range columns along with their foreign keys and indexes, because the SQL
 * reads those columns. Down drops the table and the flag and re-adds the range columns as
 * nullable, with their indexes and foreign keys. It copies no rows back, so the restored columns
 * start out NULL.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261025191636_SayimEmriStokYerleriEklendi")]
    public partial class SayimEmriStokYerleriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default gives every existing row 0 here. The UPDATE below then sets it to
            // 1 only for orders that have both range ends.
            migrationBuilder.AddColumn<bool>(
                name: "StokYeriBazinda",
                table: "SayimEmri",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Each row pairs one SayimEmri with one StokYeri. Id is an identity surrogate key, so
            // inserts leave it out.
            migrationBuilder.CreateTable(
                name: "SayimEmriStokYeri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SayimEmriId = table.Column<int>(type: "int", nullable: false),
                    SELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SayimEmriStokYeri", x => x.Id);
                    // Cascade means deleting a SayimEmri also deletes its location rows.
                    table.ForeignKey(
                        name: "FK_SayimEmriStokYeri_SayimEmri_SayimEmriId",
                        column: x => x.SayimEmriId,
                        principalTable: "SayimEmri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // With NoAction, SQL Server rejects deleting a StokYeri that is still listed
                    // here.
                    table.ForeignKey(
                        name: "FK_SayimEmriStokYeri_StokYeri_SELNOTIAStokYeriId",
                        column: x => x.SELNOTIAStokYeriId,
                        principalTable: "StokYeri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                });

            // Serves lookups and FK checks from the StokYeri side. The composite index below
            // already leads with SayimEmriId, which covers the other side.
            migrationBuilder.CreateIndex(
                name: "IX_SayimEmriStokYeri_SELNOTIAStokYeriId",
                table: "SayimEmriStokYeri",
                column: "SELNOTIAStokYeriId");

            // Keeps the same location from being listed twice for one order. The backfill matches
            // b and t by Id, so it yields at most one row per order and location.
            migrationBuilder.CreateIndex(
                name: "IX_SayimEmriStokYeri_SayimEmriId_SELNOTIAStokYeriId",
                table: "SayimEmriStokYeri",
                columns: new[] { "SayimEmriId", "SELNOTIAStokYeriId" },
                unique: true);

            // Mevcut aralık emirlerini dönüştür: alt/üst stok yeri kodları arasındaki
            // aynı ambara ait stok yerlerini ekle. NULL'lar EKLENMEZ (join tutmaz). Aralık,
            // UPPER + BIN2 sıralamasıyla eşleşir.
            migrationBuilder.Sql(@"
UPDATE SayimEmri SET StokYeriBazinda = 1 WHERE BaslangicSELNOTIAStokYeriId IS NOT NULL AND BitisSELNOTIAStokYeriId IS NOT NULL;

INSERT INTO SayimEmriStokYeri (SayimEmriId, SELNOTIAStokYeriId)
SELECT e.Id, s.Id
FROM SayimEmri e
INNER JOIN StokYeri b ON b.Id = e.BaslangicSELNOTIAStokYeriId
INNER JOIN StokYeri t ON t.Id = e.BitisSELNOTIAStokYeriId
INNER JOIN StokYeri s ON s.ERPVeritabani = e.ERPVeritabani AND s.FirmaNo = e.FirmaNo AND s.AmbarNo = e.AmbarNo
WHERE UPPER(s.Kod) COLLATE Latin1_General_BIN2 >= UPPER(b.Kod) COLLATE Latin1_General_BIN2
  AND UPPER(s.Kod) COLLATE Latin1_General_BIN2 <= UPPER(t.Kod) COLLATE Latin1_General_BIN2;
", suppressTransaction: false);

            // SQL Server refuses to drop a column that a foreign key or index still references. So
            // both constraints and both indexes must go before the DropColumn calls, and all of
            // this must come after the backfill SQL.
            migrationBuilder.DropForeignKey(
                name: "FK_SayimEmri_StokYeri_BaslangicSELNOTIAStokYeriId",
                table: "SayimEmri");

            migrationBuilder.DropForeignKey(
                name: "FK_SayimEmri_StokYeri_BitisSELNOTIAStokYeriId",
                table: "SayimEmri");

            migrationBuilder.DropIndex(
                name: "IX_SayimEmri_BaslangicSELNOTIAStokYeriId",
                table: "SayimEmri");

            migrationBuilder.DropIndex(
                name: "IX_SayimEmri_BitisSELNOTIAStokYeriId",
                table: "SayimEmri");

            // Once this column is dropped, the range exists only as rows in SayimEmriStokYeri.
            migrationBuilder.DropColumn(
                name: "BaslangicSELNOTIAStokYeriId",
                table: "SayimEmri");

            migrationBuilder.DropColumn(
                name: "BitisSELNOTIAStokYeriId",
                table: "SayimEmri");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping this table also removes its foreign keys and indexes, so they need no
            // separate steps.
            migrationBuilder.DropTable(
                name: "SayimEmriStokYeri");

            migrationBuilder.DropColumn(
                name: "StokYeriBazinda",
                table: "SayimEmri");

            // Re-added as nullable because existing orders get no value back. For example, an
            // order that listed locations A-01..A-05 comes back with NULL here.
            migrationBuilder.AddColumn<int>(
                name: "BaslangicSELNOTIAStokYeriId",
                table: "SayimEmri",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "BitisSELNOTIAStokYeriId",
                table: "SayimEmri",
                type: "int",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_SayimEmri_BaslangicSELNOTIAStokYeriId",
                table: "SayimEmri",
                column: "BaslangicSELNOTIAStokYeriId");

            migrationBuilder.CreateIndex(
                name: "IX_SayimEmri_BitisSELNOTIAStokYeriId",
                table: "SayimEmri",
                column: "BitisSELNOTIAStokYeriId");

            // NoAction matches the constraint that Up dropped, so a referenced StokYeri cannot be
            // deleted while an order points at it.
            migrationBuilder.AddForeignKey(
                name: "FK_SayimEmri_StokYeri_BaslangicSELNOTIAStokYeriId",
                table: "SayimEmri",
                column: "BaslangicSELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_SayimEmri_StokYeri_BitisSELNOTIAStokYeriId",
                table: "SayimEmri",
                column: "BitisSELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }
    }
}
