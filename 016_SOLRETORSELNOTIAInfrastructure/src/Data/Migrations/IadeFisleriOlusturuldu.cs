using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class IadeFisleriOlusturuldu : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped children first, since SQL Server refuses to drop a table another
            // table's foreign key still points at. The ERP link, check and serial/lot tables go
            // before the slip lines and slips they reference.
            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisiERPStokFisi");

            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisSatiriKontrol");

            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "SatisIadeFisiERPStokFisi");

            migrationBuilder.DropTable(
                name: "SatisIadeFisSatiriKontrol");

            migrationBuilder.DropTable(
                name: "SatisIadeFisSatiriSeriLot");

            // Slip lines go only after their check and serial/lot rows are gone.
            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisSatiri");

            migrationBuilder.DropTable(
                name: "SatisIadeFisSatiri");

            // Slip headers go last, once no lines or ERP links refer to them.
            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisi");

            migrationBuilder.DropTable(
                name: "SatisIadeFisi");
        }
    }
}
