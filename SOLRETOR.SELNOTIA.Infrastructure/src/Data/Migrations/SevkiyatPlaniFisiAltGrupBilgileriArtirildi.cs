/*
 * Extends the SevkiyatPlaniFisiAltGrup table with twelve columns: ten length-limited, non-nullable
 * strings and two nullable integers. Up adds them and Down drops the same twelve, so applying and
 * then reverting returns the table to its earlier column set. The DbContext attribute ties the
 * migration to SELNOTIADbContext, and the Migration attribute gives the identifier that EF Core
 * uses to order it and record it as applied.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250411071412_SevkiyatPlaniFisiAltGrupBilgileriArtirildi")]
    public partial class SevkiyatPlaniFisiAltGrupBilgileriArtirildi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Adding a non-nullable column to a table that may already hold rows needs a default
            // so those rows get a value. The empty-string default covers this for each string
            // column here, and maxLength 51 becomes the column's size limit.
            migrationBuilder.AddColumn<string>(
                name: "GenelAciklama1",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "GenelAciklama2",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "GenelAciklama3",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "GenelAciklama4",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "GenelAciklama5",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "GenelAciklama6",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            // This integer column is nullable, so existing rows take null and no default is
            // needed. Only the column is added here; this migration creates no index or constraint
            // for it.
            migrationBuilder.AddColumn<int>(
                name: "OdemeTahsilatPlaniId",
                table: "SevkiyatPlaniFisiAltGrup",
                nullable: true);

            // The code column is paired with the nullable OdemeTahsilatPlaniId column above. The
            // Id may be null while the code stays non-null with a 17-character limit.
            migrationBuilder.AddColumn<string>(
                name: "OdemeTahsilatPlaniKodu",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 17,
                nullable: false,
                defaultValue: "");

            // At maxLength 10, this is the narrowest string column in the migration.
            migrationBuilder.AddColumn<string>(
                name: "OzelKod",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 10,
                nullable: false,
                defaultValue: "");

            // SatisElemaniId follows the same nullable-integer pattern as OdemeTahsilatPlaniId,
            // with SatisElemaniKodu below as its non-null code.
            migrationBuilder.AddColumn<int>(
                name: "SatisElemaniId",
                table: "SevkiyatPlaniFisiAltGrup",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SatisElemaniKodu",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 25,
                nullable: false,
                defaultValue: "");

            // TicariIslemGrubuKodu uses the same 17-character limit as OdemeTahsilatPlaniKodu.
            migrationBuilder.AddColumn<string>(
                name: "TicariIslemGrubuKodu",
                table: "SevkiyatPlaniFisiAltGrup",
                maxLength: 17,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up column by column. Dropping a column discards whatever values it
            // held, so reverting after data has been written loses those values.
            migrationBuilder.DropColumn(
                name: "GenelAciklama1",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "GenelAciklama2",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "GenelAciklama3",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "GenelAciklama4",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "GenelAciklama5",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "GenelAciklama6",
                table: "SevkiyatPlaniFisiAltGrup");

            // Dropping the nullable integer columns needs no extra step, because Up created no
            // index or constraint on them.
            migrationBuilder.DropColumn(
                name: "OdemeTahsilatPlaniId",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "OdemeTahsilatPlaniKodu",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "OzelKod",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "SatisElemaniId",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "SatisElemaniKodu",
                table: "SevkiyatPlaniFisiAltGrup");

            // This is the last of the twelve drops. Each column added in Up has exactly one
            // matching DropColumn here.
            migrationBuilder.DropColumn(
                name: "TicariIslemGrubuKodu",
                table: "SevkiyatPlaniFisiAltGrup");
        }
    }
}
