using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260413110536_ReceteMiktariBilesenMiktariOlarakDegistirildi")]
    public partial class ReceteMiktariBilesenMiktariOlarakDegistirildi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "ReceteMiktari",
                table: "SevkiyatPlaniFisSatiriBilesen",
                newName: "BilesenMiktari");

            migrationBuilder.RenameColumn(
                name: "ReceteMiktari",
                table: "MalCikisFisSatiriBilesen",
                newName: "BilesenMiktari");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "BilesenMiktari",
                table: "SevkiyatPlaniFisSatiriBilesen",
                newName: "ReceteMiktari");

            migrationBuilder.RenameColumn(
                name: "BilesenMiktari",
                table: "MalCikisFisSatiriBilesen",
                newName: "ReceteMiktari");
        }
    }
}
