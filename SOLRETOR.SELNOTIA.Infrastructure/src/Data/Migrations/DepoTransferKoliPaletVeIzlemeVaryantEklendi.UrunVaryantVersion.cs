/*
 * Changes the database schema through an Entity Framework Core migration. Up repoints transfer
 * lines and linked products from whole products to a new variant table, a carton table and a
 * pallet table, and Down reverses each step in the opposite order. Each method orders its steps so
 * that a foreign key is removed before its column, index or principal table changes, and is added
 * only after its principal table and columns exist.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261005161504_DepoTransferKoliPaletVeIzlemeVaryantEklendi")]
    public partial class DepoTransferKoliPaletVeIzlemeVaryantEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Foreign keys are dropped first so the renamed columns are no longer bound to Urun
            // when they are later pointed at other tables.
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferSatir_Urun_UrunId",
                table: "DepoTransferSatir");

            migrationBuilder.DropForeignKey(
                name: "FK_Urun_Urun_BagliUrunId",
                table: "Urun");

            // The index is dropped rather than renamed, and IX_Urun_BagliUrunVaryantId is created
            // on the renamed column further down.
            migrationBuilder.DropIndex(
                name: "IX_Urun_BagliUrunId",
                table: "Urun");

            // A rename keeps the stored values, so after this step BagliUrunVaryantId still holds
            // the Urun ids it held before.
            migrationBuilder.RenameColumn(
                name: "BagliUrunId",
                table: "Urun",
                newName: "BagliUrunVaryantId");

            // Existing UrunId values carry over into UrunKoliId unchanged, and its index is
            // renamed instead of rebuilt.
            migrationBuilder.RenameColumn(
                name: "UrunId",
                table: "DepoTransferSatir",
                newName: "UrunKoliId");

            migrationBuilder.RenameIndex(
                name: "IX_DepoTransferSatir_UrunId",
                table: "DepoTransferSatir",
                newName: "IX_DepoTransferSatir_UrunKoliId");

            // Both new columns are nullable, so rows that already exist get null and need no
            // default value.
            migrationBuilder.AddColumn<int>(
                name: "UrunPaletId",
                table: "DepoTransferSatir",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "UrunVaryantId",
                table: "DepoTransferSatir",
                type: "int",
                nullable: true);

            // The table starts empty, and each variant row must belong to exactly one Urun through
            // the required UrunId.
            migrationBuilder.CreateTable(
                name: "UrunVaryant",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EksiKey = table.Column<int>(type: "int", nullable: false),
                    BarkodVaryantAdeti = table.Column<int>(type: "int", nullable: true),
                    Ad = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    HamAd = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TadimBildirengenEksiKey = table.Column<int>(type: "int", nullable: true),
                    BarkodVaryantTipi = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    UrunId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UrunVaryant", x => x.Id);
                    // With cascade, deleting a Urun also deletes its variant rows.
                    table.ForeignKey(
                        name: "FK_UrunVaryant_Urun_UrunId",
                        column: x => x.UrunId,
                        principalTable: "Urun",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferSatir_UrunPaletId",
                table: "DepoTransferSatir",
                column: "UrunPaletId");

            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferSatir_UrunVaryantId",
                table: "DepoTransferSatir",
                column: "UrunVaryantId");

            migrationBuilder.CreateIndex(
                name: "IX_Urun_BagliUrunVaryantId",
                table: "Urun",
                column: "BagliUrunVaryantId");

            migrationBuilder.CreateIndex(
                name: "IX_UrunVaryant_UrunId",
                table: "UrunVaryant",
                column: "UrunId");

            // SQL Server checks existing rows when this key is added, so every carried-over
            // UrunKoliId must match an Id in UrunKoli or the migration fails.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferSatir_UrunKoli_UrunKoliId",
                table: "DepoTransferSatir",
                column: "UrunKoliId",
                principalTable: "UrunKoli",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // No onDelete is given here, unlike the carton key, so deleting a pallet does not
            // cascade to transfer lines.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferSatir_UrunPalet_UrunPaletId",
                table: "DepoTransferSatir",
                column: "UrunPaletId",
                principalTable: "UrunPalet",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferSatir_UrunVaryant_UrunVaryantId",
                table: "DepoTransferSatir",
                column: "UrunVaryantId",
                principalTable: "UrunVaryant",
                principalColumn: "Id");

            // UrunVaryant is still empty at this point, so this key can only be added if no row of
            // Urun has a non-null BagliUrunVaryantId.
            migrationBuilder.AddForeignKey(
                name: "FK_Urun_UrunVaryant_BagliUrunVaryantId",
                table: "Urun",
                column: "BagliUrunVaryantId",
                principalTable: "UrunVaryant",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The keys that reference UrunVaryant have to go before its table can be dropped,
            // because SQL Server refuses to drop a table that a foreign key still references.
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferSatir_UrunKoli_UrunKoliId",
                table: "DepoTransferSatir");

            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferSatir_UrunPalet_UrunPaletId",
                table: "DepoTransferSatir");

            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferSatir_UrunVaryant_UrunVaryantId",
                table: "DepoTransferSatir");

            migrationBuilder.DropForeignKey(
                name: "FK_Urun_UrunVaryant_BagliUrunVaryantId",
                table: "Urun");

            // Dropping the table deletes every variant row, and that data cannot be recovered by
            // running Up again.
            migrationBuilder.DropTable(
                name: "UrunVaryant");

            migrationBuilder.DropIndex(
                name: "IX_DepoTransferSatir_UrunPaletId",
                table: "DepoTransferSatir");

            migrationBuilder.DropIndex(
                name: "IX_DepoTransferSatir_UrunVaryantId",
                table: "DepoTransferSatir");

            migrationBuilder.DropIndex(
                name: "IX_Urun_BagliUrunVaryantId",
                table: "Urun");

            // The pallet and variant links on transfer lines are lost here. The carton link
            // survives as UrunId after the rename below.
            migrationBuilder.DropColumn(
                name: "UrunPaletId",
                table: "DepoTransferSatir");

            migrationBuilder.DropColumn(
                name: "UrunVaryantId",
                table: "DepoTransferSatir");

            // The values are renamed back unchanged, so any variant ids they hold must also be
            // valid Urun ids for the self-referencing key added at the end.
            migrationBuilder.RenameColumn(
                name: "BagliUrunVaryantId",
                table: "Urun",
                newName: "BagliUrunId");

            migrationBuilder.RenameColumn(
                name: "UrunKoliId",
                table: "DepoTransferSatir",
                newName: "UrunId");

            migrationBuilder.RenameIndex(
                name: "IX_DepoTransferSatir_UrunKoliId",
                table: "DepoTransferSatir",
                newName: "IX_DepoTransferSatir_UrunId");

            // This recreates the index Up dropped, and it must exist under the old name before the
            // self-referencing key is restored.
            migrationBuilder.CreateIndex(
                name: "IX_Urun_BagliUrunId",
                table: "Urun",
                column: "BagliUrunId");

            // Cascade on this restored key means deleting a Urun deletes its transfer lines again,
            // and existing UrunId values must match Urun ids.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferSatir_Urun_UrunId",
                table: "DepoTransferSatir",
                column: "UrunId",
                principalTable: "Urun",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Urun_Urun_BagliUrunId",
                table: "Urun",
                column: "BagliUrunId",
                principalTable: "Urun",
                principalColumn: "Id");
        }
    }
}
