/*
 * Creates the SQL Server tables for the SayimFisi header, its SayimFisSatiri lines, and two kinds
 * of child rows per line: SayimFisSatiriSeriLot and SayimFisSatiriKontrol. Up creates each parent
 * before its children so that every foreign key finds its principal table, then adds nonunique
 * indexes on the key columns. Deleting a header cascades to its lines, and from each line to its
 * SeriLot and Kontrol rows. Keys to Kullanici and StokYeri take no delete action, so referenced
 * users and stock locations can't be deleted. Down drops the tables children first, and removes a
 * SeriLotSablonu foreign key before the drops and re-adds it after them.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    // The id stood in the lost designer piece; it is rebuilt from the migrations around it: the
    // count slip tables follow SistemParametreleriPKDuzeltildi and precede MalzemeIzlemeHareketiEklendi,
    // whose foreign key points at SayimFisSatiriSeriLot.
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251117090248_SayimFisleriEklendi")]
    public partial class SayimFisleriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SayimFisi must exist before SayimFisSatiri, whose FisId key points at it. Id is an
            // identity with seed 1 and step 1, so the first insert gets 1 and the next gets 2.
            // Every string column is non-nullable, so an insert needs at least an empty string.
            // SQL Server rejects a value longer than the nvarchar length, for example 18
            // characters in FisNo. SayimEmriId, SayimEksigiFisiERPId and SayimFazlasiFisiERPId are
            // nullable ints with no foreign key, so the database checks no value stored in them.
            migrationBuilder.CreateTable(
                name: "SayimFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    SayimEmriId = table.Column<int>(type: "int", nullable: true),
                    EIrsaliye = table.Column<bool>(type: "bit", nullable: false),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    BelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    DokumanIzlemeNo = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OzelKod = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                    IsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    IsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama1 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama2 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama3 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama4 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama5 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    BrutTutar = table.Column<double>(type: "float", nullable: false),
                    BrutTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruRaporlama = table.Column<double>(type: "float", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruGenel = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruSatirlar = table.Column<short>(type: "smallint", nullable: false),
                    Durum = table.Column<short>(type: "smallint", nullable: false),
                    ERPFisiIslendi = table.Column<bool>(type: "bit", nullable: false),
                    ERPSayimEksigiFisiNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    ERPSayimFazlasiFisiNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    SayimEksigiFisiERPId = table.Column<int>(type: "int", nullable: true),
                    SayimFazlasiFisiERPId = table.Column<int>(type: "int", nullable: true),
                    ToplamKdvDoviz = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    // Id alone is the key; no constraint makes FisNo, BelgeNo or any other column
                    // unique, so duplicates of those are accepted.
                    table.PrimaryKey("PK_SayimFisi", x => x.Id);
                    // No onDelete is given, so EF Core emits no referential action, and a
                    // Kullanici row can't be deleted while a slip names it in DegistirenId.
                    // DegistirenId is nullable, so rows that leave it null skip the check.
                    table.ForeignKey(
                        name: "FK_SayimFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // OlusturanId is non-nullable, so every slip must point at an existing
                    // Kullanici when it is inserted, and that user stays undeletable while the
                    // slip exists.
                    table.ForeignKey(
                        name: "FK_SayimFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // SayimFisSatiri holds the lines of a slip. MalzemeId, BirimSetiId, BirimId and
            // VaryantId are plain int columns with no foreign key, so the database does not
            // validate them. SiraNo is smallint, so its values must lie between -32768 and 32767.
            migrationBuilder.CreateTable(
                name: "SayimFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    MalzemeKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    MalzemeAciklamasi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    MalzemeAciklamasi2 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    MalzemeAciklamasi3 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    BirimSetiId = table.Column<int>(type: "int", nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Birim = table.Column<string>(type: "nvarchar(11)", maxLength: 11, nullable: false),
                    Carpan1 = table.Column<double>(type: "float", nullable: false),
                    Carpan2 = table.Column<double>(type: "float", nullable: false),
                    Izleme = table.Column<short>(type: "smallint", nullable: false),
                    StokYeriTakibi = table.Column<bool>(type: "bit", nullable: false),
                    Varyantli = table.Column<bool>(type: "bit", nullable: false),
                    VaryantId = table.Column<int>(type: "int", nullable: true),
                    VaryantKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    SayimMiktari = table.Column<double>(type: "float", nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    IzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                    HareketOzelKodu = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: false),
                    HareketOzelKodu2 = table.Column<string>(type: "nvarchar(40)", maxLength: 40, nullable: false),
                    SatirAciklamasi = table.Column<string>(type: "nvarchar(251)", maxLength: 251, nullable: false),
                    Guid = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    AmbarMiktari = table.Column<double>(type: "float", nullable: false),
                    BirimFiyat = table.Column<double>(type: "float", nullable: false),
                    BirimFiyatDoviz = table.Column<double>(type: "float", nullable: false),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruRaporlama = table.Column<double>(type: "float", nullable: false),
                    DovizKuruTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    SayimEksigiMiktari = table.Column<double>(type: "float", nullable: false),
                    SayimFazlasiMiktari = table.Column<double>(type: "float", nullable: false),
                    StokFisSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    Tutar = table.Column<double>(type: "float", nullable: false),
                    TutarDoviz = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    // No unique constraint covers FisId plus SiraNo, so two lines of one slip can
                    // share a SiraNo.
                    table.PrimaryKey("PK_SayimFisSatiri", x => x.Id);
                    // The two Kullanici keys match the header's: no delete action, with
                    // DegistirenId optional and OlusturanId required.
                    table.ForeignKey(
                        name: "FK_SayimFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_SayimFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // This is the only cascading key on SayimFisSatiri. Deleting a SayimFisi
                    // removes all of its lines, and the cascades on the two child tables below
                    // then remove those lines' SeriLot and Kontrol rows as part of the same
                    // delete.
                    table.ForeignKey(
                        name: "FK_SayimFisSatiri_SayimFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "SayimFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SayimFisSatiriSeriLot holds rows under a SayimFisSatiri line, each with its own
            // SeriLotId and Miktar. SayimFisSatiriId and SELNOTIAStokYeriId are its only foreign
            // keys. SeriLotId, ERPStokYeriId, BirimId, SeriLotHareketiId, StokFisSatiriId and the
            // two Kaynak ids are non-nullable ints that nothing here checks, so a row must supply
            // a value, such as 0, for each. SonKullanmaTarihi is non-nullable as well.
            migrationBuilder.CreateTable(
                name: "SayimFisSatiriSeriLot",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SayimFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    IzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                    SeriLotId = table.Column<int>(type: "int", nullable: false),
                    SeriLotTuru = table.Column<short>(type: "smallint", nullable: false),
                    SeriLotKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    ERPStokYeriId = table.Column<int>(type: "int", nullable: false),
                    ERPStokYeriKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    SELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: true),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    SonKullanmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    SeriLotHareketiId = table.Column<int>(type: "int", nullable: false),
                    StokFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    HareketTuru = table.Column<short>(type: "smallint", nullable: false),
                    KaynakSeriLotHareketiId = table.Column<int>(type: "int", nullable: false),
                    KaynakStokFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SayimFisSatiriSeriLot", x => x.Id);
                    // Cascades from SayimFisSatiri, so removing a line removes all of its rows
                    // here.
                    table.ForeignKey(
                        name: "FK_SayimFisSatiriSeriLot_SayimFisSatiri_SayimFisSatiriId",
                        column: x => x.SayimFisSatiriId,
                        principalTable: "SayimFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // SELNOTIAStokYeriId is nullable, so a null skips the check. A StokYeri row
                    // named here can't be deleted, because no delete action is set.
                    table.ForeignKey(
                        name: "FK_SayimFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                        column: x => x.SELNOTIAStokYeriId,
                        principalTable: "StokYeri",
                        principalColumn: "Id");
                });

            // SayimFisSatiriKontrol holds rows under a line, each with a KontrolNo of up to 100
            // characters and a Tarih. Nothing stops the same KontrolNo from being stored twice for
            // one line.
            migrationBuilder.CreateTable(
                name: "SayimFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SayimFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    KontrolNo = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SayimFisSatiriKontrol", x => x.Id);
                    // Cascades like the SeriLot key, so deleting a line or its slip also clears
                    // these rows.
                    table.ForeignKey(
                        name: "FK_SayimFisSatiriKontrol_SayimFisSatiri_SayimFisSatiriId",
                        column: x => x.SayimFisSatiriId,
                        principalTable: "SayimFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign key columns on its own, so each of these nonunique
            // indexes backs one key. Joins on the column can then seek instead of scanning, and so
            // can the check on the child table when a Kullanici, SayimFisi or SayimFisSatiri row
            // is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_SayimFisi_DegistirenId",
                table: "SayimFisi",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_SayimFisi_OlusturanId",
                table: "SayimFisi",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_SayimFisSatiri_DegistirenId",
                table: "SayimFisSatiri",
                column: "DegistirenId");

            // Lets the lines of a slip be found by FisId, both when they are loaded and when the
            // cascade runs after a SayimFisi is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_SayimFisSatiri_FisId",
                table: "SayimFisSatiri",
                column: "FisId");

            migrationBuilder.CreateIndex(
                name: "IX_SayimFisSatiri_OlusturanId",
                table: "SayimFisSatiri",
                column: "OlusturanId");

            // Backs the cascading key from SayimFisSatiri, so deleting a line can find its Kontrol
            // rows without scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_SayimFisSatiriKontrol_SayimFisSatiriId",
                table: "SayimFisSatiriKontrol",
                column: "SayimFisSatiriId");

            // A composite, nonunique index led by SELNOTIAStokYeriId, so it also serves that
            // column's foreign key, which gets no index of its own. A query that filters on the
            // location, on the location and MalzemeId, or on all three columns can seek it. A
            // query that filters on MalzemeId or IzlemeNumarasi without a location cannot.
            migrationBuilder.CreateIndex(
                name: "IX_SayimFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_IzlemeNumarasi",
                table: "SayimFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId", "IzlemeNumarasi" });

            // Backs the cascading key from SayimFisSatiri, so deleting a line finds its SeriLot
            // rows by SayimFisSatiriId.
            migrationBuilder.CreateIndex(
                name: "IX_SayimFisSatiriSeriLot_SayimFisSatiriId",
                table: "SayimFisSatiriSeriLot",
                column: "SayimFisSatiriId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes this key on SeriLotSablonu before dropping the tables. It adds the key
            // back at the end with the same column and principal, so the key exists again once
            // Down finishes. Nothing in Up touches SeriLotSablonu.
            migrationBuilder.DropForeignKey(
                name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
                table: "SeriLotSablonu");

            // Tables are dropped in reverse order of creation: the two children of SayimFisSatiri
            // first, then SayimFisSatiri, then SayimFisi. SQL Server refuses to drop a table that
            // another table's foreign key still references. Each table's own indexes and keys are
            // dropped with it.
            migrationBuilder.DropTable(
                name: "SayimFisSatiriKontrol");

            migrationBuilder.DropTable(
                name: "SayimFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "SayimFisSatiri");

            // SayimFisi goes last, once SayimFisSatiri and its key to it are gone. Kullanici and
            // StokYeri are not dropped, since this migration does not create them.
            migrationBuilder.DropTable(
                name: "SayimFisi");

            // Re-added without onDelete, so the key takes no referential action. Deleting a
            // Kullanici that a SeriLotSablonu row still names in OlusturanId fails.
            migrationBuilder.AddForeignKey(
                name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
                table: "SeriLotSablonu",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id");
        }
    }
}
