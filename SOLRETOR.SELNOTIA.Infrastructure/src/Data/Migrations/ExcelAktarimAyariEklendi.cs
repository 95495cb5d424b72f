/*
 * Creates two related tables and seeds them: a header table of Excel import settings, and a child
 * table whose rows map a cell column to a field name for one setting. Up builds the header table
 * first, then the child table with its foreign key and index, then inserts one setting and its
 * mapping rows. Down drops the tables in the reverse order.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260904090655_ExcelAktarimAyariEklendi")]
    public partial class ExcelAktarimAyariEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The header table has an identity key starting at 1 and increasing by 1, a smallint
            // Tur and an int BaslangicSatiri, all required.
            migrationBuilder.CreateTable(
                name: "ExcelAktarimAyari",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    BaslangicSatiri = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExcelAktarimAyari", x => x.Id);
                });

            // Hucre holds at most 3 characters, enough for a column reference such as "A" or "AB".
            // Deger holds a field name of up to 50 characters.
            migrationBuilder.CreateTable(
                name: "ExcelAktarimAyarAlani",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ExcelAktarimAyariId = table.Column<int>(type: "int", nullable: false),
                    Hucre = table.Column<string>(type: "nvarchar(3)", maxLength: 3, nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExcelAktarimAyarAlani", x => x.Id);
                    // Cascade delete means deleting a setting also deletes all its mapping rows.
                    table.ForeignKey(
                        name: "FK_ExcelAktarimAyarAlani_ExcelAktarimAyari_ExcelAktarimAyariId",
                        column: x => x.ExcelAktarimAyariId,
                        principalTable: "ExcelAktarimAyari",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index on the foreign key column speeds up loading all mapping rows for one
            // setting.
            migrationBuilder.CreateIndex(
                name: "IX_ExcelAktarimAyarAlani_ExcelAktarimAyariId",
                table: "ExcelAktarimAyarAlani",
                column: "ExcelAktarimAyariId");

            // The seed row sets Id 1 explicitly rather than taking it from the identity column.
            // The mapping rows below reference this Id, so this insert must run first.
            migrationBuilder.InsertData(
                table: "ExcelAktarimAyari",
                columns: new[] { "Id", "Tur", "Aciklama", "BaslangicSatiri" },
                columnTypes: new[] { "int", "smallint", "nvarchar(100)", "int" },
                values: new object[] { 1, (short)0, "Varsayılan", 2 });

            // Thirteen rows map the single columns A through M, one per field, all belonging to
            // setting 1. Each Id must stay unique, so a new mapping needs a new Id such as 14.
            migrationBuilder.InsertData(
                table: "ExcelAktarimAyarAlani",
                columns: new[] { "Id", "ExcelAktarimAyariId", "Hucre", "Deger" },
                columnTypes: new[] { "int", "int", "nvarchar(3)", "nvarchar(50)" },
                values: new object[,]
                {
                    { 1, 1, "A", "Id" },
                    { 2, 1, "B", "SiraNo" },
                    { 3, 1, "C", "CariKod" },
                    { 4, 1, "D", "CariUnvan" },
                    { 5, 1, "E", "SevkiyatAdresiKod" },
                    { 6, 1, "F", "SevkiyatAdresiAciklama" },
                    { 7, 1, "G", "Adres1" },
                    { 8, 1, "H", "Adres2" },
                    { 9, 1, "I", "UlkeKod" },
                    { 10, 1, "J", "IlKod" },
                    { 11, 1, "K", "IlceKod" },
                    { 12, 1, "L", "Enlem" },
                    { 13, 1, "M", "Boylam" }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child table is dropped first because its foreign key references the header
            // table. Dropping the header table first would fail while that constraint exists.
            migrationBuilder.DropTable(
                name: "ExcelAktarimAyarAlani");

            migrationBuilder.DropTable(
                name: "ExcelAktarimAyari");
        }
    }
}
