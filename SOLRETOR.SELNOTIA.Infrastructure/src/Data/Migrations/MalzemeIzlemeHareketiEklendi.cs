/*
 * Moves the schema forward by one step. It renames the stock-location columns on the goods-receipt
 * and goods-issue lot-line tables with an ERP prefix, then creates the MalzemeIzlemeHareketi
 * table, which records movements per lot. Each movement row can point to a lot line on one of six
 * document tables, to a local StokYeri row, and to another row in the same table. Foreign keys are
 * declared along with the table. The indexes on those key columns come after it, because they need
 * the table to exist.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251223073608_MalzemeIzlemeHareketiEklendi")]
    public partial class MalzemeIzlemeHareketiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the existing location values on goods-receipt lot lines. Dropping the
            // column and adding a new one would lose them. The ERP prefix separates these values
            // from the SELNOTIAStokYeriId reference to StokYeri that the new movement table
            // introduces.
            migrationBuilder.RenameColumn(
                name: "StokYeriId",
                table: "MalKabulFisSatiriSeriLot",
                newName: "ERPStokYeriId");

            // The code column gets the same prefix, so both halves of the ERP location pair are
            // named alike. The new table below uses the same ERPStokYeriId and ERPStokYeriKodu
            // names.
            migrationBuilder.RenameColumn(
                name: "StokYeriKodu",
                table: "MalKabulFisSatiriSeriLot",
                newName: "ERPStokYeriKodu");

            // The goods-issue lot-line table gets the same two renames, so both lot-line tables
            // keep their existing location data under matching column names.
            migrationBuilder.RenameColumn(
                name: "StokYeriId",
                table: "MalCikisFisSatiriSeriLot",
                newName: "ERPStokYeriId");

            migrationBuilder.RenameColumn(
                name: "StokYeriKodu",
                table: "MalCikisFisSatiriSeriLot",
                newName: "ERPStokYeriKodu");

            // Six nullable lot-line references tie a movement to the document line it came from,
            // and no check constraint here limits how many of them are filled. Id is an identity
            // column starting at 1 and stepping by 1. SeriLotKodu and ERPStokYeriKodu hold at most
            // 101 characters and IzlemeNumarasi at most 24, so longer values fail on insert.
            // SonKullanmaTarihi is not nullable, so every row needs a value.
            migrationBuilder.CreateTable(
                name: "MalzemeIzlemeHareketi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalKabulFisSatiriSeriLotId = table.Column<int>(type: "int", nullable: true),
                    MalCikisFisSatiriSeriLotId = table.Column<int>(type: "int", nullable: true),
                    DepoTransferiFisSatiriSeriLotId = table.Column<int>(type: "int", nullable: true),
                    SatisIadeFisSatiriSeriLotId = table.Column<int>(type: "int", nullable: true),
                    SatinAlmaIadeFisSatiriSeriLotId = table.Column<int>(type: "int", nullable: true),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    SeriLotId = table.Column<int>(type: "int", nullable: false),
                    SeriLotTuru = table.Column<short>(type: "smallint", nullable: false),
                    SeriLotKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    ERPStokYeriId = table.Column<int>(type: "int", nullable: false),
                    ERPStokYeriKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    SELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: true),
                    IzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    AnaBirimMiktari = table.Column<double>(type: "float", nullable: false),
                    Carpan1 = table.Column<double>(type: "float", nullable: false),
                    Carpan2 = table.Column<double>(type: "float", nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    SonKullanmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    SayimFisSatiriSeriLotId = table.Column<int>(type: "int", nullable: true),
                    GirisMalzemeIzlemeHareketiId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MalzemeIzlemeHareketi", x => x.Id);
                    // With Cascade, deleting a transfer lot line also deletes its movement rows.
                    // The other five lot-line keys below use the same rule, so removing any
                    // document line removes its movements with it.
                    table.ForeignKey(
                        name: "FK_MalzemeIzlemeHareketi_DepoTransferiFisSatiriSeriLot_DepoTransferiFisSatiriSeriLotId",
                        column: x => x.DepoTransferiFisSatiriSeriLotId,
                        principalTable: "DepoTransferiFisSatiriSeriLot",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // No onDelete is given, so the default NoAction applies. A movement that other
                    // rows name as their GirisMalzemeIzlemeHareketiId cannot be deleted until
                    // those references are cleared. SQL Server would reject a cascade here anyway,
                    // because a self-reference forms a cycle.
                    table.ForeignKey(
                        name: "FK_MalzemeIzlemeHareketi_MalzemeIzlemeHareketi_GirisMalzemeIzlemeHareketiId",
                        column: x => x.GirisMalzemeIzlemeHareketiId,
                        principalTable: "MalzemeIzlemeHareketi",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_MalzemeIzlemeHareketi_MalCikisFisSatiriSeriLot_MalCikisFisSatiriSeriLotId",
                        column: x => x.MalCikisFisSatiriSeriLotId,
                        principalTable: "MalCikisFisSatiriSeriLot",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_MalzemeIzlemeHareketi_MalKabulFisSatiriSeriLot_MalKabulFisSatiriSeriLotId",
                        column: x => x.MalKabulFisSatiriSeriLotId,
                        principalTable: "MalKabulFisSatiriSeriLot",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict stops a StokYeri row from being deleted while any movement refers
                    // to it. A null SELNOTIAStokYeriId means the movement has no local location, while
                    // ERPStokYeriId is always required.
                    table.ForeignKey(
                        name: "FK_MalzemeIzlemeHareketi_StokYeri_SELNOTIAStokYeriId",
                        column: x => x.SELNOTIAStokYeriId,
                        principalTable: "StokYeri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_MalzemeIzlemeHareketi_SatinAlmaIadeFisSatiriSeriLot_SatinAlmaIadeFisSatiriSeriLotId",
                        column: x => x.SatinAlmaIadeFisSatiriSeriLotId,
                        principalTable: "SatinAlmaIadeFisSatiriSeriLot",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_MalzemeIzlemeHareketi_SatisIadeFisSatiriSeriLot_SatisIadeFisSatiriSeriLotId",
                        column: x => x.SatisIadeFisSatiriSeriLotId,
                        principalTable: "SatisIadeFisSatiriSeriLot",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Count lot lines also cascade, and their unique index below allows at most
                    // one movement per count line.
                    table.ForeignKey(
                        name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriSeriLot_SayimFisSatiriSeriLotId",
                        column: x => x.SayimFisSatiriSeriLotId,
                        principalTable: "SayimFisSatiriSeriLot",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Plain, non-unique indexes on the transfer reference, the entry-movement reference
            // and the local location let joins and parent-delete checks find matching movements
            // without scanning. Several movement rows may share one transfer lot line or one entry
            // movement.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_DepoTransferiFisSatiriSeriLotId",
                table: "MalzemeIzlemeHareketi",
                column: "DepoTransferiFisSatiriSeriLotId");

            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_GirisMalzemeIzlemeHareketiId",
                table: "MalzemeIzlemeHareketi",
                column: "GirisMalzemeIzlemeHareketiId");

            // A unique index with an IS NOT NULL filter allows at most one movement per
            // goods-issue lot line. It also lets any number of rows leave the column empty,
            // because an unfiltered SQL Server unique index treats NULLs as equal. For example,
            // two rows with MalCikisFisSatiriSeriLotId 7 are rejected, while two rows with NULL
            // are both accepted.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_MalCikisFisSatiriSeriLotId",
                table: "MalzemeIzlemeHareketi",
                column: "MalCikisFisSatiriSeriLotId",
                unique: true,
                filter: "[MalCikisFisSatiriSeriLotId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_MalKabulFisSatiriSeriLotId",
                table: "MalzemeIzlemeHareketi",
                column: "MalKabulFisSatiriSeriLotId",
                unique: true,
                filter: "[MalKabulFisSatiriSeriLotId] IS NOT NULL");

            // This index is non-unique because many movements can refer to the same StokYeri. It
            // also serves the Restrict check when a StokYeri row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_SELNOTIAStokYeriId",
                table: "MalzemeIzlemeHareketi",
                column: "SELNOTIAStokYeriId");

            // Purchase-return lot lines follow the same rule of at most one movement each, with
            // the same NULL filter.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_SatinAlmaIadeFisSatiriSeriLotId",
                table: "MalzemeIzlemeHareketi",
                column: "SatinAlmaIadeFisSatiriSeriLotId",
                unique: true,
                filter: "[SatinAlmaIadeFisSatiriSeriLotId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_SatisIadeFisSatiriSeriLotId",
                table: "MalzemeIzlemeHareketi",
                column: "SatisIadeFisSatiriSeriLotId",
                unique: true,
                filter: "[SatisIadeFisSatiriSeriLotId] IS NOT NULL");

            // Count lot lines keep the same rule as the four unique indexes above: one movement
            // per line, with NULLs exempt.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotId",
                table: "MalzemeIzlemeHareketi",
                column: "SayimFisSatiriSeriLotId",
                unique: true,
                filter: "[SayimFisSatiriSeriLotId] IS NOT NULL");
        }
    }
}
