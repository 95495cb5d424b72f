/*
 * Rolls the schema back when this migration is reverted. It first deletes RolYetki rows whose
 * Islem starts with 'SayimEmri'. It then removes the foreign keys, tables, indexes and columns
 * built around the SayimEmri tables. Next it re-adds a set of columns to MalzemeIzlemeHareketi,
 * SayimFisSatiriIzleme, SayimFisSatiri and SayimFisi and recreates SayimFisSatiriIzlemeKaynak.
 * Last, it rebuilds the indexes and foreign keys that point MalzemeIzlemeHareketi back at the
 * SayimFis tables. Each step depends on the ones before it: constraints go before the tables and
 * columns they use, and a table exists before any key refers to it.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class SayimEmriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Runs first, while the schema is still intact. LIKE 'SayimEmri%' matches any Islem
            // beginning with that text, so 'SayimEmri' and 'SayimEmriSil' are deleted, but
            // 'XSayimEmri' is kept.
            migrationBuilder.Sql("DELETE FROM RolYetki WHERE Islem LIKE 'SayimEmri%'");

            // These three foreign keys must go before the DropTable calls below, because SQL
            // Server will not drop a table that a foreign key still references.
            migrationBuilder.DropForeignKey(
                name: "FK_MalzemeIzlemeHareketi_SayimEmriSatiriIzlemeKaynak_SayimEmriSatiriIzlemeKaynakId",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropForeignKey(
                name: "FK_MalzemeIzlemeHareketi_SayimEmriSatiriIzleme_SayimEmriSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropForeignKey(
                name: "FK_SayimFisi_SayimEmri_SayimEmriId",
                table: "SayimFisi");

            // Tables are dropped in this sequence, ending with SayimEmri, after the three foreign
            // keys above that point into them have been removed.
            migrationBuilder.DropTable(
                name: "SayimEmriSatiriIzlemeKaynak");

            migrationBuilder.DropTable(
                name: "SayimEmriSatiriIzleme");

            migrationBuilder.DropTable(
                name: "SayimEmriSatiri");

            migrationBuilder.DropTable(
                name: "SayimEmri");

            // Each index on a column must be dropped before that column, because SQL Server
            // refuses DROP COLUMN while an index depends on it.
            migrationBuilder.DropIndex(
                name: "IX_SayimFisi_SayimEmriId",
                table: "SayimFisi");

            migrationBuilder.DropIndex(
                name: "IX_MalzemeIzlemeHareketi_SayimEmriSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropIndex(
                name: "IX_MalzemeIzlemeHareketi_SayimEmriSatiriIzlemeKaynakId",
                table: "MalzemeIzlemeHareketi");

            // Only the two MalzemeIzlemeHareketi columns are dropped. SayimFisi keeps its
            // SayimEmriId column, which is altered further down instead.
            migrationBuilder.DropColumn(
                name: "SayimEmriSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropColumn(
                name: "SayimEmriSatiriIzlemeKaynakId",
                table: "MalzemeIzlemeHareketi");

            // Added as nullable with no default, so every existing MalzemeIzlemeHareketi row gets
            // NULL here. The filtered unique index created later skips NULL rows, so all of these
            // rows are accepted.
            migrationBuilder.AddColumn<int>(
                name: "SayimFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SayimFisSatiriIzlemeKaynakId",
                table: "MalzemeIzlemeHareketi",
                type: "int",
                nullable: true);

            // This column is NOT NULL, so SQL Server needs a default to fill rows that already
            // exist. Each existing SayimFisSatiriIzleme row therefore reads 0.0 here, not any
            // earlier quantity, and the same applies to every defaulted column that follows.
            migrationBuilder.AddColumn<double>(
                name: "AmbarMiktari",
                table: "SayimFisSatiriIzleme",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "SayimEksigiMiktari",
                table: "SayimFisSatiriIzleme",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "SayimFazlasiMiktari",
                table: "SayimFisSatiriIzleme",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // The ERP id columns on SayimFisSatiriIzleme are NOT NULL with default 0, so existing
            // rows hold 0 rather than NULL. Nothing here makes them foreign keys, so 0 is not
            // checked against any table.
            migrationBuilder.AddColumn<int>(
                name: "SeriLotHareketiErpId",
                table: "SayimFisSatiriIzleme",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "StokFisSatiriErpId",
                table: "SayimFisSatiriIzleme",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<double>(
                name: "AmbarMiktari",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "BirimFiyat",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "BirimFiyatDoviz",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DovizKuru",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DovizKuruRaporlama",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // The default equals DateTime.MinValue. The datetime2 column can hold it, while the
            // older datetime type, whose range starts much later, could not.
            migrationBuilder.AddColumn<DateTime>(
                name: "DovizKuruTarihi",
                table: "SayimFisSatiri",
                type: "datetime2",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<short>(
                name: "DovizTuru",
                table: "SayimFisSatiri",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<double>(
                name: "NetTutar",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "NetTutarDoviz",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "SayimEksigiMiktari",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "SayimFazlasiMiktari",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // Unlike its neighbours, this ERP id is nullable with no default, so existing
            // SayimFisSatiri rows get NULL rather than 0.
            migrationBuilder.AddColumn<int>(
                name: "StokFisSatiriERPId",
                table: "SayimFisSatiri",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "Tutar",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "TutarDoviz",
                table: "SayimFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // SayimEmriId stays on SayimFisi but becomes nullable, and both its index and its
            // foreign key were removed above. Relaxing NOT NULL to NULL needs no default and keeps
            // current values.
            migrationBuilder.AlterColumn<int>(
                name: "SayimEmriId",
                table: "SayimFisi",
                type: "int",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");

            migrationBuilder.AddColumn<double>(
                name: "BrutTutar",
                table: "SayimFisi",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "BrutTutarDoviz",
                table: "SayimFisi",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DovizKuru",
                table: "SayimFisi",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DovizKuruRaporlama",
                table: "SayimFisi",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<short>(
                name: "DovizTuru",
                table: "SayimFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "DovizTuruGenel",
                table: "SayimFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "DovizTuruSatirlar",
                table: "SayimFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "Durum",
                table: "SayimFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<bool>(
                name: "ERPFisiIslendi",
                table: "SayimFisi",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Both ERP document number columns are capped at 17 characters, so SQL Server rejects
            // longer values. Existing rows take the given default.
            migrationBuilder.AddColumn<string>(
                name: "ERPSayimEksigiFisiNo",
                table: "SayimFisi",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "ERPSayimFazlasiFisiNo",
                table: "SayimFisi",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<double>(
                name: "NetTutar",
                table: "SayimFisi",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "NetTutarDoviz",
                table: "SayimFisi",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // These two ERP ids on SayimFisi are nullable with no default, so existing rows read
            // NULL.
            migrationBuilder.AddColumn<int>(
                name: "SayimEksigiFisiERPId",
                table: "SayimFisi",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SayimFazlasiFisiERPId",
                table: "SayimFisi",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<short>(
                name: "Tur",
                table: "SayimFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<double>(
                name: "ToplamKdvDoviz",
                table: "SayimFisi",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // Created after the SayimFisSatiriIzleme columns are added. The identity "1, 1" means
            // seed 1 and increment 1, so the first inserted row gets Id 1 and the next gets 2.
            migrationBuilder.CreateTable(
                name: "SayimFisSatiriIzlemeKaynak",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SayimFisSatiriIzlemeId = table.Column<int>(type: "int", nullable: false),
                    KaynakStokFisSatiriErpId = table.Column<int>(type: "int", nullable: false),
                    KaynakSeriLotHareketiErpId = table.Column<int>(type: "int", nullable: false),
                    StokFisSatiriErpId = table.Column<int>(type: "int", nullable: false),
                    SeriLotHareketiErpId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SayimFisSatiriIzlemeKaynak", x => x.Id);
                    // With Cascade, deleting a SayimFisSatiriIzleme row also deletes every
                    // SayimFisSatiriIzlemeKaynak row that points to it.
                    table.ForeignKey(
                        name: "FK_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzleme_SayimFisSatiriIzlemeId",
                        column: x => x.SayimFisSatiriIzlemeId,
                        principalTable: "SayimFisSatiriIzleme",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This is a unique index filtered to non-NULL values. Any number of rows may hold
            // NULL, but a given id such as 5 may appear only once, so each SayimFisSatiriIzleme
            // row is linked to at most one MalzemeIzlemeHareketi row.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi",
                column: "SayimFisSatiriIzlemeId",
                unique: true,
                filter: "[SayimFisSatiriIzlemeId] IS NOT NULL");

            // The same filtered uniqueness rule applies to the Kaynak link: many NULLs are
            // allowed, but each non-NULL id may appear only once.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeKaynakId",
                table: "MalzemeIzlemeHareketi",
                column: "SayimFisSatiriIzlemeKaynakId",
                unique: true,
                filter: "[SayimFisSatiriIzlemeKaynakId] IS NOT NULL");

            // This index is not unique, so one SayimFisSatiriIzleme row may own many Kaynak rows.
            migrationBuilder.CreateIndex(
                name: "IX_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzlemeId",
                table: "SayimFisSatiriIzlemeKaynak",
                column: "SayimFisSatiriIzlemeId",
                unique: false);

            // No onDelete is given, so this key gets no referential action. Deleting a Kaynak row
            // fails while a MalzemeIzlemeHareketi row still references it. This also leaves the
            // cascade at 384 as the only cascade path from SayimFisSatiriIzleme to
            // MalzemeIzlemeHareketi, since SQL Server rejects a second cascade path to the same
            // table.
            migrationBuilder.AddForeignKey(
                name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzlemeKaynakId",
                table: "MalzemeIzlemeHareketi",
                column: "SayimFisSatiriIzlemeKaynakId",
                principalTable: "SayimFisSatiriIzlemeKaynak",
                principalColumn: "Id");

            // Added last, after its column, its index and the principal table all exist. Deleting
            // a SayimFisSatiriIzleme row deletes its linked MalzemeIzlemeHareketi row through this
            // cascade.
            migrationBuilder.AddForeignKey(
                name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriIzleme_SayimFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi",
                column: "SayimFisSatiriIzlemeId",
                principalTable: "SayimFisSatiriIzleme",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
