/*
 * EF Core schema migration whose Up adds a non-nullable float column to DepoTransferFisSatiri and
 * a non-nullable smallint column to DepoTransferFisi, while Down drops both columns again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261014134511_DepoTransferFisiPlanlamaIslemiEklendi")]
    public partial class DepoTransferFisiPlanlamaIslemiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, rows already in the table receive 0.0.
            migrationBuilder.AddColumn<double>(
                name: "PlanlamaMiktari",
                table: "DepoTransferFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // Existing rows are filled with 1, not the type's zero default.
            migrationBuilder.AddColumn<short>(
                name: "Islem",
                table: "DepoTransferFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)1);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards the stored values, and reapplying Up refills rows with the
            // defaults only.
            migrationBuilder.DropColumn(
                name: "PlanlamaMiktari",
                table: "DepoTransferFisSatiri");

            migrationBuilder.DropColumn(
                name: "Islem",
                table: "DepoTransferFisi");
        }
    }
}
