using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    // The id stood in the lost designer piece; it is rebuilt from the target model, which
    // follows VarsayilanTerminalEklendi's and precedes IzlemeNumarasiAlanBaglantisiDuzeltildi's.
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250807110224_AkilliBarkodSablonAlaninaFormatEklendi")]
    public partial class AkilliBarkodSablonAlaninaFormatEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "Format",
                table: "BarkodSablonAlani",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Format",
                table: "BarkodSablonAlani");
        }
    }
}
