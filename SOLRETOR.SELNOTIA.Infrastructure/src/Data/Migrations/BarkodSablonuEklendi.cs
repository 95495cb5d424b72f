/*
 * Adds a barcode template table and a child table of template fields, each field tied to one
 * template by a required foreign key. Down removes both tables again. Order matters in both
 * directions: Up must create the parent table before the child that references it, and Down must
 * drop the child first.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class BarkodSablonuEklendi : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity annotation "1, 1" starts ids at 1 and adds 1 per inserted row.
            migrationBuilder.CreateTable(
                name: "BarkodSablonu",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Aciklama = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BarkodSablonu", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "BarkodSablonAlani",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BarkodSablonuId = table.Column<int>(type: "int", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    VeriTuru = table.Column<short>(type: "smallint", nullable: false),
                    Once = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                    Sonra = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                    BaslangicIndeksi = table.Column<int>(type: "int", nullable: false),
                    Uzunluk = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BarkodSablonAlani", x => x.Id);
                    // With cascade delete, removing a BarkodSablonu row also removes every
                    // BarkodSablonAlani row that points to it.
                    table.ForeignKey(
                        name: "FK_BarkodSablonAlani_BarkodSablonu_BarkodSablonuId",
                        column: x => x.BarkodSablonuId,
                        principalTable: "BarkodSablonu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This index on the foreign key speeds up looking up a template's fields and the
            // cascading deletes.
            migrationBuilder.CreateIndex(
                name: "IX_BarkodSablonAlani_BarkodSablonuId",
                table: "BarkodSablonAlani",
                column: "BarkodSablonuId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child table goes first, because dropping BarkodSablonu while the foreign key
            // still references it would fail.
            migrationBuilder.DropTable(
                name: "BarkodSablonAlani");

            migrationBuilder.DropTable(
                name: "BarkodSablonu");
        }
    }
}
