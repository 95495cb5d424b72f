/*
 * Schema migration that, in Up, adds a non-null smallint KaliteKontrolDurumu column to seven
 * existing document and document-line tables and creates eight new tables, and in Down removes
 * them all again. The new tables form two trees rooted at KaliteKontrolFormu. One holds its fields
 * (KaliteKontrolFormAlani) with their options and files. The other holds entries against the form
 * (KaliteKontrolFormGirisi) with their per-field values, the values' files, and link rows pointing
 * back at the document tables. Up creates each table only after every table its foreign keys name
 * and then adds indexes, while Down drops child tables before their parents so no key is left
 * pointing at a missing table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    // The id stood in the lost designer piece; the form tables carry the Firma_Donem index that
    // MalzemeGirisHareketiBaglantisiKaldirildi introduced, so this step follows it.
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260117110756_KaliteKontrolFormlariEklendi")]
    public partial class KaliteKontrolFormlariEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows need a value because the column is NOT NULL. defaultValue 0 becomes
            // the column default, so SQL Server fills every current row with 0, and later inserts
            // that leave the column out also get 0. Without a default, adding a NOT NULL column to
            // a table that already has rows would fail. The same pattern is used for all seven
            // tables below.
            migrationBuilder.AddColumn<short>(
                name: "KaliteKontrolDurumu",
                table: "SevkiyatPlaniFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            // The line table MalKabulFisSatiri gets the column as well as its header MalKabulFisi,
            // so a line and its document each hold a status of their own; nothing in this schema
            // ties the two values together.
            migrationBuilder.AddColumn<short>(
                name: "KaliteKontrolDurumu",
                table: "MalKabulFisSatiri",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "KaliteKontrolDurumu",
                table: "MalKabulFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "KaliteKontrolDurumu",
                table: "MalCikisFisSatiri",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "KaliteKontrolDurumu",
                table: "MalCikisFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            // SevkiyatPlaniFisi is the only document here with no matching line table getting the
            // column, and the link table further down likewise has a SevkiyatPlaniFisiId column
            // but no line column for it.
            migrationBuilder.AddColumn<short>(
                name: "KaliteKontrolDurumu",
                table: "DepoTransferFisSatiri",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            migrationBuilder.AddColumn<short>(
                name: "KaliteKontrolDurumu",
                table: "DepoTransferFisi",
                type: "smallint",
                nullable: false,
                defaultValue: (short)0);

            // Root table of the form tree, created first because KaliteKontrolFormAlani and
            // KaliteKontrolFormGirisi both carry foreign keys to it. Identity "1, 1" makes SQL
            // Server assign Id starting at 1 and rising by 1, so inserts must leave Id out.
            // ERPVeritabani, FirmaNo and DonemNo are indexed together at the end of Up.
            migrationBuilder.CreateTable(
                name: "KaliteKontrolFormu",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Aktif = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KaliteKontrolFormu", x => x.Id);
                });

            // SiraNo and Tur are plain smallints with no check and no unique index, so two fields
            // of one form may share a SiraNo. BaslangicDeger and BitisDeger are the only nullable
            // columns, so either can be left unset. VarsayilanDeger is nvarchar(max) and must hold
            // a string, possibly empty.
            migrationBuilder.CreateTable(
                name: "KaliteKontrolFormAlani",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KaliteKontrolFormuId = table.Column<int>(type: "int", nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    VarsayilanDeger = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    BaslangicDeger = table.Column<double>(type: "float", nullable: true),
                    BitisDeger = table.Column<double>(type: "float", nullable: true),
                    EkAciklama = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KaliteKontrolFormAlani", x => x.Id);
                    // Cascade means deleting a KaliteKontrolFormu row deletes its fields in the
                    // same statement. Through the fields' own cascades, it also deletes their
                    // KaliteKontrolFormAlaniDosya and KaliteKontrolFormAlanSecenegi rows.
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormAlani_KaliteKontrolFormu_KaliteKontrolFormuId",
                        column: x => x.KaliteKontrolFormuId,
                        principalTable: "KaliteKontrolFormu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each entry belongs to one KaliteKontrolFormu but holds its own ERPVeritabani,
            // FirmaNo and DonemNo columns, so these can differ from the form's values unless
            // calling code keeps them equal. MalzemeId has no foreign key, so the database does
            // not check it. MalzemeKodu and MalzemeAciklamasi are nullable text columns kept
            // beside it.
            migrationBuilder.CreateTable(
                name: "KaliteKontrolFormGirisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KaliteKontrolFormuId = table.Column<int>(type: "int", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    MalzemeKodu = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    MalzemeAciklamasi = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: true),
                    Sonuc = table.Column<short>(type: "smallint", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KaliteKontrolFormGirisi", x => x.Id);
                    // Deleting a form also deletes its entries, and the entries' own cascades
                    // reach their link rows and values.
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisi_KaliteKontrolFormu_KaliteKontrolFormuId",
                        column: x => x.KaliteKontrolFormuId,
                        principalTable: "KaliteKontrolFormu",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Both Kullanici keys are left at the EF Core default,
                    // ReferentialAction.NoAction, so a Kullanici row named as OlusturanId or
                    // DegistirenId cannot be deleted while the entry exists. Two cascading keys
                    // from Kullanici into one table would also be rejected by SQL Server as
                    // multiple cascade paths. Kullanici must already exist when this migration
                    // runs.
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // DosyaId is a plain int with no foreign key, so the database does not check which
            // file it names. Nothing stops the same DosyaId from appearing twice for one field.
            migrationBuilder.CreateTable(
                name: "KaliteKontrolFormAlaniDosya",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KaliteKontrolFormAlaniId = table.Column<int>(type: "int", nullable: false),
                    DosyaId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KaliteKontrolFormAlaniDosya", x => x.Id);
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormAlaniDosya_KaliteKontrolFormAlani_KaliteKontrolFormAlaniId",
                        column: x => x.KaliteKontrolFormAlaniId,
                        principalTable: "KaliteKontrolFormAlani",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One row per option value. Any field may have any number of options whatever its Tur,
            // since Tur is not checked against this table.
            migrationBuilder.CreateTable(
                name: "KaliteKontrolFormAlanSecenegi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KaliteKontrolFormAlaniId = table.Column<int>(type: "int", nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(500)", maxLength: 500, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KaliteKontrolFormAlanSecenegi", x => x.Id);
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormAlanSecenegi_KaliteKontrolFormAlani_KaliteKontrolFormAlaniId",
                        column: x => x.KaliteKontrolFormAlaniId,
                        principalTable: "KaliteKontrolFormAlani",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // All seven document columns are nullable and no check constraint covers them, so a
            // link row may set one, several or none of them, and readers must test each for NULL.
            // For example, a single row may set both MalKabulFisiId and MalKabulFisSatiriId.
            migrationBuilder.CreateTable(
                name: "KaliteKontrolFormGirisiBaglanti",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KaliteKontrolFormGirisiId = table.Column<int>(type: "int", nullable: false),
                    MalKabulFisiId = table.Column<int>(type: "int", nullable: true),
                    MalKabulFisSatiriId = table.Column<int>(type: "int", nullable: true),
                    MalCikisFisiId = table.Column<int>(type: "int", nullable: true),
                    MalCikisFisSatiriId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatPlaniFisiId = table.Column<int>(type: "int", nullable: true),
                    DepoTransferFisiId = table.Column<int>(type: "int", nullable: true),
                    DepoTransferFisSatiriId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KaliteKontrolFormGirisiBaglanti", x => x.Id);
                    // The seven document keys have no onDelete, so the EF Core default NoAction
                    // applies. Deleting a document or line that still has link rows fails until
                    // those link rows are removed. A NULL column is not checked against its table.
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiBaglanti_DepoTransferFisSatiri_DepoTransferFisSatiriId",
                        column: x => x.DepoTransferFisSatiriId,
                        principalTable: "DepoTransferFisSatiri",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiBaglanti_DepoTransferFisi_DepoTransferFisiId",
                        column: x => x.DepoTransferFisiId,
                        principalTable: "DepoTransferFisi",
                        principalColumn: "Id");
                    // Only the key to the entry cascades, so deleting a KaliteKontrolFormGirisi
                    // removes its link rows but never touches the linked documents.
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiBaglanti_KaliteKontrolFormGirisi_KaliteKontrolFormGirisiId",
                        column: x => x.KaliteKontrolFormGirisiId,
                        principalTable: "KaliteKontrolFormGirisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiBaglanti_MalCikisFisSatiri_MalCikisFisSatiriId",
                        column: x => x.MalCikisFisSatiriId,
                        principalTable: "MalCikisFisSatiri",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiBaglanti_MalCikisFisi_MalCikisFisiId",
                        column: x => x.MalCikisFisiId,
                        principalTable: "MalCikisFisi",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiBaglanti_MalKabulFisSatiri_MalKabulFisSatiriId",
                        column: x => x.MalKabulFisSatiriId,
                        principalTable: "MalKabulFisSatiri",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiBaglanti_MalKabulFisi_MalKabulFisiId",
                        column: x => x.MalKabulFisiId,
                        principalTable: "MalKabulFisi",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiBaglanti_SevkiyatPlaniFisi_SevkiyatPlaniFisiId",
                        column: x => x.SevkiyatPlaniFisiId,
                        principalTable: "SevkiyatPlaniFisi",
                        principalColumn: "Id");
                });

            // No unique index covers the pair KaliteKontrolFormGirisiId and
            // KaliteKontrolFormAlaniId, so one entry may hold more than one value row for the same
            // field. Deger is non-null nvarchar(255), so each value is stored as text of at most
            // 255 characters.
            migrationBuilder.CreateTable(
                name: "KaliteKontrolFormGirisiDeger",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KaliteKontrolFormGirisiId = table.Column<int>(type: "int", nullable: false),
                    KaliteKontrolFormAlaniId = table.Column<int>(type: "int", nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KaliteKontrolFormGirisiDeger", x => x.Id);
                    // This key stays at NoAction while the entry key below cascades.
                    // KaliteKontrolFormu already cascades to both KaliteKontrolFormAlani and
                    // KaliteKontrolFormGirisi, so cascading here too would give SQL Server two
                    // cascade paths into this table, and it refuses to create such a key. As a
                    // result, a field that still has values cannot be deleted on its own.
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiDeger_KaliteKontrolFormAlani_KaliteKontrolFormAlaniId",
                        column: x => x.KaliteKontrolFormAlaniId,
                        principalTable: "KaliteKontrolFormAlani",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiDeger_KaliteKontrolFormGirisi_KaliteKontrolFormGirisiId",
                        column: x => x.KaliteKontrolFormGirisiId,
                        principalTable: "KaliteKontrolFormGirisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Created last because its only key points at KaliteKontrolFormGirisiDeger. The
            // cascade means removing a value removes its file rows. As in
            // KaliteKontrolFormAlaniDosya, DosyaId has no key.
            migrationBuilder.CreateTable(
                name: "KaliteKontrolFormGirisiDegerDosya",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KaliteKontrolFormGirisiDegerId = table.Column<int>(type: "int", nullable: false),
                    DosyaId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KaliteKontrolFormGirisiDegerDosya", x => x.Id);
                    table.ForeignKey(
                        name: "FK_KaliteKontrolFormGirisiDegerDosya_KaliteKontrolFormGirisiDeger_KaliteKontrolFormGirisiDegerId",
                        column: x => x.KaliteKontrolFormGirisiDegerId,
                        principalTable: "KaliteKontrolFormGirisiDeger",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign key columns by itself, so each key column gets its
            // own non-unique index. These indexes serve joins from parent to children and let
            // cascade deletes and NoAction checks find child rows without scanning the whole
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormAlani_KaliteKontrolFormuId",
                table: "KaliteKontrolFormAlani",
                column: "KaliteKontrolFormuId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormAlaniDosya_KaliteKontrolFormAlaniId",
                table: "KaliteKontrolFormAlaniDosya",
                column: "KaliteKontrolFormAlaniId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormAlanSecenegi_KaliteKontrolFormAlaniId",
                table: "KaliteKontrolFormAlanSecenegi",
                column: "KaliteKontrolFormAlaniId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisi_DegistirenId",
                table: "KaliteKontrolFormGirisi",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisi_KaliteKontrolFormuId",
                table: "KaliteKontrolFormGirisi",
                column: "KaliteKontrolFormuId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisi_OlusturanId",
                table: "KaliteKontrolFormGirisi",
                column: "OlusturanId");

            // Composite, non-unique index in the column order ERPVeritabani, FirmaNo, DonemNo. A
            // filter on ERPVeritabani alone, or on ERPVeritabani and FirmaNo, can seek on it, but
            // a filter on FirmaNo or DonemNo without ERPVeritabani cannot. The dots in the name
            // are part of the identifier and must be kept as written.
            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.KaliteKontrolFormGirisi_Firma_Donem",
                table: "KaliteKontrolFormGirisi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

            // Each nullable link column is indexed so the NoAction check run when a document row
            // is deleted can find referencing link rows quickly. Rows where the column is NULL are
            // still stored in the index.
            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiBaglanti_DepoTransferFisiId",
                table: "KaliteKontrolFormGirisiBaglanti",
                column: "DepoTransferFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiBaglanti_DepoTransferFisSatiriId",
                table: "KaliteKontrolFormGirisiBaglanti",
                column: "DepoTransferFisSatiriId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiBaglanti_KaliteKontrolFormGirisiId",
                table: "KaliteKontrolFormGirisiBaglanti",
                column: "KaliteKontrolFormGirisiId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiBaglanti_MalCikisFisiId",
                table: "KaliteKontrolFormGirisiBaglanti",
                column: "MalCikisFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiBaglanti_MalCikisFisSatiriId",
                table: "KaliteKontrolFormGirisiBaglanti",
                column: "MalCikisFisSatiriId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiBaglanti_MalKabulFisiId",
                table: "KaliteKontrolFormGirisiBaglanti",
                column: "MalKabulFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiBaglanti_MalKabulFisSatiriId",
                table: "KaliteKontrolFormGirisiBaglanti",
                column: "MalKabulFisSatiriId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiBaglanti_SevkiyatPlaniFisiId",
                table: "KaliteKontrolFormGirisiBaglanti",
                column: "SevkiyatPlaniFisiId");

            // The two key columns of KaliteKontrolFormGirisiDeger are indexed separately rather
            // than as one composite, so lookups by entry and lookups by field each have an index
            // of their own.
            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiDeger_KaliteKontrolFormAlaniId",
                table: "KaliteKontrolFormGirisiDeger",
                column: "KaliteKontrolFormAlaniId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiDeger_KaliteKontrolFormGirisiId",
                table: "KaliteKontrolFormGirisiDeger",
                column: "KaliteKontrolFormGirisiId");

            migrationBuilder.CreateIndex(
                name: "IX_KaliteKontrolFormGirisiDegerDosya_KaliteKontrolFormGirisiDegerId",
                table: "KaliteKontrolFormGirisiDegerDosya",
                column: "KaliteKontrolFormGirisiDegerId");

            // Same three-column index as on KaliteKontrolFormGirisi, so forms and entries can be
            // filtered on the same columns in the same order.
            migrationBuilder.CreateIndex(
                name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.KaliteKontrolFormu_Firma_Donem",
                table: "KaliteKontrolFormu",
                columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });
        }

        /// <summary>
        /// Reverses Up in the opposite dependency order. Dropping a table also drops its indexes
        /// and its own foreign keys, so no DropIndex or DropForeignKey calls are needed. Running
        /// this loses all form data and every KaliteKontrolDurumu value.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Leaf tables go first. KaliteKontrolFormAlaniDosya and KaliteKontrolFormAlanSecenegi
            // point at KaliteKontrolFormAlani, KaliteKontrolFormGirisiBaglanti points at
            // KaliteKontrolFormGirisi, and no table references any of them.
            migrationBuilder.DropTable(name: "KaliteKontrolFormAlaniDosya");
            migrationBuilder.DropTable(name: "KaliteKontrolFormAlanSecenegi");
            migrationBuilder.DropTable(name: "KaliteKontrolFormGirisiBaglanti");
            // KaliteKontrolFormGirisiDegerDosya must come before KaliteKontrolFormGirisiDeger.
            // That table in turn must come before both KaliteKontrolFormAlani and
            // KaliteKontrolFormGirisi, since it holds keys to each. SQL Server refuses to drop a
            // table that a remaining foreign key still names.
            migrationBuilder.DropTable(name: "KaliteKontrolFormGirisiDegerDosya");
            migrationBuilder.DropTable(name: "KaliteKontrolFormGirisiDeger");
            migrationBuilder.DropTable(name: "KaliteKontrolFormAlani");
            migrationBuilder.DropTable(name: "KaliteKontrolFormGirisi");
            // KaliteKontrolFormu goes last among the tables because both KaliteKontrolFormAlani
            // and KaliteKontrolFormGirisi referenced it.
            migrationBuilder.DropTable(name: "KaliteKontrolFormu");
            // The status columns carry no keys or indexes, so their order among themselves does
            // not matter. The SQL Server provider of EF Core removes the default constraint that
            // Up created for each column before dropping the column.
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "SevkiyatPlaniFisi");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "MalKabulFisSatiri");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "MalKabulFisi");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "MalCikisFisSatiri");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "MalCikisFisi");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "DepoTransferFisSatiri");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "DepoTransferFisi");
        }
    }
}
