/*
 * Creates two SQL Server tables with their keys and indexes when the migration is applied, and
 * drops them when it is rolled back. Each FisSatiriKilidi row points to a FisTaslagi row, which in
 * turn points to a Kullanici row. Deleting a Kullanici therefore cascades through both tables. Up
 * creates the parent table before the child and Down drops the child first, so every foreign key
 * has its target while it exists.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class FisTaslagiVeSatirKilidiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column starting at 1 and stepping by 1. The Kullanici table must
            // already exist when this runs, because the foreign key below references it.
            migrationBuilder.CreateTable(
                name: "FisTaslagi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KullaniciId = table.Column<int>(type: "int", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    UygulamaVersiyonu = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Json = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    GuncellemeTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FisTaslagi", x => x.Id);
                    // With cascade, deleting a Kullanici row removes its FisTaslagi rows. Those
                    // deletions in turn cascade to the matching FisSatiriKilidi rows.
                    table.ForeignKey(
                        name: "FK_FisTaslagi_Kullanici_KullaniciId",
                        column: x => x.KullaniciId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created after FisTaslagi because its foreign key targets that table.
            migrationBuilder.CreateTable(
                name: "FisSatiriKilidi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FisTaslagiId = table.Column<int>(type: "int", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    MalCikisFisSatiriId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FisSatiriKilidi", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FisSatiriKilidi_FisTaslagi_FisTaslagiId",
                        column: x => x.FisTaslagiId,
                        principalTable: "FisTaslagi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This index on the foreign key column serves lookups by FisTaslagiId and the
            // cascading deletes from FisTaslagi.
            migrationBuilder.CreateIndex(
                name: "IX_FisSatiriKilidi_FisTaslagiId",
                table: "FisSatiriKilidi",
                column: "FisTaslagiId");

            // Uniqueness is table-wide and ignores FisTaslagiId. For example, once (Tur=1,
            // MalCikisFisSatiriId=42) exists for one FisTaslagi, inserting the same pair for any
            // other FisTaslagi fails.
            migrationBuilder.CreateIndex(
                name: "IX_FisSatiriKilidi_Tur_MalCikisFisSatiriId",
                table: "FisSatiriKilidi",
                columns: new[] { "Tur", "MalCikisFisSatiriId" },
                unique: true);

            // A user cannot hold two rows with the same Tur and FisNo. The same FisNo is accepted
            // under another KullaniciId or another Tur.
            migrationBuilder.CreateIndex(
                name: "IX_FisTaslagi_KullaniciId_Tur_FisNo",
                table: "FisTaslagi",
                columns: new[] { "KullaniciId", "Tur", "FisNo" },
                unique: true);

            // A non-unique index, so many rows may share the same ERPVeritabani, FirmaNo and
            // DonemNo.
            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.FisTaslagi_Firma_Donem",
                table: "FisTaslagi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // FisSatiriKilidi must go first. Dropping FisTaslagi while
            // FK_FisSatiriKilidi_FisTaslagi_FisTaslagiId still references it would fail.
            migrationBuilder.DropTable(name: "FisSatiriKilidi");
            migrationBuilder.DropTable(name: "FisTaslagi");
        }
    }
}
