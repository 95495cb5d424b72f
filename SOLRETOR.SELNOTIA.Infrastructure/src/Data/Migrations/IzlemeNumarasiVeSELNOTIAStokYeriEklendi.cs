/*
 * Changes the schema when EF Core applies this migration to SQL Server. It adds three related
 * tables for izleme numarasi templates and reshapes the serial/lot line tables. In
 * DepoTransferiFisSatiriSeriLot, the single StokYeri columns give way to separate Giris and Cikis
 * pairs, on both the ERP and the SELNOTIA side. In the three other line tables,
 * SELNOTIAStokYeriKodu is dropped and the (SELNOTIAStokYeriId, MalzemeId) index gains an izleme
 * numarasi column. Up works in dependency order: the old constraint, indexes and columns go first,
 * then new columns and tables with parents before children, then indexes, and last the foreign
 * keys on the new columns.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250728074048_IzlemeNumarasiVeSELNOTIAStokYeriEklendi")]
    public partial class IzlemeNumarasiVeSELNOTIAStokYeriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key must be dropped before the SELNOTIAStokYeriId column it covers, because
            // SQL Server will not drop a column that a constraint still references.
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            // SevkiyatPlani, MalKabul and MalCikis each lose their two-column index here and get a
            // three-column replacement in the CreateIndex calls further down.
            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "MalCikisFisSatiriSeriLot");

            // This index includes SELNOTIAStokYeriId, so it has to go before that column is dropped
            // further down.
            migrationBuilder.DropIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "DepoTransferiFisSatiriSeriLot");

            // Only the Kodu column leaves these three tables. Their SELNOTIAStokYeriId column
            // stays, which is why the replacement indexes below can still lead with it.
            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKodu",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKodu",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKodu",
                table: "MalCikisFisSatiriSeriLot");

            // Up has no data step, so values in this column and the next three dropped columns are
            // not carried into the Giris and Cikis columns added below.
            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "StokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "StokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot");

            // The column is non-nullable, so a default must fill the rows already in the table. An
            // existing transfer line ends up with ERPCikisStokYeriId = 0 and, from the next call,
            // ERPCikisStokYeriKodu = ''.
            migrationBuilder.AddColumn<int>(
                name: "ERPCikisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // The column type and maxLength both give 101, which keeps the database column and the
            // EF model's length in step.
            migrationBuilder.AddColumn<string>(
                name: "ERPCikisStokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "nvarchar(101)",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            // The Giris pair follows the same default pattern as the Cikis pair, so existing rows
            // get 0 and '' here as well.
            migrationBuilder.AddColumn<int>(
                name: "ERPGirisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "ERPGirisStokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "nvarchar(101)",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            // These columns are nullable with no default, so existing rows get NULL. SQL Server
            // does not check NULL foreign key values, so the StokYeri keys added at the end can be
            // created without any existing row failing the check.
            migrationBuilder.AddColumn<int>(
                name: "SELNOTIACikisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SELNOTIAGirisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "int",
                nullable: true);

            // The three template tables must be created parent first. This table comes before
            // IzlemeNumarasiSablonAlani, whose foreign key points here, and that table comes
            // before IzlemeNumarasiSablonuGunlukSonNumara.
            migrationBuilder.CreateTable(
                name: "IzlemeNumarasiSablonu",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Id is an identity column seeded at 1 with step 1, so the database assigns Id
                    // 1 to the first template, 2 to the next, and inserts leave Id to it.
                    table.PrimaryKey("PK_IzlemeNumarasiSablonu", x => x.Id);
                    // With Restrict on the nullable DegistirenId, a Kullanici row cannot be
                    // deleted while any template names it as DegistirenId. Rows whose DegistirenId
                    // is NULL impose no constraint.
                    table.ForeignKey(
                        name: "FK_IzlemeNumarasiSablonu_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // With Cascade on OlusturanId, deleting a Kullanici also deletes each template
                    // whose OlusturanId points at it. That cascade is still refused if such a
                    // template has rows in IzlemeNumarasiSablonAlani, because that foreign key
                    // uses Restrict.
                    table.ForeignKey(
                        name: "FK_IzlemeNumarasiSablonu_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SiraNo and Tur are smallint, so their values must fit between -32768 and 32767.
            // Deger is limited to 100 characters.
            migrationBuilder.CreateTable(
                name: "IzlemeNumarasiSablonAlani",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IzlemeNumarasiSablonuId = table.Column<int>(type: "int", nullable: true),
                    Deger = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    IzlemeNumarasiSablonId = table.Column<int>(type: "int", nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IzlemeNumarasiSablonAlani", x => x.Id);
                    // The foreign key is on the nullable IzlemeNumarasiSablonuId, so rows with
                    // NULL there are tied to no template by the database. Restrict refuses to
                    // delete a template while any field row still points at it.
                    table.ForeignKey(
                        name: "FK_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonu_IzlemeNumarasiSablonuId",
                        column: x => x.IzlemeNumarasiSablonuId,
                        principalTable: "IzlemeNumarasiSablonu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row holds a SonNumara string for one template field, together with Yil, Ay,
            // Gun, FirmaNo, DonemNo and ERPVeritabani. SonNumara is stored as nvarchar(100), not
            // as a number.
            migrationBuilder.CreateTable(
                name: "IzlemeNumarasiSablonuGunlukSonNumara",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IzlemeNumarasiSablonAlaniId = table.Column<int>(type: "int", nullable: false),
                    Ay = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    Gun = table.Column<short>(type: "smallint", nullable: false),
                    SonNumara = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Yil = table.Column<short>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IzlemeNumarasiSablonuGunlukSonNumara", x => x.Id);
                    // Cascade here means deleting a template field also deletes its rows in this
                    // table, so those rows never block the field's removal.
                    table.ForeignKey(
                        name: "FK_IzlemeNumarasiSablonuGunlukSonNumara_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonAlaniId",
                        column: x => x.IzlemeNumarasiSablonAlaniId,
                        principalTable: "IzlemeNumarasiSablonAlani",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Appending CikisIzlemeNumarasi as the third key lets a seek on SELNOTIAStokYeriId and
            // MalzemeId also narrow by that value. Up does not add CikisIzlemeNumarasi, so the
            // table must already have this column for the index to build.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_CikisIzlemeNumarasi",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi" });

            // MalKabul appends GirisIzlemeNumarasi, while the two other tables append
            // CikisIzlemeNumarasi. The two leading columns match the index dropped above.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_GirisIzlemeNumarasi",
                table: "MalKabulFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId", "GirisIzlemeNumarasi" });

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_CikisIzlemeNumarasi",
                table: "MalCikisFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi" });

            // The composite index below leads with SELNOTIAGirisStokYeriId, so it cannot serve lookups
            // on the exit location alone. That is why this separate index exists.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIACikisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                column: "SELNOTIACikisStokYeriId");

            // Because this index leads with SELNOTIAGirisStokYeriId, it also serves lookups on
            // that column alone. That is why SELNOTIAGirisStokYeriId gets no single-column index
            // of its own, unlike SELNOTIACikisStokYeriId.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAGirisStokYeriId_SELNOTIACikisStokYeriId_MalzemeId_GirisCikisIzlemeNumarasi",
                table: "DepoTransferiFisSatiriSeriLot",
                columns: new[] { "SELNOTIAGirisStokYeriId", "SELNOTIACikisStokYeriId", "MalzemeId", "GirisCikisIzlemeNumarasi" });

            // Each foreign key column of the new tables gets its own index. SQL Server uses it to
            // find referencing rows on joins and when a principal row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonuId",
                table: "IzlemeNumarasiSablonAlani",
                column: "IzlemeNumarasiSablonuId");

            migrationBuilder.CreateIndex(
                name: "IX_IzlemeNumarasiSablonu_DegistirenId",
                table: "IzlemeNumarasiSablonu",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_IzlemeNumarasiSablonu_OlusturanId",
                table: "IzlemeNumarasiSablonu",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_IzlemeNumarasiSablonuGunlukSonNumara_IzlemeNumarasiSablonAlaniId",
                table: "IzlemeNumarasiSablonuGunlukSonNumara",
                column: "IzlemeNumarasiSablonAlaniId");

            // This key comes last because SELNOTIACikisStokYeriId only exists after the AddColumn
            // calls above. No onDelete is given, so the key uses no action, and deleting a
            // StokYeri row still referenced by a transfer line is refused.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIACikisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                column: "SELNOTIACikisStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id");

            // The Giris key also points at StokYeri.Id. Nothing here stops one StokYeri row from
            // being both the Giris and the Cikis location of the same line.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAGirisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                column: "SELNOTIAGirisStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id");
        }
    }
}
