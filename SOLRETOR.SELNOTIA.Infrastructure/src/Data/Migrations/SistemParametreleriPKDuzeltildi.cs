/*
 * Changes the SistemParametre table's primary key from Parametre alone to a composite of
 * ERPVeritabani, FirmaNo, DonemNo and Parametre, so one parameter name can repeat across those
 * combinations; Down restores the single-column key.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251117090247_SistemParametreleriPKDuzeltildi")]
    public partial class SistemParametreleriPKDuzeltildi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The existing key must be dropped before a key with the same name can be redefined.
            migrationBuilder.DropPrimaryKey(
                name: "PK_SistemParametre",
                table: "SistemParametre");

            migrationBuilder.AddPrimaryKey(
                name: "PK_SistemParametre",
                table: "SistemParametre",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo", "Parametre" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropPrimaryKey(
                name: "PK_SistemParametre",
                table: "SistemParametre");

            // Precondition: Parametre values must be unique across all rows, or this key cannot be
            // created.
            migrationBuilder.AddPrimaryKey(
                name: "PK_SistemParametre",
                table: "SistemParametre",
                column: "Parametre");
        }
    }
}
