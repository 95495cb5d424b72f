using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class FisTaslagiVeSatirKilidiEklendi : Migration
    {
        /// <summary>
        /// Rolling back drops both tables, so every stored draft document and line lock is
        /// permanently deleted.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "FisSatiriKilidi");
            migrationBuilder.DropTable(name: "FisTaslagi");
        }
    }
}
