/*
 * An Entity Framework Core migration that creates the MalzemeParametre table, which holds string
 * values keyed by ERP database, company, period, material and parameter name, plus an index over
 * the material columns; Down reverses it by dropping the table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <summary>
    /// MalzemeParametre tablosu.
    /// </summary>
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260508141839_MalzemeParametreleriEklendi")]
    public partial class MalzemeParametreleriEklendi : Migration
    {
        /// <summary>
        /// Applying the migration builds the table first and then the index, since the index needs
        /// the table to exist.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "MalzemeParametre",
                columns: table => new
                {
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    Parametre = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    MalzemeKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    MalzemeAciklamasi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    // The five-column key allows one row per parameter name for each material
                    // within an ERP database, company and period, so inserting a second row with
                    // the same Parametre fails.
                    table.PrimaryKey("PK_MalzemeParametre", x => new { x.ERPVeritabani, x.FirmaNo, x.DonemNo, x.MalzemeId, x.Parametre });
                });

            // A non-unique index on the first four key columns, serving lookups of all parameters
            // for one material.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeParametre_ERPVeritabani_FirmaNo_DonemNo_MalzemeId",
                table: "MalzemeParametre",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo", "MalzemeId" });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key and index and deletes every stored row.
            migrationBuilder.DropTable(
                name: "MalzemeParametre");
        }
    }
}
