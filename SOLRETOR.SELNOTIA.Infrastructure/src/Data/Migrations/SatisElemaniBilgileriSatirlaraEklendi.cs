/*
 * Adds a nullable integer SatisElemaniId column and a required SatisElemaniKodu string column of
 * at most 25 characters to each of the SevkiyatPlaniFisSatiri, MalKabulFisSatiri and
 * MalCikisFisSatiri tables. Up adds the six columns and Down drops the same six, so applying and
 * then reverting leaves the schema as it was.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250422114455_SatisElemaniBilgileriSatirlaraEklendi")]
    public partial class SatisElemaniBilgileriSatirlaraEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Id column allows null, so rows that already exist need no value for it when the
            // column is added.
            migrationBuilder.AddColumn<int>(
                name: "SatisElemaniId",
                table: "SevkiyatPlaniFisSatiri",
                nullable: true);

            // The code column is not nullable, so the database fills it with the given default for
            // every row that already exists when the column is added.
            migrationBuilder.AddColumn<string>(
                name: "SatisElemaniKodu",
                table: "SevkiyatPlaniFisSatiri",
                maxLength: 25,
                nullable: false,
                defaultValue: "");

            // Adds the same Id and code pair, with the same types, length and nullability, to the
            // MalKabulFisSatiri table.
            migrationBuilder.AddColumn<int>(
                name: "SatisElemaniId",
                table: "MalKabulFisSatiri",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SatisElemaniKodu",
                table: "MalKabulFisSatiri",
                maxLength: 25,
                nullable: false,
                defaultValue: "");

            // Adds the same pair again to the MalCikisFisSatiri table.
            migrationBuilder.AddColumn<int>(
                name: "SatisElemaniId",
                table: "MalCikisFisSatiri",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SatisElemaniKodu",
                table: "MalCikisFisSatiri",
                maxLength: 25,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns also deletes any values stored in them, so reverting this
            // migration loses that data.
            migrationBuilder.DropColumn(
                name: "SatisElemaniId",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "SatisElemaniKodu",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "SatisElemaniId",
                table: "MalKabulFisSatiri");

            migrationBuilder.DropColumn(
                name: "SatisElemaniKodu",
                table: "MalKabulFisSatiri");

            migrationBuilder.DropColumn(
                name: "SatisElemaniId",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "SatisElemaniKodu",
                table: "MalCikisFisSatiri");
        }
    }
}
