/*
 * Reshapes the schema of four serial/lot line tables and two location tables: Up applies the
 * change and Down undoes it in mirror order. Up drops three foreign keys from the line tables to
 * StokYeri. It then swaps each single-column SELNOTIAStokYeriId index for a composite
 * (SELNOTIAStokYeriId, MalzemeId) one, adds required string columns, and re-adds the same three
 * keys with NoAction, where Down puts back Restrict. Every Up step has a matching inverse step in
 * Down, so an edit to one method needs its counterpart in the other.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250708075813_StokYeriEksikAlanlarEklendi")]
    public partial class StokYeriEksikAlanlarEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign keys are removed before the indexes on their column are dropped, and
            // they are added again only at the end of Up, once the composite indexes exist. Only
            // three keys are handled. MalCikisFisSatiriSeriLot has its index replaced here, but
            // this migration neither drops nor adds a foreign key for it.
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_MalKabulFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            // Each single-column index on SELNOTIAStokYeriId is replaced by a composite
            // (SELNOTIAStokYeriId, MalzemeId) index later in Up. The composite index still serves the
            // foreign key because SELNOTIAStokYeriId is its leading column.
            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            // Every column added here is NOT NULL, so the defaultValue is what rows already in the
            // table receive when the column appears. Later inserts must supply a non-null value
            // that fits within maxLength.
            migrationBuilder.AddColumn<string>(
                name: "AmbarAdi",
                table: "StokYeri",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            // Each of the four line tables gets exactly one tracking-number column of length 24
            // and one SELNOTIAStokYeriKodu column of length 101. The tracking column's name
            // differs per table (CikisIzlemeNumarasi, GirisIzlemeNumarasi,
            // GirisCikisIzlemeNumarasi), so mapping code cannot assume one shared column name.
            migrationBuilder.AddColumn<string>(
                name: "CikisIzlemeNumarasi",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            // SELNOTIAStokYeriKodu is stored next to the SELNOTIAStokYeriId key. Nothing in this schema
            // step keeps the two in step, so rows written before it keep an empty code.
            migrationBuilder.AddColumn<string>(
                name: "SELNOTIAStokYeriKodu",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "GirisIzlemeNumarasi",
                table: "MalKabulFisSatiriSeriLot",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "SELNOTIAStokYeriKodu",
                table: "MalKabulFisSatiriSeriLot",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "CikisIzlemeNumarasi",
                table: "MalCikisFisSatiriSeriLot",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "SELNOTIAStokYeriKodu",
                table: "MalCikisFisSatiriSeriLot",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            // DepoTransferiFisSatiriSeriLot is the only table given GirisCikisIzlemeNumarasi, and
            // Down drops it under that same name.
            migrationBuilder.AddColumn<string>(
                name: "GirisCikisIzlemeNumarasi",
                table: "DepoTransferiFisSatiriSeriLot",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "SELNOTIAStokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            // AmbarAdi is added with the same length of 51 to both StokYeri and Bolum, and Down
            // drops it from both.
            migrationBuilder.AddColumn<string>(
                name: "AmbarAdi",
                table: "Bolum",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            // The composite indexes are created after all column changes and before the keys are
            // re-added, so each restored foreign key finds an index led by its own column. Because
            // SELNOTIAStokYeriId leads, queries filtering on it alone or on both columns can use
            // the index. A filter on MalzemeId alone cannot seek on it.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId" });

            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "MalKabulFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId" });

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "MalCikisFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId" });

            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "DepoTransferiFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId" });

            // With NoAction, nothing is cascaded or set to null on the line rows. Deleting a
            // StokYeri row that line rows still reference is left to the database's constraint
            // check, which fails the delete.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_MalKabulFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_SevkiyatPlaniFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the NoAction keys first and the composite indexes next, which is the
            // reverse of the order in which Up created them, so no key is present while its
            // column's index is swapped back.
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_MalKabulFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "DepoTransferiFisSatiriSeriLot");

            // Dropping these columns discards whatever was stored in them after Up ran.
            // Re-applying Up later gives every existing row the default value again, not the
            // earlier data.
            migrationBuilder.DropColumn(
                name: "AmbarAdi",
                table: "StokYeri");

            migrationBuilder.DropColumn(
                name: "CikisIzlemeNumarasi",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKodu",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "GirisIzlemeNumarasi",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKodu",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "CikisIzlemeNumarasi",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKodu",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "GirisCikisIzlemeNumarasi",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "AmbarAdi",
                table: "Bolum");

            // The single-column indexes are recreated under the exact names Up drops, so a later
            // Up finds them. They are built before the keys are restored, matching the order Up
            // depends on.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId");

            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId");

            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId");

            // Down restores Restrict on these three keys, which is the delete behaviour Up
            // replaced.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_MalKabulFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SevkiyatPlaniFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
