/*
 * Entity Framework Core migration whose Up creates a table linking a depot transfer slip row to a
 * production consumption id, a unit id and a quantity, and whose Down drops that table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class UretimSarfDepoTransferFisSatiriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is a SQL Server identity seeded at 1 and stepping by 1; Miktar is stored as
            // float, an approximate numeric type.
            migrationBuilder.CreateTable(
                name: "UretimSarfDepoTransferFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    DepoTransferFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    UretimSarfId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UretimSarfDepoTransferFisSatiri", x => x.Id);
                    // Deleting a DepoTransferFisSatiri row cascades to its link rows here; BirimId
                    // and UretimSarfId get no foreign key in this migration.
                    table.ForeignKey(
                        name: "FK_UretimSarfDepoTransferFisSatiri_DepoTransferFisSatiri_DepoTransferFisSatiriId",
                        column: x => x.DepoTransferFisSatiriId,
                        principalTable: "DepoTransferFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the foreign key column for lookups and cascade deletes by transfer slip row.
            migrationBuilder.CreateIndex(
                name: "IX_UretimSarfDepoTransferFisSatiri_DepoTransferFisSatiriId",
                table: "UretimSarfDepoTransferFisSatiri",
                column: "DepoTransferFisSatiriId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its primary key, foreign key and index.
            migrationBuilder.DropTable(
                name: "UretimSarfDepoTransferFisSatiri");
        }
    }
}
