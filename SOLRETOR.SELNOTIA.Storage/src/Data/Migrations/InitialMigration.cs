/*
 * Creates the Dosya table, which keeps each file's bytes together with its name, content type,
 * size, creator id and creation time. Down drops the table and every stored file with it. Id is an
 * identity column that starts at 1 and steps by 1, so the database, not the caller, assigns it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Storage.Data.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Name, content type and Data are nullable here, although the Dosya constructor fills
            // them with empty values. Size, creator and creation time must always be given.
            migrationBuilder.CreateTable(
                name: "Dosya",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DosyaAdi = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IcerikTuru = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    BoyutByte = table.Column<long>(type: "bigint", nullable: false),
                    Data = table.Column<byte[]>(type: "varbinary(max)", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Dosya", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Dosya");
        }
    }
}
