/*
 * Entity Framework Core migration that adds two child tables, MalCikisFisSatiriBilesen and
 * SevkiyatPlaniFisSatiriBilesen, each holding component rows under a parent line row. Up builds
 * both tables the same way: an identity key, material and unit columns, audit columns tied to
 * Kullanici, and a cascading key to the parent line table. It then indexes every foreign-key
 * column. Kullanici, MalCikisFisSatiri and SevkiyatPlaniFisSatiri must already exist when Up runs,
 * or the foreign keys fail. Down drops both tables and every row in them.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    // The id stood in the lost designer piece; the component tables follow
    // SistemParametreleriPKDuzeltildi and precede ReceteMiktariBilesenMiktariOlarakDegistirildi, which renames their columns.
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251117090251_MalCikisFisSatiriBilesenEklendi")]
    public partial class MalCikisFisSatiriBilesenEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All three string columns are non-nullable with fixed lengths of 50, 200 and 20, so
            // SQL Server rejects a null or longer value on insert. SQL "float" maps to a C#
            // double.
            migrationBuilder.CreateTable(
                name: "MalCikisFisSatiriBilesen",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalCikisFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    MalzemeKodu = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    MalzemeAciklamasi = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Birim = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    ReceteMiktari = table.Column<double>(type: "float", nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The "1, 1" identity annotation makes Id start at 1 and grow by 1, so inserts
                    // must not supply Id.
                    table.PrimaryKey("PK_MalCikisFisSatiriBilesen", x => x.Id);
                    // DegistirenId is nullable, so a row that was never changed can leave it
                    // empty; the key is checked only when a value is present. No onDelete is
                    // given, so it takes the NoAction default, and deleting a Kullanici still
                    // referenced here is refused.
                    table.ForeignKey(
                        name: "FK_MalCikisFisSatiriBilesen_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // OlusturanId is required and also uses NoAction, so every row needs an
                    // existing Kullanici as creator, and that user cannot be deleted while the row
                    // exists.
                    table.ForeignKey(
                        name: "FK_MalCikisFisSatiriBilesen_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // This is the only cascading key here: deleting a MalCikisFisSatiri row also
                    // deletes all its component rows.
                    table.ForeignKey(
                        name: "FK_MalCikisFisSatiriBilesen_MalCikisFisSatiri_MalCikisFisSatiriId",
                        column: x => x.MalCikisFisSatiriId,
                        principalTable: "MalCikisFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This table has the same shape as the one above, but it has no Miktar column, so only
            // ReceteMiktari is stored per component.
            migrationBuilder.CreateTable(
                name: "SevkiyatPlaniFisSatiriBilesen",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SevkiyatPlaniFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    MalzemeKodu = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    MalzemeAciklamasi = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Birim = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    ReceteMiktari = table.Column<double>(type: "float", nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // As above, Id is an identity column starting at 1 with step 1.
                    table.PrimaryKey("PK_SevkiyatPlaniFisSatiriBilesen", x => x.Id);
                    // Like the other table's editor key, this key is optional and uses NoAction.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisSatiriBilesen_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // The creator key is required and, with NoAction, blocks deleting the
                    // referenced Kullanici.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisSatiriBilesen_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Deleting a SevkiyatPlaniFisSatiri row cascades to its component rows.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisSatiriBilesen_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisSatiriId",
                        column: x => x.SevkiyatPlaniFisSatiriId,
                        principalTable: "SevkiyatPlaniFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign-key columns automatically. These indexes serve
            // joins and the reference check SQL Server runs when a Kullanici or parent line row is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriBilesen_DegistirenId",
                table: "MalCikisFisSatiriBilesen",
                column: "DegistirenId");

            // This index covers the cascade lookup when a parent line is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriBilesen_MalCikisFisSatiriId",
                table: "MalCikisFisSatiriBilesen",
                column: "MalCikisFisSatiriId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriBilesen_OlusturanId",
                table: "MalCikisFisSatiriBilesen",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriBilesen_DegistirenId",
                table: "SevkiyatPlaniFisSatiriBilesen",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriBilesen_OlusturanId",
                table: "SevkiyatPlaniFisSatiriBilesen",
                column: "OlusturanId");

            // This is the last of six indexes, one for each foreign-key column across the two
            // tables.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriBilesen_SevkiyatPlaniFisSatiriId",
                table: "SevkiyatPlaniFisSatiriBilesen",
                column: "SevkiyatPlaniFisSatiriId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also removes its indexes and its own foreign keys, so no DropIndex
            // or DropForeignKey calls are needed first.
            migrationBuilder.DropTable(
                name: "MalCikisFisSatiriBilesen");

            // Nothing in this migration references either table from elsewhere, so the two drops
            // can run in either order.
            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisSatiriBilesen");
        }
    }
}
