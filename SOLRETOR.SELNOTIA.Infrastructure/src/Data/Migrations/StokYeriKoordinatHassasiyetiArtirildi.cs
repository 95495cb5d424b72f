using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <summary>
    /// StokYeri Enlem and Boylam go from decimal(18,2) to decimal(18,8), as on RutPlaniLokasyon, so a
    /// GPS coordinate keeps its decimals instead of being rounded to 0.01 degree (about 1 km).
    /// </summary>
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261029090000_StokYeriKoordinatHassasiyetiArtirildi")]
    public partial class StokYeriKoordinatHassasiyetiArtirildi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<decimal>(
                name: "Enlem",
                table: "StokYeri",
                type: "decimal(18,8)",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "decimal(18,2)");

            migrationBuilder.AlterColumn<decimal>(
                name: "Boylam",
                table: "StokYeri",
                type: "decimal(18,8)",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "decimal(18,2)");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back rounds the stored coordinates to two decimals again.
            migrationBuilder.AlterColumn<decimal>(
                name: "Enlem",
                table: "StokYeri",
                type: "decimal(18,2)",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "decimal(18,8)");

            migrationBuilder.AlterColumn<decimal>(
                name: "Boylam",
                table: "StokYeri",
                type: "decimal(18,2)",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "decimal(18,8)");
        }
    }
}
