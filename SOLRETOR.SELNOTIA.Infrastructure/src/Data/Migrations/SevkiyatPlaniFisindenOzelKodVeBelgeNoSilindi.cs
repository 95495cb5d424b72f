/*
 * Removes the BelgeNo and OzelKod columns from the SevkiyatPlaniFisi table, and re-adds them as
 * required strings on rollback. EF Core runs Up when the migration is applied and Down when it is
 * reverted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

[DbContext(typeof(SELNOTIADbContext))]
[Migration("20250423082213_SevkiyatPlaniFisindenOzelKodVeBelgeNoSilindi")]
public partial class SevkiyatPlaniFisindenOzelKodVeBelgeNoSilindi : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping a column discards its stored values, so Down can recreate the column but not
        // its data.
        migrationBuilder.DropColumn(
            name: "BelgeNo",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "OzelKod",
            table: "SevkiyatPlaniFisi");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The default lets a non-nullable column be added to a table that already has rows; each
        // existing row gets an empty string instead of its former value.
        migrationBuilder.AddColumn<string>(
            name: "BelgeNo",
            table: "SevkiyatPlaniFisi",
            type: "nvarchar(33)",
            maxLength: 33,
            nullable: false,
            defaultValue: "");

        // Restored with a maximum length of 10, matching the nvarchar(10) column type.
        migrationBuilder.AddColumn<string>(
            name: "OzelKod",
            table: "SevkiyatPlaniFisi",
            type: "nvarchar(10)",
            maxLength: 10,
            nullable: false,
            defaultValue: "");
    }
}
