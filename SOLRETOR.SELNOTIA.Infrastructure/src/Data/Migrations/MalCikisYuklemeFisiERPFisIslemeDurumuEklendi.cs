/*
 * Migration that turns the ERP-posting flag on MalCikisYuklemeFisi into a numeric status column
 * and adds a Kapandi flag to MalCikisYuklemeFisSatiri. Up changes the flag's type, renames it,
 * then adds the new column. Down undoes these steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251003112541_MalCikisYuklemeFisiERPFisIslemeDurumuEklendi")]
    public partial class MalCikisYuklemeFisiERPFisIslemeDurumuEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The type change runs before the rename, so it must still use the old column name;
            // existing true and false values become 1 and 0.
            migrationBuilder.AlterColumn<short>(
                name: "ERPFisiIslendi",
                table: "MalCikisYuklemeFisi",
                nullable: false);

            migrationBuilder.RenameColumn(
                name: "ERPFisiIslendi",
                table: "MalCikisYuklemeFisi",
                newName: "ERPFisiIslemeDurumu");

            // The false default fills existing rows, which lets a non-null column be added to a
            // table that already has data.
            migrationBuilder.AddColumn<bool>(
                name: "Kapandi",
                table: "MalCikisYuklemeFisSatiri",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The last step of Up is undone first.
            migrationBuilder.DropColumn(
                name: "Kapandi",
                table: "MalCikisYuklemeFisSatiri");

            migrationBuilder.RenameColumn(
                name: "ERPFisiIslemeDurumu",
                table: "MalCikisYuklemeFisi",
                newName: "ERPFisiIslendi");

            // Converted in place after the rename, so posted slips keep their flag: SQL Server
            // turns 0 into bit 0 and any other value into bit 1.
            migrationBuilder.AlterColumn<bool>(
                name: "ERPFisiIslendi",
                table: "MalCikisYuklemeFisi",
                type: "bit",
                nullable: false);
        }
    }
}
