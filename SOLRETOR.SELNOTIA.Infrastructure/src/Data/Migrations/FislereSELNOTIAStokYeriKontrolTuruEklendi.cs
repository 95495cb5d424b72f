#pragma warning disable CA1806, CA1869, CA1861, IDE0060, SELNOTIA001
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260821093645_FislereSELNOTIAStokYeriKontrolTuruEklendi")]
    public partial class FislereSELNOTIAStokYeriKontrolTuruEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // NOT NULL with default 0 lets the column be added to tables that already hold rows.
            // Every existing slip gets 0, and the same applies to the five tables below.
            migrationBuilder.AddColumn<short>(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "DepoTransferFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "MalCikisFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "MalKabulFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "SatinAlmaIadeFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "SatisIadeFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "SayimFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the column from all six slip tables, and any values stored since
            // Up are lost.
            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "DepoTransferFisi");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "MalCikisFisi");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "MalKabulFisi");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "SatinAlmaIadeFisi");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "SatisIadeFisi");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKontrolTuru",
                table: "SayimFisi");
        }
    }
}
