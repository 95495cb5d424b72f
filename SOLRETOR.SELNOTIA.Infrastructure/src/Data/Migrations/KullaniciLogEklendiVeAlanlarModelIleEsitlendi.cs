/*
 * Brings the database schema in line with the model in one step. Up first turns four nullable text
 * columns of Sube and StokYeriOzellik into NOT NULL with an empty-string default. It then swaps
 * the widths of the Palet CariUnvan and CariKod columns and creates KullaniciLog with its foreign
 * key to Kullanici and three indexes. Down undoes the same changes in reverse order: it drops
 * KullaniciLog first and makes the four text columns nullable again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <summary>
    /// The rest of the model that no migration of the first commit creates: the KullaniciLog table,
    /// the required Sube and StokYeriOzellik fields, and the Palet CariKod/CariUnvan lengths
    /// (17/201, as on Koli).
    /// </summary>
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261027120901_KullaniciLogEklendiVeAlanlarModelIleEsitlendi")]
    public partial class KullaniciLogEklendiVeAlanlarModelIleEsitlendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // defaultValue "" lets the column become NOT NULL on a table that already holds NULLs:
            // EF Core's SQL Server generator first sets those rows to the empty string, then
            // alters the column.
            migrationBuilder.AlterColumn<string>(
                name: "IsYeriAdi",
                table: "Sube",
                type: "nvarchar(61)",
                maxLength: 61,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "nvarchar(61)",
                oldMaxLength: 61,
                oldNullable: true);

            // Same change for AmbarAdi: the length stays 51, and only nullability and the empty
            // default change.
            migrationBuilder.AlterColumn<string>(
                name: "AmbarAdi",
                table: "Sube",
                type: "nvarchar(51)",
                maxLength: 51,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "nvarchar(51)",
                oldMaxLength: 51,
                oldNullable: true);

            // Deger also shrinks from nvarchar(max) to 250 characters; if any stored value is
            // longer, SQL Server refuses the change and the migration stops, so such rows must be
            // shortened beforehand.
            migrationBuilder.AlterColumn<string>(
                name: "Deger",
                table: "StokYeriOzellik",
                type: "nvarchar(250)",
                maxLength: 250,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);

            // Birim keeps its length of 20; only NOT NULL and the empty default are added.
            migrationBuilder.AlterColumn<string>(
                name: "Birim",
                table: "StokYeriOzellik",
                type: "nvarchar(20)",
                maxLength: 20,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "nvarchar(20)",
                oldMaxLength: 20,
                oldNullable: true);

            // The two Palet columns trade widths, and here CariUnvan grows from 17 to 201. Both
            // columns were already NOT NULL, so no default is needed.
            migrationBuilder.AlterColumn<string>(
                name: "CariUnvan",
                table: "Palet",
                type: "nvarchar(201)",
                maxLength: 201,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(17)",
                oldMaxLength: 17);

            // CariKod narrows from 201 to 17; an existing code longer than 17 characters makes
            // this step fail.
            migrationBuilder.AlterColumn<string>(
                name: "CariKod",
                table: "Palet",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(201)",
                oldMaxLength: 201);

            // Every column is NOT NULL except KaynakId, so a log row without a related record id
            // is still valid; Id is an identity starting at 1 and stepping by 1.
            migrationBuilder.CreateTable(
                name: "KullaniciLog",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    KullaniciId = table.Column<int>(type: "int", nullable: false),
                    Endpoint = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: false),
                    HttpMetod = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                    Islem = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    KaynakId = table.Column<int>(type: "int", nullable: true),
                    Aciklama = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: false),
                    IpAdresi = table.Column<string>(type: "nvarchar(55)", maxLength: 55, nullable: false),
                    UserAgent = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KullaniciLog", x => x.Id);
                    // Cascade: deleting a Kullanici row deletes all of that user's KullaniciLog
                    // rows with it.
                    table.ForeignKey(
                        name: "FK_KullaniciLog_Kullanici_KullaniciId",
                        column: x => x.KullaniciId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Composite index on Islem and then KaynakId, serving lookups of an operation alone or
            // of an operation for one record id.
            migrationBuilder.CreateIndex(
                name: "IX_KullaniciLog_Islem_KaynakId",
                table: "KullaniciLog",
                columns: new[] { "Islem", "KaynakId" });

            migrationBuilder.CreateIndex(
                name: "IX_KullaniciLog_KullaniciId",
                table: "KullaniciLog",
                column: "KullaniciId");

            // Index over the ERP database, firm and period columns, in that order, for queries
            // scoped to one firm and period.
            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciLog_Firma_Donem",
                table: "KullaniciLog",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table first also removes its foreign key and indexes, so none of them
            // needs a separate drop.
            migrationBuilder.DropTable(
                name: "KullaniciLog");

            // Down widens CariKod back to 201 before narrowing CariUnvan to 17.
            migrationBuilder.AlterColumn<string>(
                name: "CariKod",
                table: "Palet",
                type: "nvarchar(201)",
                maxLength: 201,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(17)",
                oldMaxLength: 17);

            // Rolling back fails if any CariUnvan value is now longer than 17 characters.
            migrationBuilder.AlterColumn<string>(
                name: "CariUnvan",
                table: "Palet",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(201)",
                oldMaxLength: 201);

            // Back to nullable; the empty strings written by Up stay as they are and are not
            // turned back into NULL.
            migrationBuilder.AlterColumn<string>(
                name: "Birim",
                table: "StokYeriOzellik",
                type: "nvarchar(20)",
                maxLength: 20,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(20)",
                oldMaxLength: 20);

            // Deger returns to nvarchar(max), which cannot lose data.
            migrationBuilder.AlterColumn<string>(
                name: "Deger",
                table: "StokYeriOzellik",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(250)",
                oldMaxLength: 250);

            migrationBuilder.AlterColumn<string>(
                name: "AmbarAdi",
                table: "Sube",
                type: "nvarchar(51)",
                maxLength: 51,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(51)",
                oldMaxLength: 51);

            migrationBuilder.AlterColumn<string>(
                name: "IsYeriAdi",
                table: "Sube",
                type: "nvarchar(61)",
                maxLength: 61,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(61)",
                oldMaxLength: 61);
        }
    }
}
