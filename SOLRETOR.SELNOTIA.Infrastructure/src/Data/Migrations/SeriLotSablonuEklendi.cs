/*
 * An Entity Framework Core migration that adds three tables, each owned by the one before it
 * through a cascading foreign key, plus audit references from the top table to Kullanici. Up
 * creates them parent first, so each foreign key finds its principal table, then indexes the
 * foreign key columns. Down removes them in the reverse order. The Kullanici table must already
 * exist when Up runs.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class SeriLotSablonuEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The top table is created first because both later tables depend on it, directly or
            // indirectly. The Id column is an identity starting at 1 and stepping by 1.
            migrationBuilder.CreateTable(
                name: "SeriLotSablonu",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Both audit references use the same principal table. DegistirenId is
                    // nullable, so a row can exist before anyone changes it, while OlusturanId is
                    // required.
                    table.PrimaryKey("PK_SeriLotSablonu", x => x.Id);
                    // No onDelete is given, so EF Core emits NoAction. The database then refuses
                    // to delete a Kullanici row that any SeriLotSablonu row still references.
                    table.ForeignKey(
                        name: "FK_SeriLotSablonu_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // SeriLotSablonAlani rows belong to one SeriLotSablonu through a required key.
            migrationBuilder.CreateTable(
                name: "SeriLotSablonAlani",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SeriLotSablonuId = table.Column<int>(type: "int", nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SeriLotSablonAlani", x => x.Id);
                    // Cascade means deleting a SeriLotSablonu row removes its SeriLotSablonAlani
                    // rows. Those deletions cascade again into SeriLotSablonGunlukSonNumara.
                    table.ForeignKey(
                        name: "FK_SeriLotSablonAlani_SeriLotSablonu_SeriLotSablonuId",
                        column: x => x.SeriLotSablonuId,
                        principalTable: "SeriLotSablonu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each SeriLotSablonGunlukSonNumara row ties a SeriLotSablonAlani row to a Yil, Ay and
            // Gun date split into parts, together with FirmaNo, DonemNo and ERPVeritabani.
            // SonNumara is stored as text of up to 100 characters, not as a number.
            migrationBuilder.CreateTable(
                name: "SeriLotSablonGunlukSonNumara",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SeriLotSablonAlaniId = table.Column<int>(type: "int", nullable: false),
                    Ay = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    Gun = table.Column<short>(type: "smallint", nullable: false),
                    SonNumara = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Yil = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SeriLotSablonGunlukSonNumara", x => x.Id);
                    // This is the second cascade step, so deleting the top-level row clears the
                    // whole chain.
                    table.ForeignKey(
                        name: "FK_SeriLotSablonGunlukSonNumara_SeriLotSablonAlani_SeriLotSablonAlaniId",
                        column: x => x.SeriLotSablonAlaniId,
                        principalTable: "SeriLotSablonAlani",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign key columns on its own. These indexes serve joins
            // and cascade lookups on each key column.
            migrationBuilder.CreateIndex(
                name: "IX_SeriLotSablonAlani_SeriLotSablonuId",
                table: "SeriLotSablonAlani",
                column: "SeriLotSablonuId");

            migrationBuilder.CreateIndex(
                name: "IX_SeriLotSablonGunlukSonNumara_SeriLotSablonAlaniId",
                table: "SeriLotSablonGunlukSonNumara",
                column: "SeriLotSablonAlaniId");

            migrationBuilder.CreateIndex(
                name: "IX_SeriLotSablonu_DegistirenId",
                table: "SeriLotSablonu",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_SeriLotSablonu_OlusturanId",
                table: "SeriLotSablonu",
                column: "OlusturanId");
        }

        /// <summary>
        /// Down reverses Up. It removes the dependent tables first, so no foreign key still points
        /// at a table being dropped.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The lowest table in the chain is dropped first. Dropping it also drops its index and
            // constraints.
            migrationBuilder.DropTable(
                name: "SeriLotSablonGunlukSonNumara");

            migrationBuilder.DropTable(
                name: "SeriLotSablonAlani");

            // The top table is dropped last, once nothing references it. Its Kullanici foreign
            // keys go with it, and the Kullanici table itself stays.
            migrationBuilder.DropTable(
                name: "SeriLotSablonu");
        }
    }
}
