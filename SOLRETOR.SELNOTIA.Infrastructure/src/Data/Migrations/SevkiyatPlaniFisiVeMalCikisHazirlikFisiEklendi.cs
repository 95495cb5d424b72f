/*
 * Extends the schema with shipment-plan and goods-issue preparation records. Up first adds code,
 * tracking-number and quantity-total columns to the existing goods receipt, goods issue and depot
 * transfer tables. It then creates eight new tables, parents before children, indexes their
 * foreign-key columns, and last links MalCikisFisi to SevkiyatPlaniFisi. Entity Framework Core
 * runs Up when the migration is applied and Down when it is reverted. Down undoes each step in
 * reverse dependency order, because SQL Server refuses a foreign key to a table that does not
 * exist yet and refuses to drop a table that is still referenced. Reverting discards every value
 * stored in the added columns and tables.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class SevkiyatPlaniFisiVeMalCikisHazirlikFisiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so SQL Server must fill the rows already in
            // MalKabulFisSatiri; each of them receives the empty-string default. Later writes
            // longer than 24 characters fail, because nvarchar(24) does not silently truncate.
            migrationBuilder.AddColumn<string>(
                name: "GirisIzlemeNumarasi",
                table: "MalKabulFisSatiri",
                type: "nvarchar(24)",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            // HareketOzelKodu (16) and HareketOzelKodu2 (40) are added with the same types to
            // MalCikisFisSatiri and DepoTransferFisSatiri below, so the three line tables keep
            // matching widths; changing one length here leaves the other two different.
            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu",
                table: "MalKabulFisSatiri",
                type: "nvarchar(16)",
                maxLength: 16,
                nullable: false,
                defaultValue: "");

            // Up to 40 characters; existing receipt lines start with the empty-string default, as
            // above.
            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu2",
                table: "MalKabulFisSatiri",
                type: "nvarchar(40)",
                maxLength: 40,
                nullable: false,
                defaultValue: "");

            // OzelKod goes on the header table rather than the lines, 10 characters wide;
            // MalCikisFisi and DepoTransferFisi get the same column below.
            migrationBuilder.AddColumn<string>(
                name: "OzelKod",
                table: "MalKabulFisi",
                type: "nvarchar(10)",
                maxLength: 10,
                nullable: false,
                defaultValue: "");

            // Same width as GirisIzlemeNumarasi on receipt lines. Transfer lines instead get a
            // single GirisCikisIzlemeNumarasi column of this width.
            migrationBuilder.AddColumn<string>(
                name: "CikisIzlemeNumarasi",
                table: "MalCikisFisSatiri",
                type: "nvarchar(24)",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu",
                table: "MalCikisFisSatiri",
                type: "nvarchar(16)",
                maxLength: 16,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu2",
                table: "MalCikisFisSatiri",
                type: "nvarchar(40)",
                maxLength: 40,
                nullable: false,
                defaultValue: "");

            // SQL Server float is an 8-byte binary floating point that maps to double, so a
            // quantity such as 0.1 is stored approximately. Every issue line that exists when Up
            // runs reads 0.0 for this total and the two that follow.
            migrationBuilder.AddColumn<double>(
                name: "ToplamHazirlananMiktar",
                table: "MalCikisFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // Same type and 0.0 fill as ToplamHazirlananMiktar.
            migrationBuilder.AddColumn<double>(
                name: "ToplamIndirilenMiktar",
                table: "MalCikisFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // Last of the three quantity totals on issue lines; Down drops all three together.
            migrationBuilder.AddColumn<double>(
                name: "ToplamYuklenenMiktar",
                table: "MalCikisFisSatiri",
                type: "float",
                nullable: false,
                defaultValue: 0.0);

            // Header-level code on goods issues, matching the OzelKod added to MalKabulFisi and
            // DepoTransferFisi.
            migrationBuilder.AddColumn<string>(
                name: "OzelKod",
                table: "MalCikisFisi",
                type: "nvarchar(10)",
                maxLength: 10,
                nullable: false,
                defaultValue: "");

            // Nullable and without a default, so every existing issue gets NULL. That lets the
            // foreign key added at the end of Up be created without failing on rows that have no
            // plan. The constraint cannot be declared here, because SevkiyatPlaniFisi does not
            // exist yet at this point.
            migrationBuilder.AddColumn<int>(
                name: "SevkiyatPlaniFisiId",
                table: "MalCikisFisi",
                type: "int",
                nullable: true);

            // Stored next to SevkiyatPlaniFisiId as text, 51 characters wide, while
            // SevkiyatPlaniFisi.SevkiyatPlaniKodu is declared 17 wide. Existing issues get the
            // empty-string default.
            migrationBuilder.AddColumn<string>(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisFisi",
                type: "nvarchar(51)",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            // Transfer lines carry one tracking-number column, where receipt and issue lines each
            // have their own, with the same 24-character width.
            migrationBuilder.AddColumn<string>(
                name: "GirisCikisIzlemeNumarasi",
                table: "DepoTransferFisSatiri",
                type: "nvarchar(24)",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            // Same 16-character movement code as on receipt and issue lines.
            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu",
                table: "DepoTransferFisSatiri",
                type: "nvarchar(16)",
                maxLength: 16,
                nullable: false,
                defaultValue: "");

            // Same 40-character second movement code as on receipt and issue lines.
            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu2",
                table: "DepoTransferFisSatiri",
                type: "nvarchar(40)",
                maxLength: 40,
                nullable: false,
                defaultValue: "");

            // Completes the OzelKod set across the three header tables; Down drops it last.
            migrationBuilder.AddColumn<string>(
                name: "OzelKod",
                table: "DepoTransferFisi",
                type: "nvarchar(10)",
                maxLength: 10,
                nullable: false,
                defaultValue: "");

            // Header of a preparation document. The Identity annotation with seed 1 and step 1
            // makes SQL Server number rows 1, 2, 3 and so on. Only OlusturanId among the user
            // columns is NOT NULL, so a header must name its creator, while the modifier and
            // completer may stay NULL. FisNo is the only nullable text column and has no length
            // limit. DonemNo, FirmaNo and Durum are smallint, limited to -32768 through 32767.
            migrationBuilder.CreateTable(
                name: "MalCikisHazirlikFisi",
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
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    SevkiyatPlaniKodu = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    TamamlamaTarihi = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    // None of the three Kullanici keys below passes onDelete. EF Core then emits
                    // NO ACTION, so deleting a Kullanici row that any header still references
                    // fails instead of changing the header.
                    table.PrimaryKey("PK_MalCikisHazirlikFisi", x => x.Id);
                    table.ForeignKey(
                        name: "FK_MalCikisHazirlikFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_MalCikisHazirlikFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // TamamlayanId is nullable, so a header with no completer holds NULL and this
                    // constraint is not checked for it.
                    table.ForeignKey(
                        name: "FK_MalCikisHazirlikFisi_Kullanici_TamamlayanId",
                        column: x => x.TamamlayanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // Shipment-plan header. Customer, shipment address, shipment account, carrier and
            // driver details are stored as copied text next to plain ids. CariId,
            // SevkiyatAdresiId, SevkiyatHesabiId and TasiyiciId have no foreign key, so the
            // database does not check them against any table; only the user ids and SurucuId are
            // constrained. Amounts are float, in pairs of local and Doviz values.
            // MalCikisFisleriOlusturuldu is a NOT NULL bit that holds 0 or 1.
            migrationBuilder.CreateTable(
                name: "SevkiyatPlaniFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    SurucuId = table.Column<int>(type: "int", nullable: true),
                    TamamlayanId = table.Column<int>(type: "int", nullable: true),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AracIstiapHaddiM3 = table.Column<double>(type: "float", nullable: false),
                    AracIstiapHaddiTon = table.Column<double>(type: "float", nullable: false),
                    BelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    BrutTutar = table.Column<double>(type: "float", nullable: false),
                    BrutTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    DorseNo = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruGenel = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruSatirlar = table.Column<short>(type: "smallint", nullable: false),
                    Durum = table.Column<short>(type: "smallint", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Islem = table.Column<short>(type: "smallint", nullable: false),
                    IsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    IsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    KdvDahil = table.Column<bool>(type: "bit", nullable: false),
                    MalCikisFisleriOlusturuldu = table.Column<bool>(type: "bit", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Plaka = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SevkiyatAdresiAciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    SevkiyatAdresiId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatAdresiKod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    SevkiyatHesabiId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatHesabiKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    SevkiyatHesabiUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    SevkiyatPlaniKodu = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    SurucuAd = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuSoyad = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuTCNo = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: false),
                    TamamlamaTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    TasiyiciId = table.Column<int>(type: "int", nullable: true),
                    TasiyiciKodu = table.Column<string>(type: "nvarchar(13)", maxLength: 13, nullable: false),
                    ToplamEkIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirimDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamKdv = table.Column<double>(type: "float", nullable: false),
                    ToplamKdvDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamTutar = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    // The three Kullanici keys here use NO ACTION, as on MalCikisHazirlikFisi.
                    table.PrimaryKey("PK_SevkiyatPlaniFisi", x => x.Id);
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisi_Kullanici_TamamlayanId",
                        column: x => x.TamamlayanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // SurucuId is nullable and uses NO ACTION, so a driver still named on a plan
                    // cannot be deleted. The Surucu table must already exist when Up runs, or
                    // CreateTable fails. The driver's name and identity number are also kept as
                    // plain text columns.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisi_Surucu_SurucuId",
                        column: x => x.SurucuId,
                        principalTable: "Surucu",
                        principalColumn: "Id");
                });

            // Lines of a preparation header. This table is created after MalCikisHazirlikFisi
            // because FisId references it. Both FisId and MalCikisFisSatiriId are NOT NULL, so
            // each line belongs to exactly one header and points at exactly one existing issue
            // line. SiraNo is int here, wider than the smallint SiraNo of plan lines.
            migrationBuilder.CreateTable(
                name: "MalCikisHazirlikFisSatiri",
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
                    MalCikisFisNo = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    SiraNo = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MalCikisHazirlikFisSatiri", x => x.Id);
                    table.ForeignKey(
                        name: "FK_MalCikisHazirlikFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // OlusturanId uses Cascade. Deleting a Kullanici row deletes every preparation
                    // line that user created, and through the Kontrol table's own cascade, their
                    // check rows. DegistirenId above and the header's user columns use NO ACTION
                    // instead.
                    table.ForeignKey(
                        name: "FK_MalCikisHazirlikFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // NO ACTION: an issue line that still has preparation lines pointing at it
                    // cannot be deleted until those lines are removed.
                    table.ForeignKey(
                        name: "FK_MalCikisHazirlikFisSatiri_MalCikisFisSatiri_MalCikisFisSatiriId",
                        column: x => x.MalCikisFisSatiriId,
                        principalTable: "MalCikisFisSatiri",
                        principalColumn: "Id");
                    // Cascade: deleting a preparation header removes its lines, and through
                    // MalCikisHazirlikFisSatiriKontrol's cascade, their check rows as well.
                    table.ForeignKey(
                        name: "FK_MalCikisHazirlikFisSatiri_MalCikisHazirlikFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "MalCikisHazirlikFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Lists the order references gathered into a plan. SiparisERPId is a plain int with no
            // foreign key, and no unique index covers the pair SevkiyatPlaniFisiId and
            // SiparisERPId, so the database accepts the same order twice for one plan.
            migrationBuilder.CreateTable(
                name: "SevkiyatPlaniFisiERPSiparis",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SevkiyatPlaniFisiId = table.Column<int>(type: "int", nullable: false),
                    SiparisERPId = table.Column<int>(type: "int", nullable: false),
                    SiparisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SevkiyatPlaniFisiERPSiparis", x => x.Id);
                    // Cascade: deleting a plan deletes its order references.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisiERPSiparis_SevkiyatPlaniFisi_SevkiyatPlaniFisiId",
                        column: x => x.SevkiyatPlaniFisiId,
                        principalTable: "SevkiyatPlaniFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Plan lines copy order-line data: pricing in local and foreign currency, VAT,
            // discounts, and planned against shipped quantity, weight and volume. SiparisERPId,
            // SiparisSatiriERPId and VaryantId are nullable. UrunId, BirimId, BirimSetiId and
            // CariId are NOT NULL, but none of them has a foreign key. Guid is kept as
            // 100-character text, not uniqueidentifier, and has no unique index. SiraNo is
            // smallint, so numbering stops at 32767.
            migrationBuilder.CreateTable(
                name: "SevkiyatPlaniFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    Aciklama2 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    Aciklama3 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    Birim = table.Column<string>(type: "nvarchar(11)", maxLength: 11, nullable: false),
                    BirimFiyat = table.Column<double>(type: "float", nullable: false),
                    BirimFiyatDoviz = table.Column<double>(type: "float", nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    BirimSetiId = table.Column<int>(type: "int", nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    Carpan1 = table.Column<double>(type: "float", nullable: false),
                    Carpan2 = table.Column<double>(type: "float", nullable: false),
                    DagitilanIndirimTutari = table.Column<double>(type: "float", nullable: false),
                    DagitilanMaliyetTutari = table.Column<double>(type: "float", nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    FisAltSatiri = table.Column<bool>(type: "bit", nullable: false),
                    Guid = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Izleme = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    KdvMatrahi = table.Column<double>(type: "float", nullable: false),
                    KdvMatrahiDoviz = table.Column<double>(type: "float", nullable: false),
                    KdvOrani = table.Column<double>(type: "float", nullable: false),
                    KdvTutari = table.Column<double>(type: "float", nullable: false),
                    KdvTutariDoviz = table.Column<double>(type: "float", nullable: false),
                    Kod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Oran = table.Column<double>(type: "float", nullable: false),
                    PlanlamaMiktari = table.Column<double>(type: "float", nullable: false),
                    PlanlananAgirlik = table.Column<double>(type: "float", nullable: false),
                    PlanlananHacim = table.Column<double>(type: "float", nullable: false),
                    SatirAciklamasi = table.Column<string>(type: "nvarchar(251)", maxLength: 251, nullable: false),
                    SevkEdilenAgirlik = table.Column<double>(type: "float", nullable: false),
                    SevkEdilenHacim = table.Column<double>(type: "float", nullable: false),
                    SevkEdilenMiktar = table.Column<double>(type: "float", nullable: false),
                    SiparisERPId = table.Column<int>(type: "int", nullable: true),
                    SiparisMiktari = table.Column<double>(type: "float", nullable: false),
                    SiparisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    SiparisSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    StokYeriTakibi = table.Column<bool>(type: "bit", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    Tutar = table.Column<double>(type: "float", nullable: false),
                    TutarDoviz = table.Column<double>(type: "float", nullable: false),
                    UrunId = table.Column<int>(type: "int", nullable: false),
                    VaryantId = table.Column<int>(type: "int", nullable: true),
                    VaryantKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    Varyantli = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SevkiyatPlaniFisSatiri", x => x.Id);
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Cascade on OlusturanId, as on preparation lines: removing the creating user
                    // removes the user's plan lines and, through their cascades, the check and
                    // serial/lot rows.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a plan cascades to its lines and on to their Kontrol and SeriLot
                    // rows. If any MalCikisFisi row still references the plan, the NO ACTION key
                    // added at the end of Up makes the delete fail as a whole.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "SevkiyatPlaniFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row records one KontrolNo with its timestamp against a preparation line;
            // nothing here makes KontrolNo unique, so one line can hold any number of checks,
            // including repeated numbers.
            migrationBuilder.CreateTable(
                name: "MalCikisHazirlikFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalCikisHazirlikFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    KontrolNo = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MalCikisHazirlikFisSatiriKontrol", x => x.Id);
                    table.ForeignKey(
                        name: "FK_MalCikisHazirlikFisSatiriKontrol_MalCikisHazirlikFisSatiri_MalCikisHazirlikFisSatiriId",
                        column: x => x.MalCikisHazirlikFisSatiriId,
                        principalTable: "MalCikisHazirlikFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Mirror of MalCikisHazirlikFisSatiriKontrol for plan lines, with the same column
            // types and the same cascade from its parent line.
            migrationBuilder.CreateTable(
                name: "SevkiyatPlaniFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SevkiyatPlaniFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    KontrolNo = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SevkiyatPlaniFisSatiriKontrol", x => x.Id);
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisSatiriKontrol_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisSatiriId",
                        column: x => x.SevkiyatPlaniFisSatiriId,
                        principalTable: "SevkiyatPlaniFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Serial/lot allocations for a plan line. Miktar is the allocated quantity. The lot,
            // stock location, material, unit and incoming movement ids are plain NOT NULL ints
            // without foreign keys. SonKullanmaTarihi is NOT NULL, so every allocation row must
            // carry a date.
            migrationBuilder.CreateTable(
                name: "SevkiyatPlaniFisSatiriSeriLot",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SevkiyatPlaniFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    GirisSeriLotHareketiId = table.Column<int>(type: "int", nullable: false),
                    GirisStokFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    SeriLotId = table.Column<int>(type: "int", nullable: false),
                    SeriLotKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    SeriLotTuru = table.Column<short>(type: "smallint", nullable: false),
                    SonKullanmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    StokYeriId = table.Column<int>(type: "int", nullable: false),
                    StokYeriKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SevkiyatPlaniFisSatiriSeriLot", x => x.Id);
                    // Cascade: deleting a plan line removes its allocations.
                    table.ForeignKey(
                        name: "FK_SevkiyatPlaniFisSatiriSeriLot_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisSatiriId",
                        column: x => x.SevkiyatPlaniFisSatiriId,
                        principalTable: "SevkiyatPlaniFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign-key columns by itself. Each index from here on
            // covers one foreign-key column, so lookups of children by parent, and the checks run
            // when a parent row is deleted, do not scan the child table. They are created only
            // after all the tables exist.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisi_SevkiyatPlaniFisiId",
                table: "MalCikisFisi",
                column: "SevkiyatPlaniFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisi_DegistirenId",
                table: "MalCikisHazirlikFisi",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisi_OlusturanId",
                table: "MalCikisHazirlikFisi",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisi_TamamlayanId",
                table: "MalCikisHazirlikFisi",
                column: "TamamlayanId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisSatiri_DegistirenId",
                table: "MalCikisHazirlikFisSatiri",
                column: "DegistirenId");

            // Serves loading a header's lines and the cascade delete from MalCikisHazirlikFisi.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisSatiri_FisId",
                table: "MalCikisHazirlikFisSatiri",
                column: "FisId");

            // Lets the NO ACTION check run when an issue line is deleted, and lets lookups from an
            // issue line to its preparation lines use an index.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisSatiri_MalCikisFisSatiriId",
                table: "MalCikisHazirlikFisSatiri",
                column: "MalCikisFisSatiriId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisSatiri_OlusturanId",
                table: "MalCikisHazirlikFisSatiri",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisHazirlikFisSatiriKontrol_MalCikisHazirlikFisSatiriId",
                table: "MalCikisHazirlikFisSatiriKontrol",
                column: "MalCikisHazirlikFisSatiriId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisi_DegistirenId",
                table: "SevkiyatPlaniFisi",
                column: "DegistirenId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisi_OlusturanId",
                table: "SevkiyatPlaniFisi",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisi_SurucuId",
                table: "SevkiyatPlaniFisi",
                column: "SurucuId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisi_TamamlayanId",
                table: "SevkiyatPlaniFisi",
                column: "TamamlayanId");

            // Serves the cascade from SevkiyatPlaniFisi to its order references.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisiERPSiparis_SevkiyatPlaniFisiId",
                table: "SevkiyatPlaniFisiERPSiparis",
                column: "SevkiyatPlaniFisiId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiri_DegistirenId",
                table: "SevkiyatPlaniFisSatiri",
                column: "DegistirenId");

            // Serves loading a plan's lines and the cascade delete from SevkiyatPlaniFisi.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiri_FisId",
                table: "SevkiyatPlaniFisSatiri",
                column: "FisId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiri_OlusturanId",
                table: "SevkiyatPlaniFisSatiri",
                column: "OlusturanId");

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriKontrol_SevkiyatPlaniFisSatiriId",
                table: "SevkiyatPlaniFisSatiriKontrol",
                column: "SevkiyatPlaniFisSatiriId");

            // Serves the cascade from a plan line to its serial/lot allocations.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SevkiyatPlaniFisSatiriId",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                column: "SevkiyatPlaniFisSatiriId");

            // Added last because it needs both the SevkiyatPlaniFisiId column on MalCikisFisi and
            // the SevkiyatPlaniFisi table. With no onDelete it is NO ACTION, so a plan cannot be
            // deleted while an issue points at it. Rows that existed before Up hold NULL and pass
            // the check.
            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisFisi_SevkiyatPlaniFisi_SevkiyatPlaniFisiId",
                table: "MalCikisFisi",
                column: "SevkiyatPlaniFisiId",
                principalTable: "SevkiyatPlaniFisi",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Must run before SevkiyatPlaniFisi is dropped, because SQL Server refuses to drop a
            // table that a foreign key still references.
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisi_SevkiyatPlaniFisi_SevkiyatPlaniFisiId",
                table: "MalCikisFisi");

            // Dropped before MalCikisHazirlikFisSatiri, which it references. DropTable also
            // removes a table's own indexes and constraints, which is why the IX_ indexes on the
            // new tables are not dropped one by one.
            migrationBuilder.DropTable(
                name: "MalCikisHazirlikFisSatiriKontrol");

            // A child of SevkiyatPlaniFisi, so it must go before that table.
            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisiERPSiparis");

            // References SevkiyatPlaniFisSatiri, so it must go before that table.
            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisSatiriKontrol");

            // The last child of SevkiyatPlaniFisSatiri; after it, the plan lines can be dropped.
            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisSatiriSeriLot");

            // Its children are gone by now. It references the kept MalCikisFisSatiri table, and
            // that constraint disappears with it.
            migrationBuilder.DropTable(
                name: "MalCikisHazirlikFisSatiri");

            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisSatiri");

            // The preparation header has no remaining children once its lines are dropped.
            migrationBuilder.DropTable(
                name: "MalCikisHazirlikFisi");

            // Dropped last among the tables, after the key from MalCikisFisi and all its child
            // tables are gone.
            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisi");

            // The index must go before SevkiyatPlaniFisiId is dropped, because SQL Server refuses
            // to drop a column that an index depends on.
            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisi_SevkiyatPlaniFisiId",
                table: "MalCikisFisi");

            // Dropping the column discards the stored totals; applying Up again brings them back
            // as 0.0.
            migrationBuilder.DropColumn(
                name: "ToplamHazirlananMiktar",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "ToplamIndirilenMiktar",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "ToplamYuklenenMiktar",
                table: "MalCikisFisSatiri");

            // Safe to drop only now that both the foreign key and the index on this column have
            // been removed.
            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniFisiId",
                table: "MalCikisFisi");

            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisFisi");

            // Nothing depends on the remaining columns, so their order does not matter. Applying
            // Up again refills each of them with the empty-string default, and any earlier values
            // are lost.
            migrationBuilder.DropColumn(
                name: "GirisIzlemeNumarasi",
                table: "MalKabulFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu",
                table: "MalKabulFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu2",
                table: "MalKabulFisSatiri");

            migrationBuilder.DropColumn(
                name: "OzelKod",
                table: "MalKabulFisi");

            migrationBuilder.DropColumn(
                name: "CikisIzlemeNumarasi",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu2",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "OzelKod",
                table: "MalCikisFisi");

            migrationBuilder.DropColumn(
                name: "GirisCikisIzlemeNumarasi",
                table: "DepoTransferFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu",
                table: "DepoTransferFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu2",
                table: "DepoTransferFisSatiri");

            migrationBuilder.DropColumn(
                name: "OzelKod",
                table: "DepoTransferFisi");
        }
    }
}
