/*
 * Adds a non-null smallint Tur column to Kullanici and creates the YazdirmaGorevi table, whose two
 * foreign keys point at Kullanici and which has three indexes. Down undoes both steps in reverse
 * order. The Migration attribute's identifier sets where this step falls among the migrations of
 * SELNOTIADbContext.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20240720173614_YazdirmaGoreviVeKullaniciTuruEklendi")]
    public partial class YazdirmaGoreviVeKullaniciTuruEklendi : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows already in Kullanici get 0. SQL Server rejects a NOT NULL column added to a
            // populated table unless it has a default.
            migrationBuilder.AddColumn<short>(
                name: "Tur",
                table: "Kullanici",
                nullable: false,
                defaultValue: (short)0);

            // Id is an identity column with seed 1 and increment 1, so the first row gets 1, then
            // 2, and so on.
            migrationBuilder.CreateTable(
                name: "YazdirmaGorevi",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    OlusturanId = table.Column<int>(nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(nullable: false),
                    DegistirenId = table.Column<int>(nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(nullable: true),
                    KayitStatusu = table.Column<int>(nullable: false),
                    TasarimId = table.Column<int>(nullable: false),
                    KayitId = table.Column<int>(nullable: false),
                    YaziciPC = table.Column<string>(maxLength: 50, nullable: false),
                    Yazdirildi = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_YazdirmaGorevi", x => x.Id);
                    // DegistirenId is nullable, so a never-modified task holds null. Restrict
                    // blocks deleting a Kullanici still referenced here.
                    table.ForeignKey(
                        name: "FK_YazdirmaGorevi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // OlusturanId is required. With NoAction, the database rejects deleting a
                    // Kullanici who created a task.
                    table.ForeignKey(
                        name: "FK_YazdirmaGorevi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                });

            migrationBuilder.CreateIndex(
                name: "IX_YazdirmaGorevi_DegistirenId",
                table: "YazdirmaGorevi",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_YazdirmaGorevi_OlusturanId",
                table: "YazdirmaGorevi",
                column: "OlusturanId");

            // YaziciPC leads this composite index, so it serves filters on YaziciPC alone or on
            // YaziciPC plus Yazdirildi, but not on Yazdirildi alone.
            migrationBuilder.CreateIndex(
                name: "IX_YazdirmaGorevi_YaziciPC_Yazdirildi",
                table: "YazdirmaGorevi",
                columns: new[] { "YaziciPC", "Yazdirildi" });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The table and its foreign keys go first, the reverse of the order Up created them.
            migrationBuilder.DropTable(
                name: "YazdirmaGorevi");

            migrationBuilder.DropColumn(
                name: "Tur",
                table: "Kullanici");
        }
    }
}
