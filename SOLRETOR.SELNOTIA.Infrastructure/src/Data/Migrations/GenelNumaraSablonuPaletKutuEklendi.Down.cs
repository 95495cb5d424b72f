/*
 * Reverts the schema change made by this migration's Up step: it removes the Kutu and Palet links
 * from MalCikisFisSatiriSeriLot, drops the GenelNumaraSablonu tables, Kutu and Palet, and
 * recreates the three IzlemeNumarasiSablonu tables with their keys and indexes. Steps run in
 * dependency order, with constraints removed before the objects they reference and parent tables
 * created before their children. Only structure is rebuilt: the recreated tables start empty, and
 * rows in the dropped tables are discarded.
 */
using System;

#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class GenelNumaraSablonuPaletKutuEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both foreign keys are dropped first because SQL Server refuses to drop a table, here
            // Kutu and Palet, while another table's constraint still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_Kutu_KutuId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_Palet_PaletId",
                table: "MalCikisFisSatiriSeriLot");

            // The five tables are dropped in the order given; a table cannot be dropped while a
            // foreign key from a table still present points at it, so the sequence must stay
            // compatible with the constraints Up created.
            migrationBuilder.DropTable(
                name: "GenelNumaraSablonuGunlukSonNumara");

            migrationBuilder.DropTable(
                name: "Kutu");

            migrationBuilder.DropTable(
                name: "Palet");

            migrationBuilder.DropTable(
                name: "GenelNumaraSablonAlani");

            migrationBuilder.DropTable(
                name: "GenelNumaraSablonu");

            // The indexes on KutuId and PaletId must go before their columns, because SQL Server
            // blocks dropping a column that an index still depends on.
            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_KutuId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_PaletId",
                table: "MalCikisFisSatiriSeriLot");

            // Once these columns are dropped, any Kutu or Palet assignment on
            // MalCikisFisSatiriSeriLot rows is lost and is not recovered by re-running Up.
            migrationBuilder.DropColumn(
                name: "KutuId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "PaletId",
                table: "MalCikisFisSatiriSeriLot");

            // The parent table is created first so that the two child tables below can declare
            // foreign keys against it; the identity annotation "1, 1" makes Id start at 1 and grow
            // by 1.
            migrationBuilder.CreateTable(
                name: "IzlemeNumarasiSablonu",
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
                    table.PrimaryKey("PK_IzlemeNumarasiSablonu", x => x.Id);
                    // Restrict on DegistirenId means a Kullanici row cannot be deleted while it is
                    // recorded as the modifier of a template, unlike OlusturanId below.
                    table.ForeignKey(
                        name: "FK_IzlemeNumarasiSablonu_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade here means deleting a Kullanici row also deletes every template it
                    // created, and through the next two cascades, their fields and daily last
                    // numbers.
                    table.ForeignKey(
                        name: "FK_IzlemeNumarasiSablonu_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SiraNo and Tur are smallint columns, mapped to short on the C# side.
            migrationBuilder.CreateTable(
                name: "IzlemeNumarasiSablonAlani",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IzlemeNumarasiSablonuId = table.Column<int>(type: "int", nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IzlemeNumarasiSablonAlani", x => x.Id);
                    // Cascade makes deleting a template remove all of its field rows.
                    table.ForeignKey(
                        name: "FK_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonu_IzlemeNumarasiSablonuId",
                        column: x => x.IzlemeNumarasiSablonuId,
                        principalTable: "IzlemeNumarasiSablonu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row stores a SonNumara string of at most 100 characters per field, keyed in its
            // columns by ERP database, firm, period and a Yil/Ay/Gun date; no unique constraint
            // over these columns is created here.
            migrationBuilder.CreateTable(
                name: "IzlemeNumarasiSablonuGunlukSonNumara",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IzlemeNumarasiSablonAlaniId = table.Column<int>(type: "int", nullable: false),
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
                    table.PrimaryKey("PK_IzlemeNumarasiSablonuGunlukSonNumara", x => x.Id);
                    // Deleting a field row cascades to its stored daily last numbers.
                    table.ForeignKey(
                        name: "FK_IzlemeNumarasiSablonuGunlukSonNumara_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonAlaniId",
                        column: x => x.IzlemeNumarasiSablonAlaniId,
                        principalTable: "IzlemeNumarasiSablonAlani",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes are added for each foreign key column after all three tables exist, matching
            // the FK names declared above.
            migrationBuilder.CreateIndex(
                name: "IX_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonuId",
                table: "IzlemeNumarasiSablonAlani",
                column: "IzlemeNumarasiSablonuId");

            migrationBuilder.CreateIndex(
                name: "IX_IzlemeNumarasiSablonu_DegistirenId",
                table: "IzlemeNumarasiSablonu",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_IzlemeNumarasiSablonu_OlusturanId",
                table: "IzlemeNumarasiSablonu",
                column: "OlusturanId");

            // This index is the last step, so everything created here depends only on tables
            // created earlier in this method.
            migrationBuilder.CreateIndex(
                name: "IX_IzlemeNumarasiSablonuGunlukSonNumara_IzlemeNumarasiSablonAlaniId",
                table: "IzlemeNumarasiSablonuGunlukSonNumara",
                column: "IzlemeNumarasiSablonAlaniId");
        }
    }
}
