/*
 * An Entity Framework Core migration that reshapes the MalzemeIzlemeHareketi table and indexes
 * thirteen tables. Up first removes the self-referencing nullable link column on
 * MalzemeIzlemeHareketi, dropping its foreign key, then its index, then the column. It then adds
 * the non-null ERPVeritabani, FirmaNo and DonemNo columns to that table with defaults. Finally it
 * creates the same non-unique composite index on those three columns in each of the thirteen
 * tables. Down undoes these steps in reverse order so that no object is dropped while another
 * still depends on it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Storage.Models;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260117110755_MalzemeGirisHareketiBaglantisiKaldirildi")]
    public partial class MalzemeGirisHareketiBaglantisiKaldirildi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first because most providers refuse to drop a column that a
            // foreign key still references.
            migrationBuilder.DropForeignKey(
                name: "FK_MalzemeIzlemeHareketi_MalzemeIzlemeHareketi_GirisMalzemeIzlemeHareketiId",
                table: "MalzemeIzlemeHareketi");

            // The index is dropped before the column for the same dependency reason.
            migrationBuilder.DropIndex(
                name: "IX_MalzemeIzlemeHareketi_GirisMalzemeIzlemeHareketiId",
                table: "MalzemeIzlemeHareketi");

            // Any stored links between movements are lost here, and Down cannot bring them back.
            migrationBuilder.DropColumn(
                name: "GirisMalzemeIzlemeHareketiId",
                table: "MalzemeIzlemeHareketi");

            // Existing rows cannot hold null in a non-null column, so each one receives 0 as its
            // DonemNo.
            migrationBuilder.AddColumn<short>(
                name: "DonemNo",
                table: "MalzemeIzlemeHareketi",
                nullable: false,
                defaultValue: (short)0);

            // Existing rows receive an empty string. New values are limited to 50 characters.
            migrationBuilder.AddColumn<string>(
                name: "ERPVeritabani",
                table: "MalzemeIzlemeHareketi",
                maxLength: 50,
                nullable: false,
                defaultValue: "");

            // As with DonemNo, existing rows receive 0 as their FirmaNo.
            migrationBuilder.AddColumn<short>(
                name: "FirmaNo",
                table: "MalzemeIzlemeHareketi",
                nullable: false,
                defaultValue: (short)0);

            // Only MalzemeIzlemeHareketi gains the three columns in this migration, so the other
            // twelve tables must already have them for these indexes to build. The column order
            // lets the index serve filters on ERPVeritabani alone, on ERPVeritabani with FirmaNo,
            // or on all three, but not on FirmaNo or DonemNo alone. No uniqueness is requested, so
            // duplicate triples are allowed.
            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi_Firma_Donem",
                table: "SevkiyatPlaniFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SayimFisi_Firma_Donem",
                table: "SayimFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SatisIadeFisi_Firma_Donem",
                table: "SatisIadeFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SatinAlmaIadeFisi_Firma_Donem",
                table: "SatinAlmaIadeFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.Palet_Firma_Donem",
                table: "Palet",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            // This index only works because the three AddColumn calls above run before it. Moving
            // it earlier would fail on missing columns.
            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalzemeIzlemeHareketi_Firma_Donem",
                table: "MalzemeIzlemeHareketi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi_Firma_Donem",
                table: "MalKabulFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi_Firma_Donem",
                table: "MalCikisYuklemeFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi_Firma_Donem",
                table: "MalCikisHazirlikFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi_Firma_Donem",
                table: "MalCikisFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.Koli_Firma_Donem",
                table: "Koli",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonu_Firma_Donem",
                table: "GenelNumaraSablonu",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi_Firma_Donem",
                table: "DepoTransferFisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // All thirteen indexes are removed before any column is dropped. Three of these
            // indexes cover columns that Down deletes.
            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi_Firma_Donem",
                table: "SevkiyatPlaniFisi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SayimFisi_Firma_Donem",
                table: "SayimFisi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SatisIadeFisi_Firma_Donem",
                table: "SatisIadeFisi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SatinAlmaIadeFisi_Firma_Donem",
                table: "SatinAlmaIadeFisi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.Palet_Firma_Donem",
                table: "Palet");

            // This drop must stay ahead of the DropColumn calls, because it covers the columns
            // that Up added.
            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalzemeIzlemeHareketi_Firma_Donem",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi_Firma_Donem",
                table: "MalKabulFisi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi_Firma_Donem",
                table: "MalCikisYuklemeFisi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi_Firma_Donem",
                table: "MalCikisHazirlikFisi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi_Firma_Donem",
                table: "MalCikisFisi");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.Koli_Firma_Donem",
                table: "Koli");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonu_Firma_Donem",
                table: "GenelNumaraSablonu");

            migrationBuilder.DropIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi_Firma_Donem",
                table: "DepoTransferFisi");

            // Dropping these columns discards any firm, period and database values written since
            // Up ran.
            migrationBuilder.DropColumn(
                name: "DonemNo",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropColumn(
                name: "ERPVeritabani",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropColumn(
                name: "FirmaNo",
                table: "MalzemeIzlemeHareketi");

            // The restored column is nullable, so every existing row gets null. The type is given
            // explicitly as int because no model snapshot applies to it in this direction.
            migrationBuilder.AddColumn<int>(
                name: "GirisMalzemeIzlemeHareketiId",
                table: "MalzemeIzlemeHareketi",
                type: "int",
                nullable: true);

            // The index is recreated before the constraint, mirroring how Up removed them in the
            // opposite order.
            migrationBuilder.CreateIndex(
                name: "IX_MalzemeIzlemeHareketi_GirisMalzemeIzlemeHareketiId",
                table: "MalzemeIzlemeHareketi",
                column: "GirisMalzemeIzlemeHareketiId");

            // The principal table is the same table, so each movement can again point to another
            // movement's Id. No delete action is passed, so the builder's default referential
            // action applies.
            migrationBuilder.AddForeignKey(
                name: "FK_MalzemeIzlemeHareketi_MalzemeIzlemeHareketi_GirisMalzemeIzlemeHareketiId",
                table: "MalzemeIzlemeHareketi",
                column: "GirisMalzemeIzlemeHareketiId",
                principalTable: "MalzemeIzlemeHareketi",
                principalColumn: "Id");
        }
    }
}
