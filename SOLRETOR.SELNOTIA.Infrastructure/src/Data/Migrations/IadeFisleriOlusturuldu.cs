/*
 * Defines an Entity Framework Core migration whose Up builds ten SQL Server tables in two parallel
 * families, one rooted at SatinAlmaIadeFisi and one at SatisIadeFisi, and whose Down removes them
 * again. Each family has a header table, a line table tied to the header through FisId, a table of
 * ERP stock records tied to the header, and per-line Kontrol and SeriLot tables. Every link inside
 * a family cascades on delete, so removing one header row removes its whole tree. Links out to
 * Kullanici, Surucu and StokYeri do not cascade, and those three tables must already exist when Up
 * runs. Tables are created parents first and dropped children first, because each foreign key
 * needs its principal table in place.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class IadeFisleriOlusturuldu : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Header table for the first family; it is created first because four of the other
            // tables point at it, directly or through its line table. The identity annotation "1,
            // 1" makes SQL Server number rows itself, starting at 1 and stepping by 1, so inserts
            // must not supply Id. Creator columns are required while the modifier pair is
            // nullable, so a new row needs only OlusturanId and OlusturmaTarihi. The nullable ids
            // TasiyiciId, OdemeTahsilatPlaniId, SatisElemaniId, SevkiyatHesabiId and
            // SevkiyatAdresiId get no foreign key here, so the database accepts any int or null in
            // them.
            migrationBuilder.CreateTable(
                name: "SatinAlmaIadeFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    Durum = table.Column<short>(type: "smallint", nullable: false),
                    ERPFisiIslendi = table.Column<bool>(type: "bit", nullable: false),
                    IrsaliyeERPId = table.Column<int>(type: "int", nullable: true),
                    ERPIrsaliyeNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    EIrsaliye = table.Column<bool>(type: "bit", nullable: false),
                    FisTuru = table.Column<short>(type: "smallint", nullable: false),
                    FaturaTuru = table.Column<short>(type: "smallint", nullable: false),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    BelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OzelKod = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    IsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    IsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    KdvDahil = table.Column<bool>(type: "bit", nullable: false),
                    DovizTuruGenel = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruSatirlar = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruRaporlama = table.Column<double>(type: "float", nullable: false),
                    BrutTutar = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamTutar = table.Column<double>(type: "float", nullable: false),
                    ToplamEkIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamKdv = table.Column<double>(type: "float", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    BrutTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirimDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamKdvDoviz = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    SurucuId = table.Column<int>(type: "int", nullable: true),
                    SurucuTCNo = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: false),
                    SurucuAd = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuSoyad = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    Plaka = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    DorseNo = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    TasiyiciId = table.Column<int>(type: "int", nullable: true),
                    TasiyiciKodu = table.Column<string>(type: "nvarchar(13)", maxLength: 13, nullable: false),
                    Islem = table.Column<short>(type: "smallint", nullable: false),
                    GenelAciklama1 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama2 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama3 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama4 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama5 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama6 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OdemeTahsilatPlaniId = table.Column<int>(type: "int", nullable: true),
                    TicariIslemGrubuKodu = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    SatisElemaniId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatHesabiId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatAdresiId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the primary key, so every value the identity hands out is unique
                    // across the table, and the other tables in this family point at it.
                    table.PrimaryKey("PK_SatinAlmaIadeFisi", x => x.Id);
                    // DegistirenId is nullable, so a row may have no modifier; when it is set it
                    // must match an existing Kullanici Id. No onDelete is given, which
                    // MigrationBuilder treats as no action: deleting a Kullanici row that any
                    // header still names here fails instead of clearing the column.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // OlusturanId is required, so every insert needs an Id that already exists in
                    // Kullanici, and that Kullanici row cannot be deleted while this header refers
                    // to it.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // SurucuId is optional and checked against Surucu only when set. The text
                    // columns SurucuTCNo, SurucuAd, SurucuSoyad and Plaka are separate and no
                    // constraint ties them to the Surucu row, so they keep whatever was written
                    // even if that row changes.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisi_Surucu_SurucuId",
                        column: x => x.SurucuId,
                        principalTable: "Surucu",
                        principalColumn: "Id");
                });

            // Header table for the second family, with the same columns, lengths and types as
            // SatinAlmaIadeFisi plus Tur, IadeNedeni and code or text columns stored next to
            // OdemeTahsilatPlaniId, SatisElemaniId, SevkiyatHesabiId and SevkiyatAdresiId. A
            // change to a shared column has to be made in both header tables to keep them alike.
            // It has no foreign key to the first family, so the two trees are independent in the
            // database.
            migrationBuilder.CreateTable(
                name: "SatisIadeFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    Durum = table.Column<short>(type: "smallint", nullable: false),
                    ERPFisiIslendi = table.Column<bool>(type: "bit", nullable: false),
                    IrsaliyeERPId = table.Column<int>(type: "int", nullable: true),
                    ERPIrsaliyeNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    EIrsaliye = table.Column<bool>(type: "bit", nullable: false),
                    FisTuru = table.Column<short>(type: "smallint", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    FaturaTuru = table.Column<short>(type: "smallint", nullable: false),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    BelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OzelKod = table.Column<string>(type: "nvarchar(10)", maxLength: 10, nullable: false),
                    IadeNedeni = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    IsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    IsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    KdvDahil = table.Column<bool>(type: "bit", nullable: false),
                    DovizTuruGenel = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruSatirlar = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruRaporlama = table.Column<double>(type: "float", nullable: false),
                    BrutTutar = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamTutar = table.Column<double>(type: "float", nullable: false),
                    ToplamEkIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamKdv = table.Column<double>(type: "float", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    BrutTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirimDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamKdvDoviz = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    SurucuId = table.Column<int>(type: "int", nullable: true),
                    SurucuTCNo = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: false),
                    SurucuAd = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuSoyad = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    Plaka = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    DorseNo = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    TasiyiciId = table.Column<int>(type: "int", nullable: true),
                    TasiyiciKodu = table.Column<string>(type: "nvarchar(13)", maxLength: 13, nullable: false),
                    Islem = table.Column<short>(type: "smallint", nullable: false),
                    GenelAciklama1 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama2 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama3 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama4 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama5 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GenelAciklama6 = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OdemeTahsilatPlaniId = table.Column<int>(type: "int", nullable: true),
                    OdemeTahsilatPlaniKodu = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    TicariIslemGrubuKodu = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    SatisElemaniId = table.Column<int>(type: "int", nullable: true),
                    SatisElemaniKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    SevkiyatHesabiId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatHesabiKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    SevkiyatHesabiUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    SevkiyatAdresiId = table.Column<int>(type: "int", nullable: true),
                    SevkiyatAdresiKod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    SevkiyatAdresiAciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Primary key on the identity Id; line, ERP and Kontrol or SeriLot rows of
                    // this family all hang from it.
                    table.PrimaryKey("PK_SatisIadeFisi", x => x.Id);
                    // Optional modifier link to Kullanici with the default no-action rule, so a
                    // Kullanici row named here cannot be deleted until the reference is cleared.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Required creator link; inserting a header whose OlusturanId has no Kullanici
                    // row fails with a constraint error.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Optional link to Surucu; a null SurucuId skips the check, a non-null one
                    // must exist and then blocks deleting that Surucu row.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisi_Surucu_SurucuId",
                        column: x => x.SurucuId,
                        principalTable: "Surucu",
                        principalColumn: "Id");
                });

            // Holds ERP stock records for a first-family header. There is no unique index on
            // SatinAlmaIadeFisiId, so one header can own any number of these rows. IrsaliyeERPId
            // is required here while FaturaERPId may be null, and IrsaliyeNo and FaturaNo are
            // non-null strings capped at 17 characters.
            migrationBuilder.CreateTable(
                name: "SatinAlmaIadeFisiERPStokFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SatinAlmaIadeFisiId = table.Column<int>(type: "int", nullable: false),
                    IrsaliyeERPId = table.Column<int>(type: "int", nullable: false),
                    FaturaERPId = table.Column<int>(type: "int", nullable: true),
                    IrsaliyeNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FaturaNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false)
                },
                constraints: table =>
                {
                    // Surrogate identity key; rows are found by header through the index on
                    // SatinAlmaIadeFisiId created further down.
                    table.PrimaryKey("PK_SatinAlmaIadeFisiERPStokFisi", x => x.Id);
                    // Cascade delete: removing a SatinAlmaIadeFisi row makes SQL Server delete all
                    // its ERP stock rows in the same statement, so code deleting a header does not
                    // need to remove them first.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisiERPStokFisi_SatinAlmaIadeFisi_SatinAlmaIadeFisiId",
                        column: x => x.SatinAlmaIadeFisiId,
                        principalTable: "SatinAlmaIadeFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "SatinAlmaIadeFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    KaynakIrsaliyeERPId = table.Column<int>(type: "int", nullable: true),
                    KaynakFaturaERPId = table.Column<int>(type: "int", nullable: true),
                    KaynakIrsaliyeSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    KaynakIrsaliyeNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    KaynakFaturaNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    KaynakFaturaTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KaynakBelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    IrsaliyeERPId = table.Column<int>(type: "int", nullable: true),
                    FaturaERPId = table.Column<int>(type: "int", nullable: true),
                    IrsaliyeSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    IrsaliyeNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FaturaNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FisAltSatiri = table.Column<bool>(type: "bit", nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    UrunId = table.Column<int>(type: "int", nullable: false),
                    Kod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    Aciklama2 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    Aciklama3 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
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
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    PlanlamaMiktari = table.Column<double>(type: "float", nullable: false),
                    IrsaliyeMiktari = table.Column<double>(type: "float", nullable: false),
                    Oran = table.Column<double>(type: "float", nullable: false),
                    BirimFiyat = table.Column<double>(type: "float", nullable: false),
                    Tutar = table.Column<double>(type: "float", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DovizKuruRaporlama = table.Column<double>(type: "float", nullable: false),
                    BirimFiyatDoviz = table.Column<double>(type: "float", nullable: false),
                    TutarDoviz = table.Column<double>(type: "float", nullable: false),
                    DagitilanMaliyetTutari = table.Column<double>(type: "float", nullable: false),
                    DagitilanIndirimTutari = table.Column<double>(type: "float", nullable: false),
                    KdvOrani = table.Column<double>(type: "float", nullable: false),
                    KdvMatrahi = table.Column<double>(type: "float", nullable: false),
                    KdvMatrahiDoviz = table.Column<double>(type: "float", nullable: false),
                    KdvTutari = table.Column<double>(type: "float", nullable: false),
                    KdvTutariDoviz = table.Column<double>(type: "float", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    Guid = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    CikisIzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                    HareketOzelKodu = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: false),
                    HareketOzelKodu2 = table.Column<string>(type: "nvarchar(40)", maxLength: 40, nullable: false),
                    SatirAciklamasi = table.Column<string>(type: "nvarchar(251)", maxLength: 251, nullable: false),
                    SatisElemaniId = table.Column<int>(type: "int", nullable: true),
                    SatisElemaniKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Identity primary key; Kontrol and SeriLot rows of this family point at it.
                    table.PrimaryKey("PK_SatinAlmaIadeFisSatiri", x => x.Id);
                    // Optional modifier link to Kullanici with no cascade, matching the header
                    // tables, so a line keeps its own audit trail separate from its header.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Required creator link to Kullanici; every line insert must name an existing
                    // user Id, and that user cannot then be deleted.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Cascade delete from the header: deleting a SatinAlmaIadeFisi row removes its
                    // lines, and that delete in turn cascades to each line's Kontrol and SeriLot
                    // rows, so one header delete clears four tables.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisSatiri_SatinAlmaIadeFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "SatinAlmaIadeFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ERP stock records for a second-family header. It matches
            // SatinAlmaIadeFisiERPStokFisi except for the extra nullable IrsaliyeSatiriERPId, so
            // this side can point at a single ERP line as well as a whole document.
            migrationBuilder.CreateTable(
                name: "SatisIadeFisiERPStokFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SatisIadeFisiId = table.Column<int>(type: "int", nullable: false),
                    IrsaliyeERPId = table.Column<int>(type: "int", nullable: false),
                    FaturaERPId = table.Column<int>(type: "int", nullable: true),
                    IrsaliyeSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    IrsaliyeNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FaturaNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false)
                },
                constraints: table =>
                {
                    // Identity primary key with no other unique constraint, so repeated ERP ids
                    // for one header are allowed.
                    table.PrimaryKey("PK_SatisIadeFisiERPStokFisi", x => x.Id);
                    // Cascade delete from SatisIadeFisi; dropping a header takes these rows with
                    // it, and SatisIadeFisi must exist before this table is created.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisiERPStokFisi_SatisIadeFisi_SatisIadeFisiId",
                        column: x => x.SatisIadeFisiId,
                        principalTable: "SatisIadeFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Line table of the second family, column for column like SatinAlmaIadeFisSatiri
            // except that SiparisMiktari replaces IrsaliyeMiktari and GirisIzlemeNumarasi replaces
            // CikisIzlemeNumarasi. Kaynak* columns are nullable, so a line need not come from an
            // earlier document. The same smallint range for SiraNo and the same required but
            // unchecked UrunId, BirimSetiId and BirimId apply.
            migrationBuilder.CreateTable(
                name: "SatisIadeFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    KaynakIrsaliyeERPId = table.Column<int>(type: "int", nullable: true),
                    KaynakFaturaERPId = table.Column<int>(type: "int", nullable: true),
                    KaynakIrsaliyeSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    KaynakIrsaliyeNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    KaynakFaturaNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    KaynakFaturaTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KaynakBelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    IrsaliyeERPId = table.Column<int>(type: "int", nullable: true),
                    FaturaERPId = table.Column<int>(type: "int", nullable: true),
                    IrsaliyeSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    IrsaliyeNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FaturaNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FisAltSatiri = table.Column<bool>(type: "bit", nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    Tur = table.Column<short>(type: "smallint", nullable: false),
                    UrunId = table.Column<int>(type: "int", nullable: false),
                    Kod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    Aciklama2 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    Aciklama3 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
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
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    PlanlamaMiktari = table.Column<double>(type: "float", nullable: false),
                    SiparisMiktari = table.Column<double>(type: "float", nullable: false),
                    Oran = table.Column<double>(type: "float", nullable: false),
                    BirimFiyat = table.Column<double>(type: "float", nullable: false),
                    Tutar = table.Column<double>(type: "float", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DovizKuruRaporlama = table.Column<double>(type: "float", nullable: false),
                    BirimFiyatDoviz = table.Column<double>(type: "float", nullable: false),
                    TutarDoviz = table.Column<double>(type: "float", nullable: false),
                    DagitilanMaliyetTutari = table.Column<double>(type: "float", nullable: false),
                    DagitilanIndirimTutari = table.Column<double>(type: "float", nullable: false),
                    KdvOrani = table.Column<double>(type: "float", nullable: false),
                    KdvMatrahi = table.Column<double>(type: "float", nullable: false),
                    KdvMatrahiDoviz = table.Column<double>(type: "float", nullable: false),
                    KdvTutari = table.Column<double>(type: "float", nullable: false),
                    KdvTutariDoviz = table.Column<double>(type: "float", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    Guid = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GirisIzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                    HareketOzelKodu = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: false),
                    HareketOzelKodu2 = table.Column<string>(type: "nvarchar(40)", maxLength: 40, nullable: false),
                    SatirAciklamasi = table.Column<string>(type: "nvarchar(251)", maxLength: 251, nullable: false),
                    SatisElemaniId = table.Column<int>(type: "int", nullable: true),
                    SatisElemaniKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Identity primary key that SatisIadeFisSatiriKontrol and
                    // SatisIadeFisSatiriSeriLot reference.
                    table.PrimaryKey("PK_SatisIadeFisSatiri", x => x.Id);
                    // Optional modifier link to Kullanici, no cascade; null is allowed, a set
                    // value must exist in Kullanici.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Required creator link to Kullanici; a missing user makes the insert fail.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Cascade from SatisIadeFisi to its lines, which continues to their Kontrol
                    // and SeriLot rows, so deleting one header removes the full second-family tree
                    // under it.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisSatiri_SatisIadeFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "SatisIadeFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Stores Kontrol entries for a first-family line: a required KontrolNo of up to 100
            // characters and a required Tarih. Nothing makes KontrolNo unique, so the same number
            // can appear more than once for one line or across lines.
            migrationBuilder.CreateTable(
                name: "SatinAlmaIadeFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SatinAlmaIadeFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    KontrolNo = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Identity primary key; rows are otherwise found by line or by KontrolNo
                    // through the two indexes built below.
                    table.PrimaryKey("PK_SatinAlmaIadeFisSatiriKontrol", x => x.Id);
                    // Cascade delete from SatinAlmaIadeFisSatiri, which is also the last step of
                    // the header cascade chain for this table.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisSatiriKontrol_SatinAlmaIadeFisSatiri_SatinAlmaIadeFisSatiriId",
                        column: x => x.SatinAlmaIadeFisSatiriId,
                        principalTable: "SatinAlmaIadeFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Serial or lot rows for a first-family line. ERPStokYeriId is required but checked
            // against no table, while SELNOTIAStokYeriId is optional and checked against StokYeri.
            // Apart from ERPStokYeriKodu, SELNOTIAStokYeriId and CikisIzlemeNumarasi, every column
            // is required, including SonKullanmaTarihi, so each row needs a date even when no
            // expiry applies. Miktar is a float, so quantities are stored as approximate doubles.
            migrationBuilder.CreateTable(
                name: "SatinAlmaIadeFisSatiriSeriLot",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SatinAlmaIadeFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    ERPStokYeriId = table.Column<int>(type: "int", nullable: false),
                    ERPStokYeriKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    SELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: true),
                    SeriLotId = table.Column<int>(type: "int", nullable: false),
                    SeriLotTuru = table.Column<short>(type: "smallint", nullable: false),
                    SeriLotKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    GirisStokFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    GirisSeriLotHareketiId = table.Column<int>(type: "int", nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    CikisIzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                    SonKullanmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Identity primary key; the line and the composite stock lookup each have
                    // their own index below.
                    table.PrimaryKey("PK_SatinAlmaIadeFisSatiriSeriLot", x => x.Id);
                    // Cascade delete from the line, so a deleted line, or a deleted header through
                    // its lines, removes these serial or lot rows too.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisSatiriSeriLot_SatinAlmaIadeFisSatiri_SatinAlmaIadeFisSatiriId",
                        column: x => x.SatinAlmaIadeFisSatiriId,
                        principalTable: "SatinAlmaIadeFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Optional link to StokYeri with no cascade: rows with a null
                    // SELNOTIAStokYeriId pass unchecked, and a StokYeri row that is still
                    // referenced here cannot be deleted.
                    table.ForeignKey(
                        name: "FK_SatinAlmaIadeFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                        column: x => x.SELNOTIAStokYeriId,
                        principalTable: "StokYeri",
                        principalColumn: "Id");
                });

            // Kontrol entries for a second-family line, the same shape as
            // SatinAlmaIadeFisSatiriKontrol: required KontrolNo up to 100 characters and a
            // required Tarih, with no uniqueness on KontrolNo.
            migrationBuilder.CreateTable(
                name: "SatisIadeFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SatisIadeFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    KontrolNo = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Identity primary key for the Kontrol rows.
                    table.PrimaryKey("PK_SatisIadeFisSatiriKontrol", x => x.Id);
                    // Cascade delete from SatisIadeFisSatiri; these rows disappear with their line
                    // or with its header.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisSatiriKontrol_SatisIadeFisSatiri_SatisIadeFisSatiriId",
                        column: x => x.SatisIadeFisSatiriId,
                        principalTable: "SatisIadeFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Serial or lot rows for a second-family line, identical to
            // SatinAlmaIadeFisSatiriSeriLot except that GirisIzlemeNumarasi takes the place of
            // CikisIzlemeNumarasi. ERPStokYeriId stays unchecked, SELNOTIAStokYeriId is optional
            // and checked, and SonKullanmaTarihi is required.
            migrationBuilder.CreateTable(
                name: "SatisIadeFisSatiriSeriLot",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SatisIadeFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    ERPStokYeriId = table.Column<int>(type: "int", nullable: false),
                    ERPStokYeriKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    SELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: true),
                    SeriLotId = table.Column<int>(type: "int", nullable: false),
                    SeriLotTuru = table.Column<short>(type: "smallint", nullable: false),
                    SeriLotKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                    GirisStokFisSatiriId = table.Column<int>(type: "int", nullable: false),
                    GirisSeriLotHareketiId = table.Column<int>(type: "int", nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    GirisIzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                    SonKullanmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // Identity primary key for the serial or lot rows.
                    table.PrimaryKey("PK_SatisIadeFisSatiriSeriLot", x => x.Id);
                    // Cascade delete from the owning second-family line, completing the chain from
                    // SatisIadeFisi.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisSatiriSeriLot_SatisIadeFisSatiri_SatisIadeFisSatiriId",
                        column: x => x.SatisIadeFisSatiriId,
                        principalTable: "SatisIadeFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Optional StokYeri link with the default no-action rule; a referenced
                    // StokYeri row cannot be removed while these rows point at it.
                    table.ForeignKey(
                        name: "FK_SatisIadeFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                        column: x => x.SELNOTIAStokYeriId,
                        principalTable: "StokYeri",
                        principalColumn: "Id");
                });

            // SQL Server does not index foreign key columns on its own, so this and the following
            // single-column indexes are added for lookups by the key and for the checks run when a
            // Kullanici, Surucu, StokYeri or parent row is deleted. None of them is unique.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisi_DegistirenId",
                table: "SatinAlmaIadeFisi",
                column: "DegistirenId");

            // Index on the required creator column of the first header table, for lookups by
            // OlusturanId and for the delete check against Kullanici.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisi_OlusturanId",
                table: "SatinAlmaIadeFisi",
                column: "OlusturanId");

            // Index on SurucuId; rows with null SurucuId are still stored in it, grouped under
            // null.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisi_SurucuId",
                table: "SatinAlmaIadeFisi",
                column: "SurucuId");

            // Index on SatinAlmaIadeFisiId so that loading a header's ERP stock rows, and the
            // cascade when a header is deleted, can seek rather than scan.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisiERPStokFisi_SatinAlmaIadeFisiId",
                table: "SatinAlmaIadeFisiERPStokFisi",
                column: "SatinAlmaIadeFisiId");

            // Modifier index on the first-family line table, used when checking a Kullanici delete
            // against these lines.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisSatiri_DegistirenId",
                table: "SatinAlmaIadeFisSatiri",
                column: "DegistirenId");

            // FisId index; loading all lines of one header and the header-to-line cascade both
            // rely on finding lines by FisId.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisSatiri_FisId",
                table: "SatinAlmaIadeFisSatiri",
                column: "FisId");

            // Creator index on the first-family line table.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisSatiri_OlusturanId",
                table: "SatinAlmaIadeFisSatiri",
                column: "OlusturanId");

            // Non-unique index on KontrolNo, so a search by number finds every matching Kontrol
            // row, duplicates included, without a scan.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisSatiriKontrol_KontrolNo",
                table: "SatinAlmaIadeFisSatiriKontrol",
                column: "KontrolNo");

            // Index on the owning line id, used to load a line's Kontrol rows and by the cascade
            // from SatinAlmaIadeFisSatiri.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisSatiriKontrol_SatinAlmaIadeFisSatiriId",
                table: "SatinAlmaIadeFisSatiriKontrol",
                column: "SatinAlmaIadeFisSatiriId");

            // Index on the owning line id of the first-family serial or lot table, for the same
            // load and cascade purposes.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisSatiriSeriLot_SatinAlmaIadeFisSatiriId",
                table: "SatinAlmaIadeFisSatiriSeriLot",
                column: "SatinAlmaIadeFisSatiriId");

            // Composite key in the order SELNOTIAStokYeriId, MalzemeId, CikisIzlemeNumarasi. A
            // filter on SELNOTIAStokYeriId = 5 and MalzemeId = 12 can seek it, with or without the
            // third column; a filter on MalzemeId = 12 alone cannot seek, because the leading
            // column is not fixed. Changing the column order changes which queries it serves.
            migrationBuilder.CreateIndex(
                name: "IX_SatinAlmaIadeFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_CikisIzlemeNumarasi",
                table: "SatinAlmaIadeFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi" });

            // Modifier index on the second header table, parallel to
            // IX_SatinAlmaIadeFisi_DegistirenId.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisi_DegistirenId",
                table: "SatisIadeFisi",
                column: "DegistirenId");

            // Creator index on the second header table.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisi_OlusturanId",
                table: "SatisIadeFisi",
                column: "OlusturanId");

            // SurucuId index on the second header table, for lookups by driver and the Surucu
            // delete check.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisi_SurucuId",
                table: "SatisIadeFisi",
                column: "SurucuId");

            // Index on SatisIadeFisiId so a header's ERP stock rows are found and cascaded by
            // seek.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisiERPStokFisi_SatisIadeFisiId",
                table: "SatisIadeFisiERPStokFisi",
                column: "SatisIadeFisiId");

            // Modifier index on the second-family line table.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisSatiri_DegistirenId",
                table: "SatisIadeFisSatiri",
                column: "DegistirenId");

            // FisId index on the second-family line table, used to load a header's lines and by
            // the header delete cascade.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisSatiri_FisId",
                table: "SatisIadeFisSatiri",
                column: "FisId");

            // Creator index on the second-family line table.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisSatiri_OlusturanId",
                table: "SatisIadeFisSatiri",
                column: "OlusturanId");

            // Non-unique KontrolNo index on the second-family Kontrol table; equal numbers are
            // allowed and all are returned.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisSatiriKontrol_KontrolNo",
                table: "SatisIadeFisSatiriKontrol",
                column: "KontrolNo");

            // Owning-line index on the second-family Kontrol table, for loading and for the
            // cascade from its line.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisSatiriKontrol_SatisIadeFisSatiriId",
                table: "SatisIadeFisSatiriKontrol",
                column: "SatisIadeFisSatiriId");

            // Owning-line index on the second-family serial or lot table.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisSatiriSeriLot_SatisIadeFisSatiriId",
                table: "SatisIadeFisSatiriSeriLot",
                column: "SatisIadeFisSatiriId");

            // Composite index in the order SELNOTIAStokYeriId, MalzemeId, GirisIzlemeNumarasi;
            // like the first family's, it serves filters that fix the leading columns in that
            // order and not MalzemeId alone.
            migrationBuilder.CreateIndex(
                name: "IX_SatisIadeFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_GirisIzlemeNumarasi",
                table: "SatisIadeFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId", "GirisIzlemeNumarasi" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops tables children first: these ERP stock rows reference SatinAlmaIadeFisi,
            // and a table cannot be dropped while another table's foreign key still points at it.
            // Dropping a table also drops its own indexes and constraints, so no DropIndex or
            // DropForeignKey calls are needed.
            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisiERPStokFisi");

            // Leaf table of the first-family line branch; it must go before
            // SatinAlmaIadeFisSatiri.
            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisSatiriKontrol");

            // Also references SatinAlmaIadeFisSatiri, so it too is dropped ahead of the line
            // table; its foreign key to StokYeri goes with it and StokYeri itself is left in
            // place.
            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisSatiriSeriLot");

            // Second-family ERP stock rows, dropped before their header table SatisIadeFisi.
            migrationBuilder.DropTable(
                name: "SatisIadeFisiERPStokFisi");

            // Second-family Kontrol rows, removed before SatisIadeFisSatiri.
            migrationBuilder.DropTable(
                name: "SatisIadeFisSatiriKontrol");

            // Second-family serial or lot rows, removed before SatisIadeFisSatiri; StokYeri is
            // untouched.
            migrationBuilder.DropTable(
                name: "SatisIadeFisSatiriSeriLot");

            // With its Kontrol and SeriLot children gone, the first-family line table can now be
            // dropped, which frees SatinAlmaIadeFisi.
            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisSatiri");

            // Second-family line table, dropped once its children are gone and before
            // SatisIadeFisi.
            migrationBuilder.DropTable(
                name: "SatisIadeFisSatiri");

            // First header table goes after every table that referenced it; Kullanici and Surucu,
            // which it points to, are left in place.
            migrationBuilder.DropTable(
                name: "SatinAlmaIadeFisi");

            // Last drop: with all dependants removed, SatisIadeFisi can go, leaving the database
            // as it was before Up ran.
            migrationBuilder.DropTable(
                name: "SatisIadeFisi");
        }
    }
}
