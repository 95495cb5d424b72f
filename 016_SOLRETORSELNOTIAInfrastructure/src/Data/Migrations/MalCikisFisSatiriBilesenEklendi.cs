using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class MalCikisFisSatiriBilesenEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes every stored component row with the tables; re-applying this
            // migration recreates them empty, without the old data.
            migrationBuilder.DropTable(
                name: "MalCikisFisSatiriBilesen");

            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisSatiriBilesen");
        }
    }
}
