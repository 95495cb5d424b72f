using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260828130332_RaporTasarimiYaziciAlaniUzunluguArtirildi")]
    public partial class RaporTasarimiYaziciAlaniUzunluguArtirildi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Widening from 50 to 200 characters keeps every existing value unchanged.
            migrationBuilder.AlterColumn<string>(
                name: "Yazici",
                table: "RaporTasarimi",
                type: "nvarchar(200)",
                maxLength: 200,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(50)",
                oldMaxLength: 50);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Narrowing back to 50 fails on SQL Server if any stored Yazici value is longer than
            // 50 characters. Such rows must be shortened before this step can succeed.
            migrationBuilder.AlterColumn<string>(
                name: "Yazici",
                table: "RaporTasarimi",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(200)",
                oldMaxLength: 200);
        }
    }
}
