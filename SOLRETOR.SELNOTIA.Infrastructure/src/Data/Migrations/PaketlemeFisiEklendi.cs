/*
 * Adds the SQL Server schema for packing slips: a header table, a line table under it and a
 * tracking table under each line, plus nullable links from the existing Palet, Koli and
 * MalzemeIzlemeHareketi tables. Up runs in a fixed order. It adds the link columns, creates the
 * three tables parent before child, builds the indexes, and only then adds the foreign keys from
 * the existing tables, because each foreign key needs its principal table to exist. Deletes
 * cascade down the new hierarchy from slip to lines to tracking rows to the linked
 * MalzemeIzlemeHareketi rows. Pallets and boxes survive a slip's deletion, with their link set to
 * null.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261006072707_PaketlemeFisiEklendi")]
    public partial class PaketlemeFisiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing pallets stay valid when the column is added. The foreign key
            // that gives it meaning is added at the end of Up, after PaketlemeFisi exists.
            migrationBuilder.AddColumn<int>(
                name: "PaketlemeFisiId",
                table: "Palet",
                type: "int",
                nullable: true);

            // Together with the unique filtered index created below, this lets each tracking row
            // be referenced by at most one movement row, while movements with no tracking row keep
            // NULL.
            migrationBuilder.AddColumn<int>(
                name: "PaketlemeFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi",
                type: "int",
                nullable: true);

            // Same as the pallet column: nullable, so current boxes need no value, and its foreign
            // key with SetNull is added at the end of Up.
            migrationBuilder.AddColumn<int>(
                name: "PaketlemeFisiId",
                table: "Koli",
                type: "int",
                nullable: true);

            // Header table. Identity "1, 1" makes the database number Id from 1 in steps of 1. The
            // nvarchar lengths cap what the database accepts: a FisNo of 18 characters, for
            // example, fails on insert instead of being stored.
            migrationBuilder.CreateTable(
                name: "PaketlemeFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    IsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    IsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PaketlemeFisi", x => x.Id);
                    // No onDelete is given, so the action is NoAction. A Kullanici row named as
                    // creator or editor of a slip can't be deleted while that slip exists.
                    // DegistirenId is nullable, so a slip can exist without one.
                    table.ForeignKey(
                        name: "FK_PaketlemeFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PaketlemeFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // Line table; FisId ties each line to its header. Miktar, Carpan1 and Carpan2 are
            // float, so they hold approximate binary doubles rather than exact decimals.
            migrationBuilder.CreateTable(
                name: "PaketlemeFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    MalzemeKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    MalzemeAciklamasi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    Izleme = table.Column<short>(type: "smallint", nullable: false),
                    StokYeriTakibi = table.Column<bool>(type: "bit", nullable: false),
                    Varyantli = table.Column<bool>(type: "bit", nullable: false),
                    VaryantId = table.Column<int>(type: "int", nullable: true),
                    VaryantKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    BirimSetiId = table.Column<int>(type: "int", nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Birim = table.Column<string>(type: "nvarchar(11)", maxLength: 11, nullable: false),
                    Carpan1 = table.Column<double>(type: "float", nullable: false),
                    Carpan2 = table.Column<double>(type: "float", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    Guid = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PaketlemeFisSatiri", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PaketlemeFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PaketlemeFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Cascade: deleting a header deletes its lines in the same statement. Those
                    // deletes continue to the tracking rows through the cascade on the next table.
                    table.ForeignKey(
                        name: "FK_PaketlemeFisSatiri_PaketlemeFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "PaketlemeFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Tracking table under the line table. KoliId, PaletId and SELNOTIAStokYeriId are
            // nullable, so a row may name no box, pallet or local stock location. The ERP-side
            // ids, codes and SonKullanmaTarihi are required on every row.
            migrationBuilder.CreateTable(
                name: "PaketlemeFisSatiriIzleme",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PaketlemeFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    KoliId = table.Column<int>(type: "int", nullable: true),
                    PaletId = table.Column<int>(type: "int", nullable: true),
                    SeriLotId = table.Column<int>(type: "int", nullable: false),
                    SeriLotTuru = table.Column<short>(type: "smallint", nullable: false),
                    SeriLotKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    KaynakStokFisSatiriErpId = table.Column<int>(type: "int", nullable: false),
                    KaynakSeriLotHareketiErpId = table.Column<int>(type: "int", nullable: false),
                    ERPStokYeriId = table.Column<int>(type: "int", nullable: false),
                    ERPStokYeriKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    SELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: true),
                    IzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    SonKullanmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PaketlemeFisSatiriIzleme", x => x.Id);
                    // Without onDelete these links use NoAction. A box or pallet still referenced
                    // by a tracking row can't be deleted until KoliId or PaletId is cleared or the
                    // row is removed.
                    table.ForeignKey(
                        name: "FK_PaketlemeFisSatiriIzleme_Koli_KoliId",
                        column: x => x.KoliId,
                        principalTable: "Koli",
                        principalColumn: "Id");
                    // Cascade: removing a line removes its tracking rows. That delete in turn
                    // cascades to MalzemeIzlemeHareketi through the foreign key added at the end
                    // of Up.
                    table.ForeignKey(
                        name: "FK_PaketlemeFisSatiriIzleme_PaketlemeFisSatiri_PaketlemeFisSatiriId",
                        column: x => x.PaketlemeFisSatiriId,
                        principalTable: "PaketlemeFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_PaketlemeFisSatiriIzleme_Palet_PaletId",
                        column: x => x.PaletId,
                        principalTable: "Palet",
                        principalColumn: "Id");
                    // A stock location used by a tracking row can't be deleted either. Only
                    // SELNOTIAStokYeriId has a foreign key, so the database doesn't check StokYeriId
                    // or StokYeriKodu against anything.
                    table.ForeignKey(
                        name: "FK_PaketlemeFisSatiriIzleme_StokYeri_SELNOTIAStokYeriId",
                        column: x => x.SELNOTIAStokYeriId,
                        principalTable: "StokYeri",
                        principalColumn: "Id");
                });

            // SQL Server doesn't index foreign key columns on its own, so each link column gets an
            // index here. This keeps joins, and the reference checks run when a principal row is
            // deleted, from scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_Palet_PaketlemeFisiId",
                table: "Palet",
                column: "PaketlemeFisiId");

            // A plain unique index on SQL Server allows only one NULL. The filter leaves NULL rows
            // out of the index, so any number of movements can have no tracking row while no two
            // movements can share the same one.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_PaketlemeFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi",
                column: "PaketlemeFisSatiriIzlemeId",
                unique: true,
                filter: "[PaketlemeFisSatiriIzlemeId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Koli_PaketlemeFisiId",
                table: "Koli",
                column: "PaketlemeFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisi_DegistirenId",
                table: "PaketlemeFisi",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisi_OlusturanId",
                table: "PaketlemeFisi",
                column: "OlusturanId");

            // Not unique, so many slips can share the same ERP database, firm and period. The
            // column order also lets queries filtering on ERPVeritabani alone, or on it with
            // FirmaNo, use this index.
            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.PaketlemeFisi_Firma_Donem",
                table: "PaketlemeFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisSatiri_DegistirenId",
                table: "PaketlemeFisSatiri",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisSatiri_FisId",
                table: "PaketlemeFisSatiri",
                column: "FisId");

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisSatiri_OlusturanId",
                table: "PaketlemeFisSatiri",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisSatiriIzleme_KoliId",
                table: "PaketlemeFisSatiriIzleme",
                column: "KoliId");

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisSatiriIzleme_PaketlemeFisSatiriId",
                table: "PaketlemeFisSatiriIzleme",
                column: "PaketlemeFisSatiriId");

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisSatiriIzleme_PaletId",
                table: "PaketlemeFisSatiriIzleme",
                column: "PaletId");

            migrationBuilder.CreateIndex(
                name: "IX_PaketlemeFisSatiriIzleme_SELNOTIAStokYeriId",
                table: "PaketlemeFisSatiriIzleme",
                column: "SELNOTIAStokYeriId");

            // SetNull: deleting a slip keeps its boxes and clears their PaketlemeFisiId, which is
            // why the column was added as nullable.
            migrationBuilder.AddForeignKey(
                name: "FK_Koli_PaketlemeFisi_PaketlemeFisiId",
                table: "Koli",
                column: "PaketlemeFisiId",
                principalTable: "PaketlemeFisi",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);

            // Cascade: a movement row linked to a tracking row is deleted with it. Deleting one
            // slip therefore reaches through its lines and tracking rows down to these movements.
            migrationBuilder.AddForeignKey(
                name: "FK_MalzemeIzlemeHareketi_PaketlemeFisSatiriIzleme_PaketlemeFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi",
                column: "PaketlemeFisSatiriIzlemeId",
                principalTable: "PaketlemeFisSatiriIzleme",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // SetNull again: pallets outlive the slip they were packed under, and only their
            // PaketlemeFisiId is cleared.
            migrationBuilder.AddForeignKey(
                name: "FK_Palet_PaketlemeFisi_PaketlemeFisiId",
                table: "Palet",
                column: "PaketlemeFisiId",
                principalTable: "PaketlemeFisi",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);
        }
    }
}
