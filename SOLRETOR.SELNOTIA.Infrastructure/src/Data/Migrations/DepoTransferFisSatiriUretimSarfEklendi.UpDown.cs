using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.SqlServer.Metadata;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class DepoTransferFisSatiriUretimSarfEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old link table is dropped, not copied, so every existing link between transfer
            // lines and consumption records is lost on upgrade.
            migrationBuilder.DropTable(
                name: "UretimSarfDepoTransferFisSatiri");

            migrationBuilder.CreateTable(
                name: "DepoTransferFisSatiriUretimSarf",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DepoTransferFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    UretimId = table.Column<int>(type: "int", nullable: false),
                    UretimNo = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    UretimSarfId = table.Column<int>(type: "int", nullable: false),
                    UretimSarfMiktari = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    // Deleting a transfer line cascades to its links. Nothing links to this table,
                    // so removing a link affects no other rows.
                    table.PrimaryKey("PK_DepoTransferFisSatiriUretimSarf", x => x.Id);
                    table.ForeignKey(
                        name: "FK_DepoTransferFisSatiriUretimSarf_DepoTransferFisSatiri_DepoTransferFisSatiriId",
                        column: x => x.DepoTransferFisSatiriId,
                        principalTable: "DepoTransferFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisSatiriUretimSarf_DepoTransferFisSatiriId",
                table: "DepoTransferFisSatiriUretimSarf",
                column: "DepoTransferFisSatiriId");

            // The index is not unique, so one consumption record may be linked to several transfer
            // lines.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisSatiriUretimSarf_UretimSarfId",
                table: "DepoTransferFisSatiriUretimSarf",
                column: "UretimSarfId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards all links along with the production number and consumption
            // quantity they held.
            migrationBuilder.DropTable(
                name: "DepoTransferFisSatiriUretimSarf");

            // The old table comes back empty, with BirimId but no index on UretimSarfId, so rows
            // must be rebuilt separately.
            migrationBuilder.CreateTable(
                name: "UretimSarfDepoTransferFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DepoTransferFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    UretimSarfId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UretimSarfDepoTransferFisSatiri", x => x.Id);
                    table.ForeignKey(
                        name: "FK_UretimSarfDepoTransferFisSatiri_DepoTransferFisSatiri_DepoTransferFisSatiriId",
                        column: x => x.DepoTransferFisSatiriId,
                        principalTable: "DepoTransferFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_UretimSarfDepoTransferFisSatiri_DepoTransferFisSatiriId",
                table: "UretimSarfDepoTransferFisSatiri",
                column: "DepoTransferFisSatiriId");
        }
    }
}
