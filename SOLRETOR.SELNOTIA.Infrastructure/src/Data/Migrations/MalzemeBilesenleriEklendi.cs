/*
 * Creates two new tables for material components and their barcodes, and recreates the creator
 * foreign keys on four existing tables. Up first drops the four foreign keys from
 * GenelNumaraSablonu, Koli, Palet and SeriLotSablonu to the Kullanici table. It then creates
 * MalzemeBilesen and MalzemeBilesenBarkod and their indexes. Last, it adds the four foreign keys
 * back. MalzemeBilesenBarkod must be created after MalzemeBilesen, because its foreign key
 * references that table.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

/// <inheritdoc />
[DbContext(typeof(SELNOTIADbContext))]
[Migration("20260928155431_MalzemeBilesenleriEklendi")]
public partial class MalzemeBilesenleriEklendi : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The key dropped here from GenelNumaraSablonu carries the IzlemeNumarasiSablonu name. It
        // is re-added further down under the GenelNumaraSablonu name, so the constraint ends up
        // named after its table.
        migrationBuilder.DropForeignKey(
            name: "FK_IzlemeNumarasiSablonu_Kullanici_OlusturanId",
            table: "GenelNumaraSablonu");

        // The Koli, Palet and SeriLotSablonu keys are dropped here and re-added below with the
        // same name, column and principal. The re-adds pass no onDelete, so the migration
        // builder's default referential action applies to them.
        migrationBuilder.DropForeignKey(
            name: "FK_Koli_Kullanici_OlusturanId",
            table: "Koli");

        migrationBuilder.DropForeignKey(
            name: "FK_Palet_Kullanici_OlusturanId",
            table: "Palet");

        migrationBuilder.DropForeignKey(
            name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
            table: "SeriLotSablonu");

        // Each row links a required main material (AnaMalzemeId) to a component. Rows are scoped
        // by ERPVeritabani and FirmaNo. BilesenMalzemeId is nullable, so a component can be stored
        // by its code alone.
        migrationBuilder.CreateTable(
            name: "MalzemeBilesen",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                AnaMalzemeId = table.Column<int>(type: "int", nullable: false),
                AnaMalzemeKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                AnaMalzemeAciklamasi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                BilesenMalzemeId = table.Column<int>(type: "int", nullable: true),
                BilesenMalzemeKodu = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                BilesenMalzemeAciklamasi = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                En = table.Column<double>(type: "float", nullable: false),
                Boy = table.Column<double>(type: "float", nullable: false),
                Derinlik = table.Column<double>(type: "float", nullable: false),
                Kalinlik = table.Column<double>(type: "float", nullable: false),
                BilesenMiktari = table.Column<double>(type: "float", nullable: false),
                Yon = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                Sekil = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                Ozellik = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                Birim = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                Aktif = table.Column<bool>(type: "bit", nullable: false),
                OlusturanId = table.Column<int>(type: "int", nullable: false),
                OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                DegistirenId = table.Column<int>(type: "int", nullable: true),
                DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                KayitStatusu = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MalzemeBilesen", x => x.Id);
                // DegistirenId is nullable, so rows that have never been modified satisfy this key
                // with a null.
                table.ForeignKey(
                    name: "FK_MalzemeBilesen_Kullanici_DegistirenId",
                    column: x => x.DegistirenId,
                    principalTable: "Kullanici",
                    principalColumn: "Id");
                // OlusturanId is required, so every component row must reference an existing
                // Kullanici.
                table.ForeignKey(
                    name: "FK_MalzemeBilesen_Kullanici_OlusturanId",
                    column: x => x.OlusturanId,
                    principalTable: "Kullanici",
                    principalColumn: "Id");
            });

        // Stores barcodes per component. Varsayilan is a plain bit column, and no index here
        // limits a component to one default barcode.
        migrationBuilder.CreateTable(
            name: "MalzemeBilesenBarkod",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                MalzemeBilesenId = table.Column<int>(type: "int", nullable: false),
                Barkod = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                Varsayilan = table.Column<bool>(type: "bit", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MalzemeBilesenBarkod", x => x.Id);
                // Cascade means deleting a MalzemeBilesen row also deletes all of its barcode
                // rows.
                table.ForeignKey(
                    name: "FK_MalzemeBilesenBarkod_MalzemeBilesen_MalzemeBilesenId",
                    column: x => x.MalzemeBilesenId,
                    principalTable: "MalzemeBilesen",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Indexes the nullable modifier key column so lookups and checks through that foreign key
        // do not scan the table.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeBilesen_DegistirenId",
            table: "MalzemeBilesen",
            column: "DegistirenId");

        // Within one ERP database and firm, a main material may list a given component code only
        // once. For example, a second row with AnaMalzemeId 10 and code "X" under the same
        // ERPVeritabani and FirmaNo fails. The same row under another FirmaNo succeeds.
        // BilesenMalzemeId is not part of this index, so uniqueness is checked by code.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeBilesen_ERPVeritabani_FirmaNo_AnaMalzemeId_BilesenMalzemeKodu",
            table: "MalzemeBilesen",
            columns: new[] { "ERPVeritabani", "FirmaNo", "AnaMalzemeId", "BilesenMalzemeKodu" },
            unique: true);

        // Indexes the creator key column, as was done for DegistirenId.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeBilesen_OlusturanId",
            table: "MalzemeBilesen",
            column: "OlusturanId");

        // A barcode is unique across all components of one ERP database and firm, not just within
        // one component. Two components in the same firm cannot share a barcode.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeBilesenBarkod_ERPVeritabani_FirmaNo_Barkod",
            table: "MalzemeBilesenBarkod",
            columns: new[] { "ERPVeritabani", "FirmaNo", "Barkod" },
            unique: true);

        // Supports lookups of a component's barcodes and the cascade delete from MalzemeBilesen.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeBilesenBarkod_MalzemeBilesenId",
            table: "MalzemeBilesenBarkod",
            column: "MalzemeBilesenId");

        // The GenelNumaraSablonu key is restored on the same OlusturanId column under its new
        // name.
        migrationBuilder.AddForeignKey(
            name: "FK_GenelNumaraSablonu_Kullanici_OlusturanId",
            table: "GenelNumaraSablonu",
            column: "OlusturanId",
            principalTable: "Kullanici",
            principalColumn: "Id");

        // These three re-adds restore the constraints dropped at the start, under their original
        // names.
        migrationBuilder.AddForeignKey(
            name: "FK_Koli_Kullanici_OlusturanId",
            table: "Koli",
            column: "OlusturanId",
            principalTable: "Kullanici",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_Palet_Kullanici_OlusturanId",
            table: "Palet",
            column: "OlusturanId",
            principalTable: "Kullanici",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
            table: "SeriLotSablonu",
            column: "OlusturanId",
            principalTable: "Kullanici",
            principalColumn: "Id");
    }
}
