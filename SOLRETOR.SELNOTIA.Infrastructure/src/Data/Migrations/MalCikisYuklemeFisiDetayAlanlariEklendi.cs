/*
 * Adds fourteen columns across three tables when applied, and removes the same fourteen when
 * rolled back, so Up and Down must stay mirror images. Four string columns go on
 * MalCikisYuklemeFisSatiri, nine on MalCikisYuklemeFisi and one smallint on MalCikisFisi. The
 * DbContext and Migration attributes bind this migration to SELNOTIADbContext and give the
 * identifier Entity Framework Core records once Up has run.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250408115023_MalCikisYuklemeFisiDetayAlanlariEklendi")]
    public partial class MalCikisYuklemeFisiDetayAlanlariEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, each row already in the table is back-filled
            // with the empty-string default. Rows written before this migration therefore read
            // back as "" rather than null. No store type is given, so the provider derives it from
            // string plus maxLength 24.
            migrationBuilder.AddColumn<string>(
                name: "CikisIzlemeNumarasi",
                table: "MalCikisYuklemeFisSatiri",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu",
                table: "MalCikisYuklemeFisSatiri",
                maxLength: 16,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu2",
                table: "MalCikisYuklemeFisSatiri",
                maxLength: 40,
                nullable: false,
                defaultValue: "");

            // Each string column carries its own length cap (24, 16, 40 and 251 on the line
            // table). These caps must stay in step with the entity configuration behind
            // SELNOTIADbContext, or the next model comparison will produce another migration to
            // reconcile them.
            migrationBuilder.AddColumn<string>(
                name: "SatirAciklamasi",
                table: "MalCikisYuklemeFisSatiri",
                maxLength: 251,
                nullable: false,
                defaultValue: "");

            // Header-level columns on MalCikisYuklemeFisi start here. Like the line-level ones,
            // each non-nullable string is back-filled with "" on existing rows.
            migrationBuilder.AddColumn<string>(
                name: "DorseNo",
                table: "MalCikisYuklemeFisi",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "OzelKod",
                table: "MalCikisYuklemeFisi",
                maxLength: 10,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "Plaka",
                table: "MalCikisYuklemeFisi",
                maxLength: 31,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "SurucuAd",
                table: "MalCikisYuklemeFisi",
                maxLength: 31,
                nullable: false,
                defaultValue: "");

            // Unlike the strings, SurucuId is nullable with no default, so existing rows get NULL.
            // No foreign key or index is created for it here.
            migrationBuilder.AddColumn<int>(
                name: "SurucuId",
                table: "MalCikisYuklemeFisi",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SurucuSoyad",
                table: "MalCikisYuklemeFisi",
                maxLength: 31,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "SurucuTCNo",
                table: "MalCikisYuklemeFisi",
                maxLength: 16,
                nullable: false,
                defaultValue: "");

            // TasiyiciId follows the same rule as SurucuId: existing rows get NULL, and no
            // constraint is added.
            migrationBuilder.AddColumn<int>(
                name: "TasiyiciId",
                table: "MalCikisYuklemeFisi",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TasiyiciKodu",
                table: "MalCikisYuklemeFisi",
                maxLength: 13,
                nullable: false,
                defaultValue: "");

            // This is the only column given an explicit store type. Every pre-existing
            // MalCikisFisi row takes 0, so code reading Tur will see 0 for all rows created before
            // this migration.
            migrationBuilder.AddColumn<short>(
                name: "Tur",
                table: "MalCikisFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards the column data, so running Down and then Up again does not
            // restore earlier values. The strings come back as "", the two ints as NULL and Tur as
            // 0.
            migrationBuilder.DropColumn(
                name: "CikisIzlemeNumarasi",
                table: "MalCikisYuklemeFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu",
                table: "MalCikisYuklemeFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu2",
                table: "MalCikisYuklemeFisSatiri");

            migrationBuilder.DropColumn(
                name: "SatirAciklamasi",
                table: "MalCikisYuklemeFisSatiri");

            migrationBuilder.DropColumn(
                name: "DorseNo",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropColumn(
                name: "OzelKod",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropColumn(
                name: "Plaka",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropColumn(
                name: "SurucuAd",
                table: "MalCikisYuklemeFisi");

            // SurucuId drops like the string columns. Up added no constraint on it, so nothing has
            // to be removed before it.
            migrationBuilder.DropColumn(
                name: "SurucuId",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropColumn(
                name: "SurucuSoyad",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropColumn(
                name: "SurucuTCNo",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropColumn(
                name: "TasiyiciId",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropColumn(
                name: "TasiyiciKodu",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropColumn(
                name: "Tur",
                table: "MalCikisFisi");
        }
    }
}
