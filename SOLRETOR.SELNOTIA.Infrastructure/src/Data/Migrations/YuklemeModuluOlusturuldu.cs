/*
 * Moves SevkiyatPlaniKodu from MalCikisHazirlikFisi down onto each of its lines, adds CikisDurumu
 * to SevkiyatPlaniFisi and caps MalCikisFisNo at 17 characters. It also creates three new tables
 * in a chain: MalCikisYuklemeFisi headers, MalCikisYuklemeFisSatiri lines tied to a header and to
 * a MalCikisFisSatiri row, and MalCikisYuklemeFisSatiriKontrol rows under each line. The order of
 * steps matters: the plan code is added to the lines, filled through a join on FisId and only then
 * dropped from the header, and each child table is created after its parent so its foreign keys
 * resolve. Two OlusturanId links to Kullanici are dropped first and re-created as the last steps.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250123111837_YuklemeModuluOlusturuldu")]
    public partial class YuklemeModuluOlusturuldu : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This link and the one on SevkiyatPlaniFisSatiri below are removed before any other
            // change and put back at the end of Up, on the same OlusturanId column against
            // Kullanici.Id.
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisHazirlikFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisHazirlikFisSatiri");

            // Until the matching AddForeignKey at the end runs, SevkiyatPlaniFisSatiri.OlusturanId
            // is not checked against Kullanici.
            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_Kullanici_OlusturanId",
                table: "SevkiyatPlaniFisSatiri");

            // The CLR type short maps to smallint, and because the column is non-null every
            // existing SevkiyatPlaniFisi row receives 0.
            migrationBuilder.AddColumn<short>(
                name: "CikisDurumu",
                table: "SevkiyatPlaniFisi",
                nullable: false,
                defaultValue: (short)0);

            // With maxLength 17 and no explicit type, SQL Server makes this nvarchar(17), the same
            // width as MalCikisFisNo in the new MalCikisYuklemeFisSatiri table; the change only
            // succeeds if no existing row holds a null or a value longer than 17 characters.
            migrationBuilder.AlterColumn<string>(
                name: "MalCikisFisNo",
                table: "MalCikisHazirlikFisSatiri",
                maxLength: 17,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);

            // Existing preparation lines get an empty string, because the column is non-null, until
            // the copy below gives each its slip's plan code.
            migrationBuilder.AddColumn<string>(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisHazirlikFisSatiri",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            // Each line takes its slip's plan code before the header column goes.
            migrationBuilder.Sql(
                "UPDATE [s] SET [s].[SevkiyatPlaniKodu] = [f].[SevkiyatPlaniKodu] " +
                "FROM [MalCikisHazirlikFisSatiri] AS [s] INNER JOIN [MalCikisHazirlikFisi] AS [f] ON [f].[Id] = [s].[FisId];");

            // This drop must come after the UPDATE above, which reads this column through the
            // join; in the other order that statement would name a column that no longer exists.
            // Lines whose FisId matches no slip keep the empty default.
            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisHazirlikFisi");

            // Among the three Kullanici links, only OlusturanId is non-null, so every header has a
            // creator, while the changer and completer, and their dates, may be absent. Text
            // columns are capped at 51 or 50 characters, except FisNo, which is nullable
            // nvarchar(max).
            migrationBuilder.CreateTable(
                name: "MalCikisYuklemeFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    TamamlayanId = table.Column<int>(type: "int", nullable: true),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    BelgeNo = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    Durum = table.Column<short>(type: "smallint", nullable: false),
                    ERPFisiIslendi = table.Column<bool>(type: "bit", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    TamamlamaTarihi = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the identity column declared above with seed 1 and step 1, so the
                    // first header inserted gets Id 1, the next 2, and so on.
                    table.PrimaryKey("PK_MalCikisYuklemeFisi", x => x.Id);
                    // On SQL Server, Restrict and the NoAction used for OlusturanId both refuse to
                    // delete a Kullanici row while any header still names it in one of these three
                    // columns.
                    table.ForeignKey(
                        name: "FK_MalCikisYuklemeFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_MalCikisYuklemeFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                    // A null TamamlayanId is not checked, so a header that has no completer needs
                    // no Kullanici row.
                    table.ForeignKey(
                        name: "FK_MalCikisYuklemeFisi_Kullanici_TamamlayanId",
                        column: x => x.TamamlayanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each line belongs to one MalCikisYuklemeFisi through FisId and points at one
            // MalCikisFisSatiri row. It has its own MalCikisFisNo and SevkiyatPlaniKodu columns,
            // 17 and 51 characters wide, matching the columns set up on MalCikisHazirlikFisSatiri
            // above. Miktar is a double stored as float, and SiraNo is a plain int with no index
            // or uniqueness here.
            migrationBuilder.CreateTable(
                name: "MalCikisYuklemeFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    MalCikisFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    MalCikisFisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    SevkiyatPlaniKodu = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    SiraNo = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MalCikisYuklemeFisSatiri", x => x.Id);
                    table.ForeignKey(
                        name: "FK_MalCikisYuklemeFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting a header deletes its lines, and through the cascade on
                    // MalCikisYuklemeFisSatiriKontrol their control rows go too.
                    table.ForeignKey(
                        name: "FK_MalCikisYuklemeFisSatiri_MalCikisYuklemeFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "MalCikisYuklemeFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // With NoAction, a MalCikisFisSatiri row cannot be deleted while any loading
                    // line refers to it, so the loading line has to be removed first.
                    table.ForeignKey(
                        name: "FK_MalCikisYuklemeFisSatiri_MalCikisFisSatiri_MalCikisFisSatiriId",
                        column: x => x.MalCikisFisSatiriId,
                        principalTable: "MalCikisFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                    // Unlike the header's OlusturanId link, this one cascades: deleting a
                    // Kullanici row removes the loading lines that user created, along with their
                    // control rows. The delete still fails if that user is named on any header.
                    table.ForeignKey(
                        name: "FK_MalCikisYuklemeFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each control row hangs under one loading line and holds a KontrolNo of up to 100
            // characters and a Tarih. The KontrolNo index below is not unique, so one line can
            // hold the same KontrolNo more than once.
            migrationBuilder.CreateTable(
                name: "MalCikisYuklemeFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalCikisYuklemeFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    KontrolNo = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MalCikisYuklemeFisSatiriKontrol", x => x.Id);
                    table.ForeignKey(
                        name: "FK_MalCikisYuklemeFisSatiriKontrol_MalCikisYuklemeFisSatiri_MalCikisYuklemeFisSatiriId",
                        column: x => x.MalCikisYuklemeFisSatiriId,
                        principalTable: "MalCikisYuklemeFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Both existing control tables, and the new one further down, get a non-unique index
            // on KontrolNo, so lookups by that value avoid a table scan while duplicates remain
            // allowed.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriKontrol_KontrolNo",
                table: "SevkiyatPlaniFisSatiriKontrol",
                column: "KontrolNo");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisSatiriKontrol_KontrolNo",
                table: "MalCikisHazirlikFisSatiriKontrol",
                column: "KontrolNo");

            // From here on, each foreign-key column of the three new tables gets its own
            // non-unique index. These serve joins on that column and the checks SQL Server runs
            // when a referenced Kullanici, header or line is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisi_DegistirenId",
                table: "MalCikisYuklemeFisi",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisi_OlusturanId",
                table: "MalCikisYuklemeFisi",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisi_TamamlayanId",
                table: "MalCikisYuklemeFisi",
                column: "TamamlayanId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisSatiri_DegistirenId",
                table: "MalCikisYuklemeFisSatiri",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisSatiri_FisId",
                table: "MalCikisYuklemeFisSatiri",
                column: "FisId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisSatiri_MalCikisFisSatiriId",
                table: "MalCikisYuklemeFisSatiri",
                column: "MalCikisFisSatiriId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisSatiri_OlusturanId",
                table: "MalCikisYuklemeFisSatiri",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisSatiriKontrol_KontrolNo",
                table: "MalCikisYuklemeFisSatiriKontrol",
                column: "KontrolNo");

            // The cascade from MalCikisYuklemeFisSatiri uses this index to find a deleted line's
            // control rows.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisYuklemeFisSatiriKontrol_MalCikisYuklemeFisSatiriId",
                table: "MalCikisYuklemeFisSatiriKontrol",
                column: "MalCikisYuklemeFisSatiriId");

            // This re-creates the link dropped at the start of Up. With no onDelete given,
            // NoAction applies, and every existing OlusturanId must match a Kullanici.Id or the
            // constraint cannot be added.
            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisHazirlikFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisHazirlikFisSatiri",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id");

            // Same as above for SevkiyatPlaniFisSatiri.OlusturanId; as the last step, it ensures
            // both links are back in place before Up returns.
            migrationBuilder.AddForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_Kullanici_OlusturanId",
                table: "SevkiyatPlaniFisSatiri",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id");
        }
    }
}
