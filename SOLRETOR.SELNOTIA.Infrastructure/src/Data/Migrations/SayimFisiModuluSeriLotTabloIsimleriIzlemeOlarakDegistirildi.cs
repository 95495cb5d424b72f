/*
 * An Entity Framework Core migration that renames two counting-slip tracking tables and the three
 * foreign-key columns pointing into them, then rebuilds the affected indexes and foreign keys
 * under names that match. Up drops the constraints on MalzemeIzlemeHareketi first, renames
 * columns, then tables, and finally recreates indexes and foreign keys against the new names. Down
 * runs the same sequence in the opposite direction with the names swapped back. Each step depends
 * on the one before it, because constraint and index names embed the table and column names they
 * cover.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

[DbContext(typeof(SELNOTIADbContext))]
[Migration("20260312071356_SayimFisiModuluSeriLotTabloIsimleriIzlemeOlarakDegistirildi")]
public partial class SayimFisiModuluSeriLotTabloIsimleriIzlemeOlarakDegistirildi : Migration {
    /// <summary>
    /// Moves the schema from the SeriLot naming to the Izleme naming; every step refers to objects
    /// by the names they hold at that moment.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder) {
        // Both foreign keys are dropped before any rename, because their names and targets use the
        // old table and column names and would no longer line up afterwards.
        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotKaynak_SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriSeriLot_SayimFisSatiriSeriLotId",
            table: "MalzemeIzlemeHareketi");

        // These indexes are named after the old columns, so they are dropped here and recreated
        // under new names after the renames.
        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi");

        // This column is renamed while its table still has its old name, so the old table name is
        // the one that must be given here.
        migrationBuilder.RenameColumn(
            name: "SayimFisSatiriSeriLotId",
            table: "SayimFisSatiriSeriLotKaynak",
            newName: "SayimFisSatiriIzlemeId");

        // Both MalzemeIzlemeHareketi columns are renamed before their new indexes and foreign keys
        // are created further down, since those refer to the new column names.
        migrationBuilder.RenameColumn(
            name: "SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi",
            newName: "SayimFisSatiriIzlemeKaynakId");

        migrationBuilder.RenameColumn(
            name: "SayimFisSatiriSeriLotId",
            table: "MalzemeIzlemeHareketi",
            newName: "SayimFisSatiriIzlemeId");

        // Tables are renamed only after their columns, matching the old table names used in the
        // column renames above.
        migrationBuilder.RenameTable(
            name: "SayimFisSatiriSeriLot",
            newName: "SayimFisSatiriIzleme");

        migrationBuilder.RenameTable(
            name: "SayimFisSatiriSeriLotKaynak",
            newName: "SayimFisSatiriIzlemeKaynak");

        // Filtered unique index: among non-NULL values, each tracking row can be referenced by at
        // most one movement row, while any number of rows may leave the column NULL. The bracketed
        // filter is SQL Server syntax.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriIzlemeId",
            unique: true,
            filter: "[SayimFisSatiriIzlemeId] IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriIzlemeKaynakId",
            unique: true,
            filter: "[SayimFisSatiriIzlemeKaynakId] IS NOT NULL");

        // Non-unique composite index on stock location, material and tracking number, in that
        // column order.
        migrationBuilder.CreateIndex(
            name: "IX_SayimFisSatiriIzleme_SELNOTIAStokYeriId_MalzemeId_IzlemeNumarasi",
            table: "SayimFisSatiriIzleme",
            columns: new[] { "SELNOTIAStokYeriId", "MalzemeId", "IzlemeNumarasi" });

        migrationBuilder.CreateIndex(
            name: "IX_SayimFisSatiriIzleme_SayimFisSatiriId",
            table: "SayimFisSatiriIzleme",
            column: "SayimFisSatiriId");

        migrationBuilder.CreateIndex(
            name: "IX_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzlemeId",
            table: "SayimFisSatiriIzlemeKaynak",
            column: "SayimFisSatiriIzlemeId");

        // No onDelete is given, so the migration builder's default of NoAction applies to this
        // key.
        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriIzlemeKaynakId",
            principalTable: "SayimFisSatiriIzlemeKaynak",
            principalColumn: "Id");

        // Cascade: deleting a tracking row also deletes the MalzemeIzlemeHareketi rows that
        // reference it.
        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriIzleme_SayimFisSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriIzlemeId",
            principalTable: "SayimFisSatiriIzleme",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);
    }

    /// <summary>
    /// Undoes Up, dropping the new-named constraints first and then renaming columns and tables
    /// back.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder) {
        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriIzleme_SayimFisSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi");

        // Up created all five of these indexes, so Down drops all five before the renames take
        // away the names they are bound to.
        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropIndex(
            name: "IX_SayimFisSatiriIzleme_SELNOTIAStokYeriId_MalzemeId_IzlemeNumarasi",
            table: "SayimFisSatiriIzleme");

        migrationBuilder.DropIndex(
            name: "IX_SayimFisSatiriIzleme_SayimFisSatiriId",
            table: "SayimFisSatiriIzleme");

        migrationBuilder.DropIndex(
            name: "IX_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzlemeId",
            table: "SayimFisSatiriIzlemeKaynak");

        migrationBuilder.RenameColumn(
            name: "SayimFisSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi",
            newName: "SayimFisSatiriSeriLotKaynakId");

        migrationBuilder.RenameColumn(
            name: "SayimFisSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi",
            newName: "SayimFisSatiriSeriLotId");

        // The table still carries its new name at this point, so the new table name is used, the
        // mirror image of the column rename in Up.
        migrationBuilder.RenameColumn(
            name: "SayimFisSatiriIzlemeId",
            table: "SayimFisSatiriIzlemeKaynak",
            newName: "SayimFisSatiriSeriLotId");

        // The tables go back to their old names only after all column renames are done.
        migrationBuilder.RenameTable(
            name: "SayimFisSatiriIzlemeKaynak",
            newName: "SayimFisSatiriSeriLotKaynak");

        migrationBuilder.RenameTable(
            name: "SayimFisSatiriIzleme",
            newName: "SayimFisSatiriSeriLot");

        // Restores the same filtered unique rule as in Up, at most one movement row per non-NULL
        // value, now on the old column names.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriSeriLotId",
            unique: true,
            filter: "[SayimFisSatiriSeriLotId] IS NOT NULL");

        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriSeriLotKaynakId",
            unique: true,
            filter: "[SayimFisSatiriSeriLotKaynakId] IS NOT NULL");

        // Up does not drop the old-named indexes of the renamed tables, so they are still there
        // and are not created again.
        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriSeriLotKaynak_SayimFisSatiriSeriLotKaynakId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriSeriLotKaynakId",
            principalTable: "SayimFisSatiriSeriLotKaynak",
            principalColumn: "Id");

        // Restores the cascade delete, so the behaviour after Down matches the behaviour after Up.
        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriSeriLot_SayimFisSatiriSeriLotId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimFisSatiriSeriLotId",
            principalTable: "SayimFisSatiriSeriLot",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);
    }
}
