/*
 * Reverses this migration's schema changes on SQL Server. It removes the Koli table, plus the
 * columns, indexes and foreign keys added to Palet and MalCikisFisSatiriSeriLot. It then recreates
 * the Kutu table and links MalCikisFisSatiriSeriLot to it through a new nullable KutuId column.
 * Removal runs from foreign keys to the table, then indexes, then columns. Recreation runs the
 * other way: table, then indexes, then foreign key. Data in the dropped columns and in Koli is
 * lost, and the recreated Kutu table starts empty.
 */
using System;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class PaletKutuModelineEkAlanlarEklendi : Microsoft.EntityFrameworkCore.Migrations.Migration
    {


        /// <inheritdoc />
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Foreign keys go first, because SQL Server will not drop a table or column that a
            // constraint still references.
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_Koli_KoliId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_Palet_MalCikisFisi_MalCikisFisiId",
                table: "Palet");

            migrationBuilder.DropForeignKey(
                name: "FK_Palet_MalCikisHazirlikFisi_MalCikisHazirlikFisiId",
                table: "Palet");

            migrationBuilder.DropForeignKey(
                name: "FK_Palet_MalCikisYuklemeFisi_MalCikisYuklemeFisiId",
                table: "Palet");

            // Koli can be dropped here only because the reference to it from
            // MalCikisFisSatiriSeriLot was removed above.
            migrationBuilder.DropTable(
                name: "Koli");

            // These indexes cover the columns dropped below, and SQL Server will not drop a column
            // that an index still uses, so they must go first.
            migrationBuilder.DropIndex(
                name: "IX_Palet_MalCikisFisiId",
                table: "Palet");

            migrationBuilder.DropIndex(
                name: "IX_Palet_MalCikisHazirlikFisiId",
                table: "Palet");

            migrationBuilder.DropIndex(
                name: "IX_Palet_MalCikisYuklemeFisiId",
                table: "Palet");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_KoliId",
                table: "MalCikisFisSatiriSeriLot");

            // Dropping these Palet columns discards whatever values they held on every pallet row.
            migrationBuilder.DropColumn(
                name: "CariId",
                table: "Palet");

            migrationBuilder.DropColumn(
                name: "CariKod",
                table: "Palet");

            migrationBuilder.DropColumn(
                name: "CariUnvan",
                table: "Palet");

            migrationBuilder.DropColumn(
                name: "Kapandi",
                table: "Palet");

            migrationBuilder.DropColumn(
                name: "MalCikisFisiId",
                table: "Palet");

            migrationBuilder.DropColumn(
                name: "MalCikisHazirlikFisiId",
                table: "Palet");

            migrationBuilder.DropColumn(
                name: "MalCikisYuklemeFisiId",
                table: "Palet");

            // KoliId is dropped and KutuId added as a separate column rather than renamed, so
            // existing row-to-box links are not carried over and KutuId is null on every existing
            // row.
            migrationBuilder.DropColumn(
                name: "KoliId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.AddColumn<int>(
                name: "KutuId",
                table: "MalCikisFisSatiriSeriLot",
                type: "int",
                nullable: true);

            // Kutu is rebuilt with an identity Id seeded at 1 with step 1, so new ids start from
            // 1.
            migrationBuilder.CreateTable(
                name: "Kutu",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    Numara = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Kutu", x => x.Id);
                    // DegistirenId is nullable with Restrict, so a Kullanici row still named as a
                    // Kutu's editor cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Kutu_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: Microsoft.EntityFrameworkCore.Migrations.ReferentialAction.Restrict);
                    // OlusturanId is required and cascades, so deleting a Kullanici also deletes
                    // every Kutu row pointing to it here.
                    table.ForeignKey(
                        name: "FK_Kutu_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: Microsoft.EntityFrameworkCore.Migrations.ReferentialAction.Cascade);
                });

            // The indexes are created only after both KutuId and the Kutu table exist.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriSeriLot_KutuId",
                table: "MalCikisFisSatiriSeriLot",
                column: "KutuId");

            migrationBuilder.CreateIndex(
                name: "IX_Kutu_DegistirenId",
                table: "Kutu",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_Kutu_OlusturanId",
                table: "Kutu",
                column: "OlusturanId");

            // This key comes last because it needs the KutuId column and the Kutu table. Restrict
            // blocks deleting a Kutu that a row still references.
            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_Kutu_KutuId",
                table: "MalCikisFisSatiriSeriLot",
                column: "KutuId",
                principalTable: "Kutu",
                principalColumn: "Id",
                onDelete: Microsoft.EntityFrameworkCore.Migrations.ReferentialAction.Restrict);
        }

  
    }
}
