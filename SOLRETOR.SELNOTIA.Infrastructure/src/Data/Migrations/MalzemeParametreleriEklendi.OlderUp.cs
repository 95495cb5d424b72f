/*
 * Creates, as an EF Core migration step, a table holding one optional text parameter per material,
 * scoped by ERP database, firm number and period number.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260508141839_MalzemeParametreleriEklendi")]
    public partial class MalzemeParametreleriEklendi : Migration
    {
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
                    Parametre = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // The four-column key allows one row per combination, so material 7 may have
                    // separate rows for periods 1 and 2, but a second row for the same four values
                    // is rejected.
                    table.PrimaryKey("PK_MalzemeParametre", x => new { x.ERPVeritabani, x.FirmaNo, x.DonemNo, x.MalzemeId });
                });
        }
    }
}
