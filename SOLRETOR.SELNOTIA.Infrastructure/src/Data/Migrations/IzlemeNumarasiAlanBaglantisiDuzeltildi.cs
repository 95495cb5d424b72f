/*
 * Migrates the link from template-field rows to their templates onto the single column
 * IzlemeNumarasiSablonuId. Up makes that link required, removes the old IzlemeNumarasiSablonId
 * column and deletes a template's fields with it. Down makes the link optional again, refuses such
 * deletes and re-adds the old column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250808131941_IzlemeNumarasiAlanBaglantisiDuzeltildi")]
    public partial class IzlemeNumarasiAlanBaglantisiDuzeltildi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first so its column can be altered, then recreated with
            // the new delete rule.
            migrationBuilder.DropForeignKey(
                name: "FK_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonu_IzlemeNumarasiSablonuId",
                table: "IzlemeNumarasiSablonAlani");

            // Rows that link their template only through the old column are copied across first.
            migrationBuilder.Sql(
                "UPDATE [IzlemeNumarasiSablonAlani] SET [IzlemeNumarasiSablonuId] = [IzlemeNumarasiSablonId] WHERE [IzlemeNumarasiSablonuId] IS NULL;");

            // Dropped only after the copy above, so its values are read before they are lost.
            migrationBuilder.DropColumn(
                name: "IzlemeNumarasiSablonId",
                table: "IzlemeNumarasiSablonAlani");

            // Becomes NOT NULL, which succeeds only if no row is still NULL after the copy.
            migrationBuilder.AlterColumn<int>(
                name: "IzlemeNumarasiSablonuId",
                table: "IzlemeNumarasiSablonAlani",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);

            // With Cascade, deleting a template also deletes every field row that points to it.
            migrationBuilder.AddForeignKey(
                name: "FK_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonu_IzlemeNumarasiSablonuId",
                table: "IzlemeNumarasiSablonAlani",
                column: "IzlemeNumarasiSablonuId",
                principalTable: "IzlemeNumarasiSablonu",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonu_IzlemeNumarasiSablonuId",
                table: "IzlemeNumarasiSablonAlani");

            // Nullable again, so rows without a template become valid.
            migrationBuilder.AlterColumn<int>(
                name: "IzlemeNumarasiSablonuId",
                table: "IzlemeNumarasiSablonAlani",
                type: "int",
                nullable: true,
                oldClrType: typeof(int));

            // Every existing row gets 0 here. Up's copied values are not written back to this
            // column.
            migrationBuilder.AddColumn<int>(
                name: "IzlemeNumarasiSablonId",
                table: "IzlemeNumarasiSablonAlani",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // With Restrict, deleting a template that still has field rows is refused.
            migrationBuilder.AddForeignKey(
                name: "FK_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonu_IzlemeNumarasiSablonuId",
                table: "IzlemeNumarasiSablonAlani",
                column: "IzlemeNumarasiSablonuId",
                principalTable: "IzlemeNumarasiSablonu",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
