using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    // The id stood in the lost designer piece; these MalCikisHazirlikFisSatiri columns are absent
    // from SistemParametreleriPKDuzeltildi's target model, so this step follows it.
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251117090250_HazirlikFisSatiriModelineHareketKoduVeCikisBilgisiAlanlariEklendi")]
    public partial class HazirlikFisSatiriModelineHareketKoduVeCikisBilgisiAlanlariEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each column is added NOT NULL with an empty-string default. SQL Server will not add
            // a NOT NULL column to a table that already holds rows unless a default is given, so
            // every existing line receives the empty value.
            migrationBuilder.AddColumn<string>(
                name: "CikisIzlemeNumarasi",
                table: "MalCikisHazirlikFisSatiri",
                type: "nvarchar(24)",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu",
                table: "MalCikisHazirlikFisSatiri",
                type: "nvarchar(16)",
                maxLength: 16,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu2",
                table: "MalCikisHazirlikFisSatiri",
                type: "nvarchar(40)",
                maxLength: 40,
                nullable: false,
                defaultValue: "");

            // These widths (24, 16, 40, 251) match the same-named columns that
            // IadeFisleriOlusturuldu gives SatinAlmaIadeFisSatiri, so a value that fits one line
            // table also fits the other.
            migrationBuilder.AddColumn<string>(
                name: "SatirAciklamasi",
                table: "MalCikisHazirlikFisSatiri",
                type: "nvarchar(251)",
                maxLength: 251,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the columns in reverse order of Up, and their contents are lost. Running
            // Up again restores only the empty default.
            migrationBuilder.DropColumn(
                name: "SatirAciklamasi",
                table: "MalCikisHazirlikFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu2",
                table: "MalCikisHazirlikFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu",
                table: "MalCikisHazirlikFisSatiri");

            migrationBuilder.DropColumn(
                name: "CikisIzlemeNumarasi",
                table: "MalCikisHazirlikFisSatiri");
        }
    }
}
