using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    // The id stood in the lost designer piece; it is rebuilt from the migrations around it: this
    // one creates StokYeri and Bolum after QRCodeSablonuEklendi, and StokYeriEksikAlanlarEklendi needs them.
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250620092917_SELNOTIAStokYeriEklendi")]
    public partial class SELNOTIAStokYeriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisYuklemeFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisYuklemeFisSatiri");

            migrationBuilder.AddColumn<int>(
                name: "SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "int",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "Bolum",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    UstBolumId = table.Column<int>(type: "int", nullable: true),
                    Ad = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: true),
                    Boylam = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Enlem = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Bolum", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Bolum_Bolum_UstBolumId",
                        column: x => x.UstBolumId,
                        principalTable: "Bolum",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "StokYeri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BolumId = table.Column<int>(type: "int", nullable: true),
                    Aciklama = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    Aktif = table.Column<bool>(type: "bit", nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    Boylam = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Enlem = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    Kod = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    StokYeriERPAciklama = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    StokYeriERPId = table.Column<int>(type: "int", nullable: true),
                    StokYeriERPKod = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StokYeri", x => x.Id);
                    table.ForeignKey(
                        name: "FK_StokYeri_Bolum_BolumId",
                        column: x => x.BolumId,
                        principalTable: "Bolum",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "StokYeriOzellik",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BolumId = table.Column<int>(type: "int", nullable: true),
                    Aciklama = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    Aktif = table.Column<bool>(type: "bit", nullable: false),
                    Birim = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    Deger = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    StokYeriId = table.Column<int>(type: "int", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StokYeriOzellik", x => x.Id);
                    table.ForeignKey(
                        name: "FK_StokYeriOzellik_Bolum_BolumId",
                        column: x => x.BolumId,
                        principalTable: "Bolum",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_StokYeriOzellik_StokYeri_StokYeriId",
                        column: x => x.StokYeriId,
                        principalTable: "StokYeri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Bolum_UstBolumId",
                table: "Bolum",
                column: "UstBolumId");

            migrationBuilder.CreateIndex(
                name: "IX_StokYeri_BolumId",
                table: "StokYeri",
                column: "BolumId");

            migrationBuilder.CreateIndex(
                name: "IX_StokYeriOzellik_BolumId",
                table: "StokYeriOzellik",
                column: "BolumId");

            migrationBuilder.CreateIndex(
                name: "IX_StokYeriOzellik_StokYeriId",
                table: "StokYeriOzellik",
                column: "StokYeriId");

            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisYuklemeFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisYuklemeFisSatiri",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id");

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

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisYuklemeFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisYuklemeFisSatiri");

            migrationBuilder.DropForeignKey(
                name: "FK_MalKabulFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "StokYeriOzellik");

            migrationBuilder.DropTable(
                name: "StokYeri");

            migrationBuilder.DropTable(
                name: "Bolum");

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

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisYuklemeFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisYuklemeFisSatiri",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
