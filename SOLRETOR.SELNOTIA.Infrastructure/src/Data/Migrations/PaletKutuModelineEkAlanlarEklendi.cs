/*
 * Reshapes the schema for outbound packaging: the Kutu table and the KutuId link from
 * MalCikisFisSatiriSeriLot are removed, and a new Koli table takes their place. Palet gains
 * customer fields, a closed flag and three optional links to the outbound documents. Up runs its
 * steps in dependency order: the foreign key into Kutu is dropped before the table and its column,
 * Koli is created before MalCikisFisSatiriSeriLot.KoliId is tied to it, and each new link column
 * is indexed before its constraint is added. Existing KutuId values are discarded rather than
 * carried over to KoliId.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251024114604_PaletKutuModelineEkAlanlarEklendi")]
    public partial class PaletKutuModelineEkAlanlarEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint must go first, because SQL Server refuses to drop Kutu while a
            // foreign key still references it.
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_Kutu_KutuId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "Kutu");

            // The index on KutuId is removed before the column, since SQL Server will not drop a
            // column that an index still covers.
            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_KutuId",
                table: "MalCikisFisSatiriSeriLot");

            // Dropping the column deletes every stored box assignment. Nothing copies these values
            // into the KoliId column added below, so existing lot rows start with a null KoliId.
            migrationBuilder.DropColumn(
                name: "KutuId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.AddColumn<int>(
                name: "CariId",
                table: "Palet",
                type: "int",
                nullable: true);

            // Existing Palet rows receive an empty string here, because a non-nullable column
            // cannot be added to a populated table without a default value.
            migrationBuilder.AddColumn<string>(
                name: "CariKod",
                table: "Palet",
                type: "nvarchar(201)",
                maxLength: 201,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "CariUnvan",
                table: "Palet",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                defaultValue: "");

            // Pallets already in the table start as not closed (false).
            migrationBuilder.AddColumn<bool>(
                name: "Kapandi",
                table: "Palet",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // These three nullable ids let a pallet point at a shipment, preparation or loading
            // document. Null means the pallet has no link of that kind.
            migrationBuilder.AddColumn<int>(
                name: "MalCikisFisiId",
                table: "Palet",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "MalCikisHazirlikFisiId",
                table: "Palet",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "MalCikisYuklemeFisiId",
                table: "Palet",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "KoliId",
                table: "MalCikisFisSatiriSeriLot",
                type: "int",
                nullable: true);

            // Koli carries the same customer columns, closed flag and document links as Palet. It
            // also holds ERPVeritabani, FirmaNo, DonemNo, KayitStatusu, creator and editor ids
            // with their timestamps, and a Numara of up to 50 characters. Its Id is an identity
            // column that starts at 1 and steps by 1.
            migrationBuilder.CreateTable(
                name: "Koli",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    MalCikisFisiId = table.Column<int>(type: "int", nullable: true),
                    MalCikisHazirlikFisiId = table.Column<int>(type: "int", nullable: true),
                    MalCikisYuklemeFisiId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: true),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    Kapandi = table.Column<bool>(type: "bit", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    Numara = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Koli", x => x.Id);
                    // Restrict blocks deleting a user while any Koli still names them as its last
                    // editor.
                    table.ForeignKey(
                        name: "FK_Koli_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // SetNull keeps a box when its shipment document is deleted and only clears
                    // the link. The preparation and loading links below behave the same way.
                    table.ForeignKey(
                        name: "FK_Koli_MalCikisFisi_MalCikisFisiId",
                        column: x => x.MalCikisFisiId,
                        principalTable: "MalCikisFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    table.ForeignKey(
                        name: "FK_Koli_MalCikisHazirlikFisi_MalCikisHazirlikFisiId",
                        column: x => x.MalCikisHazirlikFisiId,
                        principalTable: "MalCikisHazirlikFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    table.ForeignKey(
                        name: "FK_Koli_MalCikisYuklemeFisi_MalCikisYuklemeFisiId",
                        column: x => x.MalCikisYuklemeFisiId,
                        principalTable: "MalCikisYuklemeFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    // Deleting the creating user also deletes their Koli rows (Cascade). Lot rows
                    // point to Koli with Restrict, so that delete fails if any lot row still
                    // references one of those boxes.
                    table.ForeignKey(
                        name: "FK_Koli_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each foreign key column gets its own index, so joins and the SetNull and Restrict
            // checks run on delete do not have to scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_Palet_MalCikisFisiId",
                table: "Palet",
                column: "MalCikisFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_Palet_MalCikisHazirlikFisiId",
                table: "Palet",
                column: "MalCikisHazirlikFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_Palet_MalCikisYuklemeFisiId",
                table: "Palet",
                column: "MalCikisYuklemeFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriSeriLot_KoliId",
                table: "MalCikisFisSatiriSeriLot",
                column: "KoliId");

            migrationBuilder.CreateIndex(
                name: "IX_Koli_DegistirenId",
                table: "Koli",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_Koli_MalCikisFisiId",
                table: "Koli",
                column: "MalCikisFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_Koli_MalCikisHazirlikFisiId",
                table: "Koli",
                column: "MalCikisHazirlikFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_Koli_MalCikisYuklemeFisiId",
                table: "Koli",
                column: "MalCikisYuklemeFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_Koli_OlusturanId",
                table: "Koli",
                column: "OlusturanId");

            // This key can only be added once Koli exists. Restrict means a Koli cannot be deleted
            // while any lot row points to it. A lot row with a null KoliId is simply not assigned
            // to a box.
            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_Koli_KoliId",
                table: "MalCikisFisSatiriSeriLot",
                column: "KoliId",
                principalTable: "Koli",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // Deleting a MalCikisFisi leaves its pallets in place with this column set to null.
            // The preparation and loading links below work the same way.
            migrationBuilder.AddForeignKey(
                name: "FK_Palet_MalCikisFisi_MalCikisFisiId",
                table: "Palet",
                column: "MalCikisFisiId",
                principalTable: "MalCikisFisi",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);

            migrationBuilder.AddForeignKey(
                name: "FK_Palet_MalCikisHazirlikFisi_MalCikisHazirlikFisiId",
                table: "Palet",
                column: "MalCikisHazirlikFisiId",
                principalTable: "MalCikisHazirlikFisi",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);

            migrationBuilder.AddForeignKey(
                name: "FK_Palet_MalCikisYuklemeFisi_MalCikisYuklemeFisiId",
                table: "Palet",
                column: "MalCikisYuklemeFisiId",
                principalTable: "MalCikisYuklemeFisi",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);
        }
    }
}
