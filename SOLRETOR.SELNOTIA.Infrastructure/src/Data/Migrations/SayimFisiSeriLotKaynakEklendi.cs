/*
 * Restructures the counting slip's serial/lot data. Up moves the source ids and quantity out of
 * SayimFisSatiriSeriLot into a new child table, SayimFisSatiriSeriLotKaynak, so one serial/lot
 * line can hold many sources. It also renames two id columns with an Erp suffix, adds four count
 * quantities, and lets each MalzemeIzlemeHareketi row link to at most one source row. Down undoes
 * these steps in reverse dependency order. Values in the dropped columns are not copied into the
 * new table, and Down re-adds those columns filled with zeros.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(SELNOTIADbContext))]
[Migration("20260107073852_SayimFisiSeriLotKaynakEklendi")]
public partial class SayimFisiSeriLotKaynakEklendi : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // These four columns leave the line table; the new child table below holds the same kind
        // of data, one row per source.
        migrationBuilder.DropColumn(
            name: "HareketTuru",
            table: "SayimFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "KaynakSeriLotHareketiId",
            table: "SayimFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "KaynakStokFisSatiriId",
            table: "SayimFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "Miktar",
            table: "SayimFisSatiriSeriLot");

        // Renaming keeps the stored values, whereas a drop followed by an add would reset them.
        migrationBuilder.RenameColumn(
            name: "SeriLotHareketiId",
            table: "SayimFisSatiriSeriLot",
            newName: "SeriLotHareketiErpId");

        migrationBuilder.RenameColumn(
            name: "StokFisSatiriId",
            table: "SayimFisSatiriSeriLot",
            newName: "StokFisSatiriErpId");

        // Non-null with default 0.0 so rows that already exist get a value. A line created before
        // this migration reads 0 for all four quantities until the application writes them.
        migrationBuilder.AddColumn<double>(
            name: "AmbarMiktari",
            table: "SayimFisSatiriSeriLot",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "SayimEksigiMiktari",
            table: "SayimFisSatiriSeriLot",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "SayimFazlasiMiktari",
            table: "SayimFisSatiriSeriLot",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "SayimMiktari",
            table: "SayimFisSatiriSeriLot",
            nullable: false,
            defaultValue: 0.0);

        // Nullable so existing tracking movements need no source. It is added before the table
        // exists and only receives its foreign key at the end of Up.
        migrationBuilder.AddColumn<int>(
            name: "SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi",
            nullable: true);

        // The id is a SQL Server identity starting at 1 and stepping by 1.
        migrationBuilder.CreateTable(
            name: "SayimFisSatiriSeriLotKaynak",
            columns: table => new
            {
                Id = table.Column<int>(nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                SayimFisSatiriSeriLotId = table.Column<int>(nullable: false),
                KaynakStokFisSatiriErpId = table.Column<int>(nullable: false),
                KaynakSeriLotHareketiErpId = table.Column<int>(nullable: false),
                StokFisSatiriErpId = table.Column<int>(nullable: false),
                SeriLotHareketiErpId = table.Column<int>(nullable: false),
                Miktar = table.Column<double>(nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SayimFisSatiriSeriLotKaynak", x => x.Id);
                // Cascade delete means removing a serial/lot line also removes all of its source
                // rows.
                table.ForeignKey(
                    name: "FK_SayimFisSatiriSeriLotKaynak_SayimFisSatiriSeriLot_SayimFisSatiriSeriLotId",
                    column: x => x.SayimFisSatiriSeriLotId,
                    principalTable: "SayimFisSatiriSeriLot",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // This is a filtered unique index. Any number of rows may be NULL, but each non-null
        // source id can appear in only one movement, which makes the link one-to-one.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriSeriLotKaynakId",
            unique: true,
            filter: "[SayimFisSatiriSeriLotKaynakId] IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "IX_SayimFisSatiriSeriLotKaynak_SayimFisSatiriSeriLotId",
            table: "SayimFisSatiriSeriLotKaynak",
            column: "SayimFisSatiriSeriLotId");

        // Added last because both the column and the principal table must exist first. No onDelete
        // is given, so the database refuses to delete a source row while a movement still
        // references it.
        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotKaynak_SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriSeriLotKaynakId",
            principalTable: "SayimFisSatiriSeriLotKaynak",
            principalColumn: "Id");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The foreign key must go before the table it points to can be dropped.
        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotKaynak_SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropTable(
            name: "SayimFisSatiriSeriLotKaynak");

        // The index on this column is removed before the column itself is dropped further down.
        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropColumn(
            name: "AmbarMiktari",
            table: "SayimFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "SayimEksigiMiktari",
            table: "SayimFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "SayimFazlasiMiktari",
            table: "SayimFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "SayimMiktari",
            table: "SayimFisSatiriSeriLot");

        migrationBuilder.RenameColumn(
            name: "SeriLotHareketiErpId",
            table: "SayimFisSatiriSeriLot",
            newName: "SeriLotHareketiId");

        migrationBuilder.RenameColumn(
            name: "StokFisSatiriErpId",
            table: "SayimFisSatiriSeriLot",
            newName: "StokFisSatiriId");

        migrationBuilder.DropColumn(
            name: "SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi");

        // The original columns are recreated with explicit store types and zero defaults, so every
        // row gets HareketTuru 0 and source ids 0 rather than its earlier values.
        migrationBuilder.AddColumn<short>(
            name: "HareketTuru",
            table: "SayimFisSatiriSeriLot",
            type: "smallint",
            nullable: false,
            defaultValue: (short)0);

        migrationBuilder.AddColumn<int>(
            name: "KaynakSeriLotHareketiId",
            table: "SayimFisSatiriSeriLot",
            type: "int",
            nullable: false,
            defaultValue: 0);

        migrationBuilder.AddColumn<int>(
            name: "KaynakStokFisSatiriId",
            table: "SayimFisSatiriSeriLot",
            type: "int",
            nullable: false,
            defaultValue: 0);

        migrationBuilder.AddColumn<double>(
            name: "Miktar",
            table: "SayimFisSatiriSeriLot",
            type: "float",
            nullable: false,
            defaultValue: 0.0);
    }
}
