/*
 * Splits the shipment-plan lines under a new sub-group table that sits between each slip and its
 * lines. Up runs in a fixed order. It drops the old line-to-slip key and index, gives lines a
 * FisAltGrubuId column set to 0 and creates the sub-group table. Raw SQL then fills that table
 * from the lines and points each line at its row. The copied columns leave the lines table, and
 * only then are the indexes and the line-to-sub-group key added. Both SQL statements read the old
 * line columns, so they must run before those drops.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250311135150_SevkiyatPlaniFisiAltGrubuOlusturuldu")]
    public partial class SevkiyatPlaniFisiAltGrubuOlusturuldu : Migration
    {
        /// <summary>
        /// Every step acts on existing data. Moving a column drop above the two Sql calls would
        /// erase the values they copy, and moving the final AddForeignKey above the UPDATE would
        /// fail on lines still holding 0.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQL Server will not drop FisId further down while this constraint still references
            // it. Its slip-to-lines cascade is replaced by the slip-to-sub-group and
            // sub-group-to-line cascades created below.
            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisi_FisId",
                table: "SevkiyatPlaniFisSatiri");

            // The table and its rows are removed outright, and no later step in Up reads from it.
            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisiERPSiparis");

            // This index is on FisId and must be removed before that column is dropped below.
            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiri_FisId",
                table: "SevkiyatPlaniFisSatiri");

            // Every existing line gets 0 here until the copy below points it at its sub-group. The
            // foreign key added at the end rejects a line left at 0, because identity ids start at
            // 1 and so no sub-group ever has id 0.
            migrationBuilder.AddColumn<int>(
                name: "FisAltGrubuId",
                table: "SevkiyatPlaniFisSatiri",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Every amount column and BelgeNo is non-nullable with no default, so the INSERT below
            // supplies 0 or an empty string for each. Only the customer, address,
            // shipping-account, order and audit columns carry real values after the copy. For
            // example, a slip with three lines for customer A, order X and two lines for customer
            // B, order Y gets two sub-groups: the first three lines link to one and the last two
            // to the other.
            migrationBuilder.CreateTable(
                name: "SevkiyatPlaniFisiAltGrup",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    BelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    BrutTutar = table.Column<double>(type: "float", nullable: false),
                    BrutTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruGenel = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruSatirlar = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    KdvDahil = table.Column<bool>(type: "bit", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    SevkiyatAdresiAciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    SevkiyatAdresiId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatAdresiKod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    SevkiyatHesabiId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatHesabiKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    SevkiyatHesabiUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    SiparisERPId = table.Column<int>(type: "int", nullable: false),
                    SiparisNo = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    ToplamEkIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirimDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamKdv = table.Column<double>(type: "float", nullable: false),
                    ToplamKdvDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamTutar = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SevkiyatPlaniFisiAltGrup", x => x.Id);
                    // Restrict stops a user from being deleted while any sub-group names them as
                    // the last editor. DegistirenId is nullable, and the copy below leaves it
                    // NULL.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisiAltGrup_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting a document also deletes its sub-groups. Through the cascade added
                    // at the end, that in turn deletes their lines, the same reach the dropped
                    // line-to-document cascade had.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisiAltGrup_SevkiyatPlaniFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "SevkiyatPlaniFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // No delete action is given, so the migration default of no action applies and
                    // the database refuses to delete a user who created a sub-group. OlusturanId
                    // is required, and the copy fills it from the slip's own creator.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisiAltGrup_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // Each slip's distinct customer, address, shipping-account and order values on the lines
            // become one sub-group, and each line is pointed at its own before those columns go.
            migrationBuilder.Sql(
                "INSERT INTO [SevkiyatPlaniFisiAltGrup] ([FisId], [OlusturanId], [OlusturmaTarihi], [KayitStatusu], [BelgeNo], [BrutTutar], [BrutTutarDoviz], [CariId], [CariKod], [CariUnvan], " +
                "[DovizKuru], [DovizTuru], [DovizTuruGenel], [DovizTuruSatirlar], [KdvDahil], [NetTutar], [NetTutarDoviz], [SevkiyatAdresiAciklama], [SevkiyatAdresiId], [SevkiyatAdresiKod], " +
                "[SevkiyatHesabiId], [SevkiyatHesabiKod], [SevkiyatHesabiUnvan], [SiparisERPId], [SiparisNo], [ToplamEkIndirim], [ToplamIndirim], [ToplamIndirimDoviz], [ToplamKdv], [ToplamKdvDoviz], [ToplamTutar]) " +
                "SELECT DISTINCT [s].[FisId], [f].[OlusturanId], [f].[OlusturmaTarihi], [f].[KayitStatusu], N'', 0, 0, [s].[CariId], [s].[CariKod], [s].[CariUnvan], 0, 0, 0, 0, 0, 0, 0, " +
                "[s].[SevkiyatAdresiAciklama], [s].[SevkiyatAdresiId], [s].[SevkiyatAdresiKod], [s].[SevkiyatHesabiId], [s].[SevkiyatHesabiKod], [s].[SevkiyatHesabiUnvan], ISNULL([s].[SiparisERPId], 0), [s].[SiparisNo], 0, 0, 0, 0, 0, 0 " +
                "FROM [SevkiyatPlaniFisSatiri] AS [s] INNER JOIN [SevkiyatPlaniFisi] AS [f] ON [f].[Id] = [s].[FisId];");

            // Each line is matched to its sub-group on the same columns the INSERT grouped by.
            // EXISTS over INTERSECT replaces plain equality because INTERSECT treats two NULLs as
            // equal. A line with a NULL SevkiyatAdresiId or SevkiyatHesabiId therefore still finds
            // the row copied from it, instead of keeping 0 and failing the final foreign key.
            // ISNULL maps a NULL SiparisERPId to the 0 the INSERT stored. The INSERT put DISTINCT
            // rows into an empty table, and its slip fields come from the single slip per FisId,
            // so each line matches exactly one row.
            migrationBuilder.Sql(
                "UPDATE [s] SET [s].[FisAltGrubuId] = [a].[Id] FROM [SevkiyatPlaniFisSatiri] AS [s] INNER JOIN [SevkiyatPlaniFisiAltGrup] AS [a] ON EXISTS (" +
                "SELECT [s].[FisId], [s].[CariId], [s].[CariKod], [s].[CariUnvan], [s].[SevkiyatAdresiAciklama], [s].[SevkiyatAdresiId], [s].[SevkiyatAdresiKod], " +
                "[s].[SevkiyatHesabiId], [s].[SevkiyatHesabiKod], [s].[SevkiyatHesabiUnvan], ISNULL([s].[SiparisERPId], 0), [s].[SiparisNo] INTERSECT " +
                "SELECT [a].[FisId], [a].[CariId], [a].[CariKod], [a].[CariUnvan], [a].[SevkiyatAdresiAciklama], [a].[SevkiyatAdresiId], [a].[SevkiyatAdresiKod], " +
                "[a].[SevkiyatHesabiId], [a].[SevkiyatHesabiKod], [a].[SevkiyatHesabiUnvan], [a].[SiparisERPId], [a].[SiparisNo]);");

            // These customer, address, shipping-account and order columns now live once per
            // sub-group instead of on every line. Their values were copied to the sub-groups above.
            migrationBuilder.DropColumn(
                name: "CariId",
                table: "SevkiyatPlaniFisSatiri");

            // The code and title were copied to the sub-group together with CariId, so a line now
            // reaches them through FisAltGrubuId.
            migrationBuilder.DropColumn(
                name: "CariKod",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "CariUnvan",
                table: "SevkiyatPlaniFisSatiri");

            // With FisId gone, a line reaches its slip only through its sub-group's FisId. This
            // drop is why the key and index on it were removed at the start.
            migrationBuilder.DropColumn(
                name: "FisId",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "SevkiyatAdresiAciklama",
                table: "SevkiyatPlaniFisSatiri");

            // The sub-group keeps this id and SevkiyatHesabiId nullable, so any NULL copied from a
            // line stays NULL there.
            migrationBuilder.DropColumn(
                name: "SevkiyatAdresiId",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "SevkiyatAdresiKod",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "SevkiyatHesabiId",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "SevkiyatHesabiKod",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "SevkiyatHesabiUnvan",
                table: "SevkiyatPlaniFisSatiri");

            // The sub-group's SiparisERPId is not nullable, which is why both statements above
            // wrap this column in ISNULL before it goes.
            migrationBuilder.DropColumn(
                name: "SiparisERPId",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "SiparisNo",
                table: "SevkiyatPlaniFisSatiri");

            // This index lets the key added last check lines, and lets a sub-group's delete find
            // the lines it cascades to.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiri_FisAltGrubuId",
                table: "SevkiyatPlaniFisSatiri",
                column: "FisAltGrubuId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisiAltGrup_DegistirenId",
                table: "SevkiyatPlaniFisiAltGrup",
                column: "DegistirenId");

            // This index serves the cascade from a slip to its sub-groups and lookups of a slip's
            // sub-groups.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisiAltGrup_FisId",
                table: "SevkiyatPlaniFisiAltGrup",
                column: "FisId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisiAltGrup_OlusturanId",
                table: "SevkiyatPlaniFisiAltGrup",
                column: "OlusturanId");

            // The key is added last, after the UPDATE, so every existing line already holds a real
            // sub-group id. If any line were still at 0, this statement would fail and Up would
            // stop here. The cascade removes a sub-group's lines together with it.
            migrationBuilder.AddForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisiAltGrup_FisAltGrubuId",
                table: "SevkiyatPlaniFisSatiri",
                column: "FisAltGrubuId",
                principalTable: "SevkiyatPlaniFisiAltGrup",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
