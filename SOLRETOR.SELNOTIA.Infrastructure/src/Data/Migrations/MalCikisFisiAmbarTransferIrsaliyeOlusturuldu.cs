/*
 * Changes the database schema in both directions. Up links each DepoTransferFisi row to an
 * optional MalCikisFisi through a new nullable column, a filtered unique index and a restricting
 * foreign key, and also creates the standalone Sube table. Down removes the same objects so the
 * schema returns to its prior shape. Down drops the foreign key first and the column last, because
 * the column cannot be removed while the key and index still depend on it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250605054844_MalCikisFisiAmbarTransferIrsaliyeOlusturuldu")]
    public partial class MalCikisFisiAmbarTransferIrsaliyeOlusturuldu : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing transfer rows receive NULL and need no default value.
            migrationBuilder.AddColumn<int>(
                name: "MalCikisFisiId",
                table: "DepoTransferFisi",
                type: "int",
                nullable: true);

            // Sube gets no foreign keys here; its Id is an identity that starts at 1 and rises by
            // 1.
            migrationBuilder.CreateTable(
                name: "Sube",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: true),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    IsYeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: true),
                    IsYeriNo = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Sube", x => x.Id);
                });

            // The filter lets any number of rows hold NULL, while a non-null MalCikisFisiId may
            // appear only once, so each MalCikisFisi is tied to at most one DepoTransferFisi.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisi_MalCikisFisiId",
                table: "DepoTransferFisi",
                column: "MalCikisFisiId",
                unique: true,
                filter: "[MalCikisFisiId] IS NOT NULL");

            // Restrict makes deleting a MalCikisFisi fail while a transfer row still references
            // it.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferFisi_MalCikisFisi_MalCikisFisiId",
                table: "DepoTransferFisi",
                column: "MalCikisFisiId",
                principalTable: "MalCikisFisi",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferFisi_MalCikisFisi_MalCikisFisiId",
                table: "DepoTransferFisi");

            migrationBuilder.DropTable(
                name: "Sube");

            // The index must be removed before the column it covers can be dropped.
            migrationBuilder.DropIndex(
                name: "IX_DepoTransferFisi_MalCikisFisiId",
                table: "DepoTransferFisi");

            migrationBuilder.DropColumn(
                name: "MalCikisFisiId",
                table: "DepoTransferFisi");
        }
    }
}
