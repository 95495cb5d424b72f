/*
 * Adds route plan storage to the database schema. Up first builds a location hierarchy (Ulke, then
 * Il, then Ilce), then RutPlani and its child table RutPlaniLokasyon, which both point into that
 * hierarchy. It then indexes every foreign key column and finally inserts seed rows. Tables are
 * created parents first, so each foreign key finds its principal table already in place, and Down
 * drops them in the reverse order for the same reason. RutPlani also references Kullanici twice, a
 * table Up does not create, so that table has to exist before this migration is applied.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class RutPlaniEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Root of the hierarchy. It has no foreign keys, so it can be created before anything
            // else. Kod holds at most 20 characters and Aciklama at most 50, and both reject null
            // but accept an empty string.
            migrationBuilder.CreateTable(
                name: "Ulke",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Kod = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Ulke", x => x.Id);
                });

            // UlkeId is required, so every Il row must name an existing Ulke row. Ulke therefore
            // has to be created, and later seeded, before Il.
            migrationBuilder.CreateTable(
                name: "Il",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    UlkeId = table.Column<int>(type: "int", nullable: false),
                    Kod = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Il", x => x.Id);
                    // Cascade means deleting an Ulke row also deletes its Il rows in the same
                    // statement. That delete still fails if any Ilce, RutPlani or RutPlaniLokasyon
                    // row refers to one of those Il rows, because those foreign keys keep the
                    // default no-action rule.
                    table.ForeignKey(
                        name: "FK_Il_Ulke_UlkeId",
                        column: x => x.UlkeId,
                        principalTable: "Ulke",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as Il, one level down. IlId is required, so each Ilce row belongs to
            // exactly one Il row.
            migrationBuilder.CreateTable(
                name: "Ilce",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IlId = table.Column<int>(type: "int", nullable: false),
                    Kod = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Ilce", x => x.Id);
                    // No onDelete is given, so the default NoAction applies. An Il row that still
                    // has Ilce rows cannot be deleted until those rows are removed first.
                    table.ForeignKey(
                        name: "FK_Ilce_Il_IlId",
                        column: x => x.IlId,
                        principalTable: "Il",
                        principalColumn: "Id");
                });

            // SatisElemaniId is nullable and gets no foreign key, so the database stores any int
            // it is given. SatisElemaniKod and SatisElemaniAciklama are still non-null, so an
            // insert must supply strings (possibly empty) even when the id is null. HaftaninGunu
            // has no check constraint and accepts any int or null. KayitStatusu and
            // OlusturmaTarihi have no default, so every insert must set them.
            migrationBuilder.CreateTable(
                name: "RutPlani",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    PlanKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    PlanAciklamasi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    UlkeId = table.Column<int>(type: "int", nullable: true),
                    IlId = table.Column<int>(type: "int", nullable: true),
                    IlceId = table.Column<int>(type: "int", nullable: true),
                    HaftaninGunu = table.Column<int>(type: "int", nullable: true),
                    SatisElemaniId = table.Column<int>(type: "int", nullable: true),
                    SatisElemaniKod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    SatisElemaniAciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RutPlani", x => x.Id);
                    // UlkeId, IlId and IlceId are each nullable with their own foreign key, so a
                    // plan may point at any level of the hierarchy or at none. Each value is
                    // checked only against its own table. Nothing here requires the chosen Ilce to
                    // belong to the chosen Il, or the Il to the Ulke.
                    table.ForeignKey(
                        name: "FK_RutPlani_Il_IlId",
                        column: x => x.IlId,
                        principalTable: "Il",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_RutPlani_Ilce_IlceId",
                        column: x => x.IlceId,
                        principalTable: "Ilce",
                        principalColumn: "Id");
                    // DegistirenId and OlusturanId are two separate references to Kullanici.
                    // OlusturanId is required on every row, while DegistirenId may stay null. Both
                    // use NoAction, so a Kullanici row referenced by any plan cannot be deleted.
                    table.ForeignKey(
                        name: "FK_RutPlani_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_RutPlani_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_RutPlani_Ulke_UlkeId",
                        column: x => x.UlkeId,
                        principalTable: "Ulke",
                        principalColumn: "Id");
                });

            // Each row is one stop of a plan. CariId is required and SevkiyatAdresiId is optional,
            // but neither has a foreign key, so any int is stored as given. SiraNo has no unique
            // constraint together with RutPlaniId, so two rows of the same plan may carry the same
            // number. Enlem and Boylam are decimal(18,8), which allows up to 10 digits before the
            // point and 8 after, so a value such as 41.01234567 fits exactly.
            migrationBuilder.CreateTable(
                name: "RutPlaniLokasyon",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RutPlaniId = table.Column<int>(type: "int", nullable: false),
                    SiraNo = table.Column<int>(type: "int", nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    SevkiyatAdresiId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatAdresiKod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    SevkiyatAdresiAciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    Adres1 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    Adres2 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    UlkeId = table.Column<int>(type: "int", nullable: true),
                    IlId = table.Column<int>(type: "int", nullable: true),
                    IlceId = table.Column<int>(type: "int", nullable: true),
                    Enlem = table.Column<decimal>(type: "decimal(18,8)", nullable: false),
                    Boylam = table.Column<decimal>(type: "decimal(18,8)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RutPlaniLokasyon", x => x.Id);
                    // These location references behave like the ones on RutPlani: nullable, and
                    // each checked independently. The Il, Ilce and Ulke columns of this row need
                    // not agree with the plan's own location columns.
                    table.ForeignKey(
                        name: "FK_RutPlaniLokasyon_Il_IlId",
                        column: x => x.IlId,
                        principalTable: "Il",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_RutPlaniLokasyon_Ilce_IlceId",
                        column: x => x.IlceId,
                        principalTable: "Ilce",
                        principalColumn: "Id");
                    // This is the only cascade on this table. Deleting a RutPlani row removes all
                    // of its RutPlaniLokasyon rows, so a plan's stops never outlive the plan.
                    table.ForeignKey(
                        name: "FK_RutPlaniLokasyon_RutPlani_RutPlaniId",
                        column: x => x.RutPlaniId,
                        principalTable: "RutPlani",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_RutPlaniLokasyon_Ulke_UlkeId",
                        column: x => x.UlkeId,
                        principalTable: "Ulke",
                        principalColumn: "Id");
                });

            // Each foreign key column gets its own non-unique index. SQL Server does not create
            // these automatically, and without them joins and the parent-side checks during
            // deletes would scan the child table.
            migrationBuilder.CreateIndex(
                name: "IX_Il_UlkeId",
                table: "Il",
                column: "UlkeId");

            migrationBuilder.CreateIndex(
                name: "IX_Ilce_IlId",
                table: "Ilce",
                column: "IlId");

            // Indexes on both Kullanici references let the no-action check run quickly when a user
            // row is deleted, and let plans be looked up by creator or editor.
            migrationBuilder.CreateIndex(
                name: "IX_RutPlani_DegistirenId",
                table: "RutPlani",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_RutPlani_IlceId",
                table: "RutPlani",
                column: "IlceId");

            migrationBuilder.CreateIndex(
                name: "IX_RutPlani_IlId",
                table: "RutPlani",
                column: "IlId");

            migrationBuilder.CreateIndex(
                name: "IX_RutPlani_OlusturanId",
                table: "RutPlani",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_RutPlani_UlkeId",
                table: "RutPlani",
                column: "UlkeId");

            migrationBuilder.CreateIndex(
                name: "IX_RutPlaniLokasyon_IlceId",
                table: "RutPlaniLokasyon",
                column: "IlceId");

            migrationBuilder.CreateIndex(
                name: "IX_RutPlaniLokasyon_IlId",
                table: "RutPlaniLokasyon",
                column: "IlId");

            // Serves both loading a plan's stops and the cascade delete from RutPlani, which has
            // to find every child row of the deleted plan.
            migrationBuilder.CreateIndex(
                name: "IX_RutPlaniLokasyon_RutPlaniId",
                table: "RutPlaniLokasyon",
                column: "RutPlaniId");

            migrationBuilder.CreateIndex(
                name: "IX_RutPlaniLokasyon_UlkeId",
                table: "RutPlaniLokasyon",
                column: "UlkeId");

            // Seeds the countries, provinces and districts the route plans refer to.
            SeedData(migrationBuilder);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Child tables are dropped first. RutPlaniLokasyon references RutPlani, and both
            // reference Ilce, Il and Ulke, so dropping a parent earlier would fail on its incoming
            // foreign keys. Dropping a table also removes its indexes, constraints and seeded
            // rows, so Down needs no separate steps for them. Kullanici is left as it was.
            migrationBuilder.DropTable(
                name: "RutPlaniLokasyon");

            migrationBuilder.DropTable(
                name: "RutPlani");

            // Ilce must go before Il, because FK_Ilce_Il_IlId would block dropping Il while Ilce
            // still exists.
            migrationBuilder.DropTable(
                name: "Ilce");

            migrationBuilder.DropTable(
                name: "Il");

            // Dropped last, since every other table created here pointed at it directly or through
            // Il.
            migrationBuilder.DropTable(
                name: "Ulke");
        }

        /// <summary>
        /// Başlangıç dataları - Ülkeler, İller ve İlçeler
        /// </summary>
        private void SeedData(MigrationBuilder migrationBuilder)
        {
            // Ülkeler - Sadece Türkiye
            migrationBuilder.InsertData(
                table: "Ulke",
                columns: new[] { "Id", "Kod", "Aciklama" },
                columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" },
                values: new object[] { 1, "90", "Türkiye" });

            // Türkiye'nin 81 İli (Plaka koduna göre sıralı) - Tüm iller aynı ülkede (UlkeId = 1)
            migrationBuilder.InsertData(
                table: "Il",
                columns: new[] { "Id", "UlkeId", "Kod", "Aciklama" },
                columnTypes: new[] { "int", "int", "nvarchar(20)", "nvarchar(50)" },
                values: new object[,]
                {
                    { 1, 1, "01", "Adana" },
                    { 2, 1, "02", "Adıyaman" },
                    { 3, 1, "03", "Afyonkarahisar" },
                    { 4, 1, "04", "Ağrı" },
                    { 5, 1, "05", "Amasya" },
                    { 6, 1, "06", "Ankara" },
                    { 7, 1, "07", "Antalya" },
                    { 8, 1, "08", "Artvin" },
                    { 9, 1, "09", "Aydın" },
                    { 10, 1, "10", "Balıkesir" },
                    { 11, 1, "11", "Bilecik" },
                    { 12, 1, "12", "Bingöl" },
                    { 13, 1, "13", "Bitlis" },
                    { 14, 1, "14", "Bolu" },
                    { 15, 1, "15", "Burdur" },
                    { 16, 1, "16", "Bursa" },
                    { 17, 1, "17", "Çanakkale" },
                    { 18, 1, "18", "Çankırı" },
                    { 19, 1, "19", "Çorum" },
                    { 20, 1, "20", "Denizli" },
                    { 21, 1, "21", "Diyarbakır" },
                    { 22, 1, "22", "Edirne" },
                    { 23, 1, "23", "Elazığ" },
                    { 24, 1, "24", "Erzincan" },
                    { 25, 1, "25", "Erzurum" },
                    { 26, 1, "26", "Eskişehir" },
                    { 27, 1, "27", "Gaziantep" },
                    { 28, 1, "28", "Giresun" },
                    { 29, 1, "29", "Gümüşhane" },
                    { 30, 1, "30", "Hakkari" },
                    { 31, 1, "31", "Hatay" },
                    { 32, 1, "32", "Isparta" },
                    { 33, 1, "33", "Mersin" },
                    { 34, 1, "34", "İstanbul" },
                    { 35, 1, "35", "İzmir" },
                    { 36, 1, "36", "Kars" },
                    { 37, 1, "37", "Kastamonu" },
                    { 38, 1, "38", "Kayseri" },
                    { 39, 1, "39", "Kırklareli" },
                    { 40, 1, "40", "Kırşehir" },
                    { 41, 1, "41", "Kocaeli" },
                    { 42, 1, "42", "Konya" },
                    { 43, 1, "43", "Kütahya" },
                    { 44, 1, "44", "Malatya" },
                    { 45, 1, "45", "Manisa" },
                    { 46, 1, "46", "Kahramanmaraş" },
                    { 47, 1, "47", "Mardin" },
                    { 48, 1, "48", "Muğla" },
                    { 49, 1, "49", "Muş" },
                    { 50, 1, "50", "Nevşehir" },
                    { 51, 1, "51", "Niğde" },
                    { 52, 1, "52", "Ordu" },
                    { 53, 1, "53", "Rize" },
                    { 54, 1, "54", "Sakarya" },
                    { 55, 1, "55", "Samsun" },
                    { 56, 1, "56", "Siirt" },
                    { 57, 1, "57", "Sinop" },
                    { 58, 1, "58", "Sivas" },
                    { 59, 1, "59", "Tekirdağ" },
                    { 60, 1, "60", "Tokat" },
                    { 61, 1, "61", "Trabzon" },
                    { 62, 1, "62", "Tunceli" },
                    { 63, 1, "63", "Şanlıurfa" },
                    { 64, 1, "64", "Uşak" },
                    { 65, 1, "65", "Van" },
                    { 66, 1, "66", "Yozgat" },
                    { 67, 1, "67", "Zonguldak" },
                    { 68, 1, "68", "Aksaray" },
                    { 69, 1, "69", "Bayburt" },
                    { 70, 1, "70", "Karaman" },
                    { 71, 1, "71", "Kırıkkale" },
                    { 72, 1, "72", "Batman" },
                    { 73, 1, "73", "Şırnak" },
                    { 74, 1, "74", "Bartın" },
                    { 75, 1, "75", "Ardahan" },
                    { 76, 1, "76", "Iğdır" },
                    { 77, 1, "77", "Yalova" },
                    { 78, 1, "78", "Karabük" },
                    { 79, 1, "79", "Kilis" },
                    { 80, 1, "80", "Osmaniye" },
                    { 81, 1, "81", "Düzce" }
                });

            // Runs only after the Ulke row with Id 1 and all Il rows are in place, so any Ilce
            // rows it inserts can satisfy FK_Ilce_Il_IlId. The Il seed gives each row an Id equal
            // to the numeric value of its Kod, and Kod is a zero-padded string: Id 6 has Kod "06".
            // As long as those seed rows are unchanged, a lookup by Kod "34" therefore lands on Id
            // 34. All these seed rows disappear with their tables when Down drops them.
            SeedIlceler(migrationBuilder);
        }
    }
}
