/*
 * Adds the QRCodeSablonu table on Up and drops it on Down, so the two steps undo each other. Each
 * row gets an identity Id, a smallint No, a RaporAdi of at most 500 characters and a Sablon text
 * with no length limit. None of these columns accepts null.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class QRCodeSablonuEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No index or unique constraint is declared, so two rows may share the same No and
            // RaporAdi.
            migrationBuilder.CreateTable(
                name: "QRCodeSablonu",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    No = table.Column<short>(type: "smallint", nullable: false),
                    RaporAdi = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    Sablon = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QRCodeSablonu", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every stored template, and running Up again does not
            // restore them.
            migrationBuilder.DropTable(
                name: "QRCodeSablonu");
        }
    }
}
