/*
 * EF Core migration that adds four columns to RESIMDATA2: the Aktif flag and the nullable revision
 * reason, number and date. Down drops the same four, losing any values written to them. Only Aktif
 * is non-null, and it has a default, so existing rows need no data for the revision columns.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.VELNONIX.IO.Migrations
{
    /// <inheritdoc />
    public partial class RevizyonAlanlari : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing files stay in use; DosyaDb.Ekle inserts without Aktif and takes this default.
            migrationBuilder.AddColumn<bool>(
                name: "Aktif",
                table: "RESIMDATA2",
                type: "bit",
                nullable: false,
                defaultValue: true);

            migrationBuilder.AddColumn<string>(
                name: "RevizyonNedeni",
                table: "RESIMDATA2",
                type: "nvarchar(500)",
                maxLength: 500,
                nullable: true);

            // nvarchar(10) caps the revision number at ten characters; SQL Server rejects longer
            // values on insert.
            migrationBuilder.AddColumn<string>(
                name: "RevizyonNo",
                table: "RESIMDATA2",
                type: "nvarchar(10)",
                maxLength: 10,
                nullable: true);

            // datetime2 covers the full .NET DateTime range, so no date is rejected for being
            // earlier than the old datetime type allows.
            migrationBuilder.AddColumn<DateTime>(
                name: "RevizyonTarihi",
                table: "RESIMDATA2",
                type: "datetime2",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Aktif",
                table: "RESIMDATA2");

            migrationBuilder.DropColumn(
                name: "RevizyonNedeni",
                table: "RESIMDATA2");

            migrationBuilder.DropColumn(
                name: "RevizyonNo",
                table: "RESIMDATA2");

            migrationBuilder.DropColumn(
                name: "RevizyonTarihi",
                table: "RESIMDATA2");
        }
    }
}
