/*
 * An Entity Framework Core migration that links the Palet and Koli tables to transfer documents,
 * adds Koli, Palet and VaryantId references to MalzemeIzlemeHareketi and Koli and Palet references
 * to DepoTransferiFisSatiriSeriLot. Up runs in a fixed order: it adds the columns, then indexes
 * them, then adds foreign keys on them, then fills VaryantId with raw SQL, which needs the column
 * to exist already. Down undoes the schema changes in reverse order: foreign keys first, then
 * indexes, then columns. The raw SQL uses T-SQL UPDATE ... FROM syntax with aliases, so Up targets
 * SQL Server.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(SELNOTIADbContext))]
[Migration("20261005161504_DepoTransferKoliPaletVeIzlemeVaryantEklendi")]
public partial class DepoTransferKoliPaletVeIzlemeVaryantEklendi : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Every new column here is a nullable int, so existing rows get NULL and no default value
        // or data conversion is needed.
        migrationBuilder.AddColumn<int>(
            name: "DepoTransferFisiId",
            table: "Palet",
            type: "int",
            nullable: true);

        migrationBuilder.AddColumn<int>(
            name: "KoliId",
            table: "MalzemeIzlemeHareketi",
            type: "int",
            nullable: true);

        migrationBuilder.AddColumn<int>(
            name: "PaletId",
            table: "MalzemeIzlemeHareketi",
            type: "int",
            nullable: true);

        // VaryantId gets no index or foreign key in this migration; only the UPDATE statements at
        // the end of Up write it.
        migrationBuilder.AddColumn<int>(
            name: "VaryantId",
            table: "MalzemeIzlemeHareketi",
            type: "int",
            nullable: true);

        migrationBuilder.AddColumn<int>(
            name: "DepoTransferFisiId",
            table: "Koli",
            type: "int",
            nullable: true);

        // DepoTransferiFisSatiriSeriLot gets two Koli references and two Palet references, with
        // separate columns for the Cikis side and the Giris side.
        migrationBuilder.AddColumn<int>(
            name: "CikisKoliId",
            table: "DepoTransferiFisSatiriSeriLot",
            type: "int",
            nullable: true);

        migrationBuilder.AddColumn<int>(
            name: "CikisPaletId",
            table: "DepoTransferiFisSatiriSeriLot",
            type: "int",
            nullable: true);

        migrationBuilder.AddColumn<int>(
            name: "GirisKoliId",
            table: "DepoTransferiFisSatiriSeriLot",
            type: "int",
            nullable: true);

        migrationBuilder.AddColumn<int>(
            name: "GirisPaletId",
            table: "DepoTransferiFisSatiriSeriLot",
            type: "int",
            nullable: true);

        // Each column that later receives a foreign key is indexed first. VaryantId is the one new
        // column left unindexed.
        migrationBuilder.CreateIndex(
            name: "IX_Palet_DepoTransferFisiId",
            table: "Palet",
            column: "DepoTransferFisiId");

        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_KoliId",
            table: "MalzemeIzlemeHareketi",
            column: "KoliId");

        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_PaletId",
            table: "MalzemeIzlemeHareketi",
            column: "PaletId");

        migrationBuilder.CreateIndex(
            name: "IX_Koli_DepoTransferFisiId",
            table: "Koli",
            column: "DepoTransferFisiId");

        migrationBuilder.CreateIndex(
            name: "IX_DepoTransferiFisSatiriSeriLot_CikisKoliId",
            table: "DepoTransferiFisSatiriSeriLot",
            column: "CikisKoliId");

        migrationBuilder.CreateIndex(
            name: "IX_DepoTransferiFisSatiriSeriLot_CikisPaletId",
            table: "DepoTransferiFisSatiriSeriLot",
            column: "CikisPaletId");

        migrationBuilder.CreateIndex(
            name: "IX_DepoTransferiFisSatiriSeriLot_GirisKoliId",
            table: "DepoTransferiFisSatiriSeriLot",
            column: "GirisKoliId");

        migrationBuilder.CreateIndex(
            name: "IX_DepoTransferiFisSatiriSeriLot_GirisPaletId",
            table: "DepoTransferiFisSatiriSeriLot",
            column: "GirisPaletId");

        // No onDelete is given, so the default NoAction applies: the database rejects deleting a
        // Koli row while any serial-lot line still points at it. The same holds for the other
        // three Koli and Palet keys here.
        migrationBuilder.AddForeignKey(
            name: "FK_DepoTransferiFisSatiriSeriLot_Koli_CikisKoliId",
            table: "DepoTransferiFisSatiriSeriLot",
            column: "CikisKoliId",
            principalTable: "Koli",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DepoTransferiFisSatiriSeriLot_Koli_GirisKoliId",
            table: "DepoTransferiFisSatiriSeriLot",
            column: "GirisKoliId",
            principalTable: "Koli",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DepoTransferiFisSatiriSeriLot_Palet_CikisPaletId",
            table: "DepoTransferiFisSatiriSeriLot",
            column: "CikisPaletId",
            principalTable: "Palet",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_DepoTransferiFisSatiriSeriLot_Palet_GirisPaletId",
            table: "DepoTransferiFisSatiriSeriLot",
            column: "GirisPaletId",
            principalTable: "Palet",
            principalColumn: "Id");

        // SetNull means deleting a DepoTransferFisi row clears DepoTransferFisiId on its Koli rows
        // instead of blocking the delete or removing the Koli rows.
        migrationBuilder.AddForeignKey(
            name: "FK_Koli_DepoTransferFisi_DepoTransferFisiId",
            table: "Koli",
            column: "DepoTransferFisiId",
            principalTable: "DepoTransferFisi",
            principalColumn: "Id",
            onDelete: ReferentialAction.SetNull);

        // Movement rows that point at a Koli or Palet block deletion of that Koli or Palet,
        // because no onDelete is given.
        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_Koli_KoliId",
            table: "MalzemeIzlemeHareketi",
            column: "KoliId",
            principalTable: "Koli",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_Palet_PaletId",
            table: "MalzemeIzlemeHareketi",
            column: "PaletId",
            principalTable: "Palet",
            principalColumn: "Id");

        // This works like the Koli key above: deleting the transfer document sets the Palet column
        // to NULL.
        migrationBuilder.AddForeignKey(
            name: "FK_Palet_DepoTransferFisi_DepoTransferFisiId",
            table: "Palet",
            column: "DepoTransferFisiId",
            principalTable: "DepoTransferFisi",
            principalColumn: "Id",
            onDelete: ReferentialAction.SetNull);

        // This backfills VaryantId on existing movement rows from the document line behind their
        // MalKabul serial-lot link. For example, a movement with MalKabulFisSatiriSeriLotId 7,
        // whose serial-lot row has MalKabulFisSatiriId 3, whose line has VaryantId 12, ends with
        // VaryantId 12. Because of the INNER JOINs, rows with no such link are left as NULL.
        migrationBuilder.Sql(@"
UPDATE H SET H.VaryantId = S.VaryantId
FROM MalzemeIzlemeHareketi H
INNER JOIN MalKabulFisSatiriSeriLot SL ON SL.Id = H.MalKabulFisSatiriSeriLotId
INNER JOIN MalKabulFisSatiri S ON S.Id = SL.MalKabulFisSatiriId");

        // This is the same backfill through the MalCikis serial-lot link. A row matched by several
        // of these statements keeps the value from the last one that matches.
        migrationBuilder.Sql(@"
UPDATE H SET H.VaryantId = S.VaryantId
FROM MalzemeIzlemeHareketi H
INNER JOIN MalCikisFisSatiriSeriLot SL ON SL.Id = H.MalCikisFisSatiriSeriLotId
INNER JOIN MalCikisFisSatiri S ON S.Id = SL.MalCikisFisSatiriId");

        // The serial-lot table name DepoTransferiFisSatiriSeriLot and the line table name
        // DepoTransferFisSatiri are spelled differently. They must match the existing table names
        // exactly, or this statement fails.
        migrationBuilder.Sql(@"
UPDATE H SET H.VaryantId = S.VaryantId
FROM MalzemeIzlemeHareketi H
INNER JOIN DepoTransferiFisSatiriSeriLot SL ON SL.Id = H.DepoTransferiFisSatiriSeriLotId
INNER JOIN DepoTransferFisSatiri S ON S.Id = SL.DepoTransferFisSatiriId");

        migrationBuilder.Sql(@"
UPDATE H SET H.VaryantId = S.VaryantId
FROM MalzemeIzlemeHareketi H
INNER JOIN SatisIadeFisSatiriSeriLot SL ON SL.Id = H.SatisIadeFisSatiriSeriLotId
INNER JOIN SatisIadeFisSatiri S ON S.Id = SL.SatisIadeFisSatiriId");

        // This is the backfill through the SatinAlmaIade serial-lot link. It follows the same
        // two-join pattern as the statements above.
        migrationBuilder.Sql(@"
UPDATE H SET H.VaryantId = S.VaryantId
FROM MalzemeIzlemeHareketi H
INNER JOIN SatinAlmaIadeFisSatiriSeriLot SL ON SL.Id = H.SatinAlmaIadeFisSatiriSeriLotId
INNER JOIN SatinAlmaIadeFisSatiri S ON S.Id = SL.SatinAlmaIadeFisSatiriId");

        // Stock-count movements have no serial-lot row. They link to a SayimFisSatiriIzleme row,
        // which points to its SayimFisSatiri line.
        migrationBuilder.Sql(@"
UPDATE H SET H.VaryantId = S.VaryantId
FROM MalzemeIzlemeHareketi H
INNER JOIN SayimFisSatiriIzleme I ON I.Id = H.SayimFisSatiriIzlemeId
INNER JOIN SayimFisSatiri S ON S.Id = I.SayimFisSatiriId");

        // Rows linked only through SayimFisSatiriIzlemeKaynak need one extra hop: the source row,
        // then its Izleme row, then the line.
        migrationBuilder.Sql(@"
UPDATE H SET H.VaryantId = S.VaryantId
FROM MalzemeIzlemeHareketi H
INNER JOIN SayimFisSatiriIzlemeKaynak K ON K.Id = H.SayimFisSatiriIzlemeKaynakId
INNER JOIN SayimFisSatiriIzleme I ON I.Id = K.SayimFisSatiriIzlemeId
INNER JOIN SayimFisSatiri S ON S.Id = I.SayimFisSatiriId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The foreign keys are dropped first, because SQL Server will not drop a column or index
        // that a constraint still depends on.
        migrationBuilder.DropForeignKey(
            name: "FK_DepoTransferiFisSatiriSeriLot_Koli_CikisKoliId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropForeignKey(
            name: "FK_DepoTransferiFisSatiriSeriLot_Koli_GirisKoliId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropForeignKey(
            name: "FK_DepoTransferiFisSatiriSeriLot_Palet_CikisPaletId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropForeignKey(
            name: "FK_DepoTransferiFisSatiriSeriLot_Palet_GirisPaletId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropForeignKey(
            name: "FK_Koli_DepoTransferFisi_DepoTransferFisiId",
            table: "Koli");

        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_Koli_KoliId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_Palet_PaletId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropForeignKey(
            name: "FK_Palet_DepoTransferFisi_DepoTransferFisiId",
            table: "Palet");

        // The indexes go next, after their foreign keys are gone and before the columns they cover
        // are dropped.
        migrationBuilder.DropIndex(
            name: "IX_Palet_DepoTransferFisiId",
            table: "Palet");

        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_KoliId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_PaletId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropIndex(
            name: "IX_Koli_DepoTransferFisiId",
            table: "Koli");

        migrationBuilder.DropIndex(
            name: "IX_DepoTransferiFisSatiriSeriLot_CikisKoliId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropIndex(
            name: "IX_DepoTransferiFisSatiriSeriLot_CikisPaletId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropIndex(
            name: "IX_DepoTransferiFisSatiriSeriLot_GirisKoliId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropIndex(
            name: "IX_DepoTransferiFisSatiriSeriLot_GirisPaletId",
            table: "DepoTransferiFisSatiriSeriLot");

        // The columns are dropped last. Any Koli, Palet and transfer-document links stored in them
        // are lost.
        migrationBuilder.DropColumn(
            name: "DepoTransferFisiId",
            table: "Palet");

        migrationBuilder.DropColumn(
            name: "KoliId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropColumn(
            name: "PaletId",
            table: "MalzemeIzlemeHareketi");

        // Dropping VaryantId discards the backfilled values. Running Up again rebuilds them from
        // the document lines, but only for rows that still have those links.
        migrationBuilder.DropColumn(
            name: "VaryantId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropColumn(
            name: "DepoTransferFisiId",
            table: "Koli");

        migrationBuilder.DropColumn(
            name: "CikisKoliId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "CikisPaletId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "GirisKoliId",
            table: "DepoTransferiFisSatiriSeriLot");

        migrationBuilder.DropColumn(
            name: "GirisPaletId",
            table: "DepoTransferiFisSatiriSeriLot");
    }
}
