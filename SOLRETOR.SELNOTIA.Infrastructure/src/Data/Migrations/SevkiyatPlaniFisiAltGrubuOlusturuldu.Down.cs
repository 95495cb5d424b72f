/*
 * Reverses the change that moved each shipment-plan slip line's slip, customer, shipping and order
 * values into a separate sub-group table. The Down method puts those columns back on
 * SevkiyatPlaniFisSatiri and fills them from each line's sub-group with one SQL UPDATE. It then
 * removes the sub-group link and table, recreates the ERP order table, and restores the FisId
 * index and foreign key. The order matters: the columns must exist before the UPDATE, the UPDATE
 * must read the sub-groups before their table is dropped, and the FisId foreign key can only be
 * added once FisId holds copied values.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class SevkiyatPlaniFisiAltGrubuOlusturuldu : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // A non-null column added to a table that may already hold rows needs a default.
            // Existing lines get CariId 0, and the string columns below an empty string, until the
            // copy below gives them their sub-group's values.
            migrationBuilder.AddColumn<int>(
                name: "CariId",
                table: "SevkiyatPlaniFisSatiri",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Holds the customer code copied from the sub-group. Its width of 17 matches CariId's
            // companion columns restored further down.
            migrationBuilder.AddColumn<string>(
                name: "CariKod",
                table: "SevkiyatPlaniFisSatiri",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "CariUnvan",
                table: "SevkiyatPlaniFisSatiri",
                type: "nvarchar(201)",
                maxLength: 201,
                nullable: false,
                defaultValue: "");

            // Existing lines get FisId 0 until the copy below gives each its sub-group's slip. The
            // foreign key added at the end checks existing rows, so every line's FisId must match
            // an Id in SevkiyatPlaniFisi.
            migrationBuilder.AddColumn<int>(
                name: "FisId",
                table: "SevkiyatPlaniFisSatiri",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "SevkiyatAdresiAciklama",
                table: "SevkiyatPlaniFisSatiri",
                type: "nvarchar(51)",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            // Nullable, so no default is needed. Existing lines hold NULL here until the copy sets
            // them, and may stay NULL if the sub-group's value is NULL.
            migrationBuilder.AddColumn<int>(
                name: "SevkiyatAdresiId",
                table: "SevkiyatPlaniFisSatiri",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SevkiyatAdresiKod",
                table: "SevkiyatPlaniFisSatiri",
                type: "nvarchar(25)",
                maxLength: 25,
                nullable: false,
                defaultValue: "");

            // Nullable like SevkiyatAdresiId, so lines start with NULL rather than a default
            // number.
            migrationBuilder.AddColumn<int>(
                name: "SevkiyatHesabiId",
                table: "SevkiyatPlaniFisSatiri",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SevkiyatHesabiKod",
                table: "SevkiyatPlaniFisSatiri",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "SevkiyatHesabiUnvan",
                table: "SevkiyatPlaniFisSatiri",
                type: "nvarchar(201)",
                maxLength: 201,
                nullable: false,
                defaultValue: "");

            // Nullable, so a sub-group without an ERP order id leaves NULL here after the copy.
            migrationBuilder.AddColumn<int>(
                name: "SiparisERPId",
                table: "SevkiyatPlaniFisSatiri",
                type: "int",
                nullable: true);

            // Only 17 characters wide. The copy below wraps the sub-group's value in LEFT(...,
            // 17), so a longer order number is cut to its first 17 characters rather than failing
            // the UPDATE.
            migrationBuilder.AddColumn<string>(
                name: "SiparisNo",
                table: "SevkiyatPlaniFisSatiri",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                defaultValue: "");

            // Each line takes back its slip and customer, shipping and order values from its
            // sub-group before the sub-groups go.
            migrationBuilder.Sql(
                "UPDATE [s] SET [s].[FisId] = [a].[FisId], [s].[CariId] = [a].[CariId], [s].[CariKod] = [a].[CariKod], [s].[CariUnvan] = [a].[CariUnvan], " +
                "[s].[SevkiyatAdresiAciklama] = [a].[SevkiyatAdresiAciklama], [s].[SevkiyatAdresiId] = [a].[SevkiyatAdresiId], [s].[SevkiyatAdresiKod] = [a].[SevkiyatAdresiKod], " +
                "[s].[SevkiyatHesabiId] = [a].[SevkiyatHesabiId], [s].[SevkiyatHesabiKod] = [a].[SevkiyatHesabiKod], [s].[SevkiyatHesabiUnvan] = [a].[SevkiyatHesabiUnvan], " +
                "[s].[SiparisERPId] = [a].[SiparisERPId], [s].[SiparisNo] = LEFT([a].[SiparisNo], 17) " +
                "FROM [SevkiyatPlaniFisSatiri] AS [s] INNER JOIN [SevkiyatPlaniFisiAltGrup] AS [a] ON [a].[Id] = [s].[FisAltGrubuId];");

            // The copy uses an INNER JOIN on FisAltGrubuId, so a line with no matching sub-group
            // keeps its defaults. This foreign key points at the sub-group table and must be
            // dropped before that table can be.
            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisiAltGrup_FisAltGrubuId",
                table: "SevkiyatPlaniFisSatiri");

            // Runs only after the UPDATE has read from this table. Dropping it earlier would leave
            // nothing to copy the line values from.
            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisiAltGrup");

            // SQL Server will not drop a column that an index still covers, so this index goes
            // before FisAltGrubuId.
            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiri_FisAltGrubuId",
                table: "SevkiyatPlaniFisSatiri");

            // Removes the last link from lines to sub-groups. From here on, lines reach their slip
            // through FisId.
            migrationBuilder.DropColumn(
                name: "FisAltGrubuId",
                table: "SevkiyatPlaniFisSatiri");

            // Recreated with its schema only. Nothing in this method inserts into it, so it starts
            // with no rows.
            migrationBuilder.CreateTable(
                name: "SevkiyatPlaniFisiERPSiparis",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SevkiyatPlaniFisiId = table.Column<int>(type: "int", nullable: false),
                    SiparisERPId = table.Column<int>(type: "int", nullable: false),
                    SiparisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SevkiyatPlaniFisiERPSiparis", x => x.Id);
                    // With cascade delete, deleting a slip also deletes its ERP order rows.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisiERPSiparis_SevkiyatPlaniFisi_SevkiyatPlaniFisiId",
                        column: x => x.SevkiyatPlaniFisiId,
                        principalTable: "SevkiyatPlaniFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the restored FisId column that the foreign key below uses.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiri_FisId",
                table: "SevkiyatPlaniFisSatiri",
                column: "FisId");

            // Indexes the slip reference of the recreated ERP order table.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisiERPSiparis_SevkiyatPlaniFisiId",
                table: "SevkiyatPlaniFisiERPSiparis",
                column: "SevkiyatPlaniFisiId");

            // Added last because SQL Server checks existing rows here, so FisId must already hold
            // copied slip ids. Cascade delete means deleting a slip also deletes its lines.
            migrationBuilder.AddForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisi_FisId",
                table: "SevkiyatPlaniFisSatiri",
                column: "FisId",
                principalTable: "SevkiyatPlaniFisi",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
