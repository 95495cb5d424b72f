/*
 * Creates the SQL Server schema for Kullanici, SistemParametre, Surucu, and the DepoTransferFisi,
 * MalKabulFisi and MalCikisFisi tables with their satır tables, per-satır SeriLot rows and
 * ERPSiparis links; Down removes it. Up creates each table only after the tables its foreign keys
 * point at, then adds one non-unique index per foreign key column. Down drops all sixteen tables
 * in reverse dependency order, so no table goes while a constraint still refers to it. Deletes
 * cascade from Kullanici to KullaniciDuzen and KullaniciParametre, and from each fiş through its
 * satır and SeriLot rows. A Kullanici still referenced by a fiş or satır, or a Surucu referenced
 * by a MalCikisFisi, cannot be deleted.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class InitialMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Kullanici is created first because eight later tables hold foreign keys to its Id,
            // and a foreign key cannot be added before its principal table exists. Id is an
            // identity column seeded at 1 with step 1, so the first inserted row gets Id 1 and the
            // next gets 2. An insert that supplies its own Id is refused unless IDENTITY_INSERT is
            // switched on. DonemNo and FirmaNo may be null here, while every fiş table requires
            // both.
            migrationBuilder.CreateTable(
                name: "Kullanici",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Aktif = table.Column<bool>(type: "bit", nullable: false),
                    DonemNo = table.Column<short>(type: "smallint", nullable: true),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: true),
                    KullaniciAdi = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    Parola = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Rol = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    // The primary key on Id already serves lookups by Id, so the index section
                    // below creates no separate index on this column.
                    table.PrimaryKey("PK_Kullanici", x => x.Id);
                });

            // SistemParametre has no identity column and no foreign keys in either direction, so
            // its place in the creation order does not matter. Deger is nvarchar(max) and
            // required, which rejects null but accepts an empty string.
            migrationBuilder.CreateTable(
                name: "SistemParametre",
                columns: table => new
                {
                    Parametre = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    // Keying on the Parametre text lets each name appear at most once. A second
                    // insert with an existing Parametre fails with a key violation instead of
                    // adding a row, so changing a value means updating the row that is already
                    // there.
                    table.PrimaryKey("PK_SistemParametre", x => x.Parametre);
                });

            // Surucu has to exist before MalCikisFisi, whose SurucuId points at it. The lengths
            // here are Plaka, SurucuAd and SurucuSoyad 31, DorseNo 51 and SurucuTCNo 16. They
            // equal the lengths of the same-named MalCikisFisi columns, so a Surucu row's values
            // fit there without truncation, and lengthening one side alone breaks that match.
            migrationBuilder.CreateTable(
                name: "Surucu",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DorseNo = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    Plaka = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuAd = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuSoyad = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuTCNo = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: false)
                },
                constraints: table =>
                {
                    // Surucu rows are addressed only by this identity Id. Nothing makes Plaka or
                    // SurucuTCNo unique, so two rows with identical values are both accepted.
                    table.PrimaryKey("PK_Surucu", x => x.Id);
                });

            // DepoTransferFisi is created after Kullanici because OlusturanId and DegistirenId
            // point at it. Each row carries two ambar and isyeri pairs, Cikis and Giris, each with
            // a smallint number and a name. Unlike the other two fiş tables, Aciklama here is
            // nvarchar(max) and nullable, so shared code must accept a null Aciklama for this
            // table. DegistirenId and DegistirmeTarihi are both nullable, while OlusturanId and
            // OlusturmaTarihi are required.
            migrationBuilder.CreateTable(
                name: "DepoTransferFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    BelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    CikisAmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    CikisAmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    CikisIsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    CikisIsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    CikisOnayi = table.Column<bool>(type: "bit", nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    Durum = table.Column<short>(type: "smallint", nullable: false),
                    ERPStokFisiIslendi = table.Column<bool>(type: "bit", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    GirisAmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GirisAmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    GirisIsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    GirisIsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    GirisOnayi = table.Column<bool>(type: "bit", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    OnayYapilsin = table.Column<bool>(type: "bit", nullable: false),
                    StokFisiERPId = table.Column<int>(type: "int", nullable: true),
                    TeslimAlan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    TeslimEden = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false)
                },
                constraints: table =>
                {
                    // This identity Id is the value DepoTransferFisSatiri.FisId refers to.
                    table.PrimaryKey("PK_DepoTransferFisi", x => x.Id);
                    // No onDelete is given, which in EF Core means no action. Deleting a Kullanici
                    // still named in DegistirenId fails rather than clearing or removing this row.
                    // A null DegistirenId is not checked, so rows that were never changed need no
                    // matching Kullanici.
                    table.ForeignKey(
                        name: "FK_DepoTransferFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // OlusturanId is required, so every insert must name an existing Kullanici.
                    // Identity Ids start at 1, so an OlusturanId of 0 never matches and such an
                    // insert is rejected.
                    table.ForeignKey(
                        name: "FK_DepoTransferFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // KullaniciDuzen rows get their own identity Id, so one Kullanici can own any number
            // of them. That includes several rows with the same Tur, because no unique constraint
            // covers KullaniciId and Tur together.
            migrationBuilder.CreateTable(
                name: "KullaniciDuzen",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    KullaniciId = table.Column<int>(type: "int", nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Tur = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KullaniciDuzen", x => x.Id);
                    // With cascade, deleting a Kullanici deletes its KullaniciDuzen rows in the
                    // same statement, so they never need removing first. If that Kullanici is
                    // still referenced from a fiş or satır table, the no-action constraints there
                    // make the whole delete fail and these rows stay.
                    table.ForeignKey(
                        name: "FK_KullaniciDuzen_Kullanici_KullaniciId",
                        column: x => x.KullaniciId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // KullaniciParametre has no surrogate Id. A row is identified by the Kullanici it
            // belongs to together with the parameter name.
            migrationBuilder.CreateTable(
                name: "KullaniciParametre",
                columns: table => new
                {
                    KullaniciId = table.Column<int>(type: "int", nullable: false),
                    Parametre = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Deger = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key puts KullaniciId first. Rows (5, 'A') and (5, 'B') can
                    // coexist, and so can (6, 'A'), but a second (5, 'A') is rejected. Because
                    // KullaniciId leads the key, its index already serves lookups by KullaniciId,
                    // which is why no separate KullaniciParametre index is created below.
                    table.PrimaryKey("PK_KullaniciParametre", x => new { x.KullaniciId, x.Parametre });
                    // As with KullaniciDuzen, removing a Kullanici removes all of its
                    // KullaniciParametre rows through this cascade.
                    table.ForeignKey(
                        name: "FK_KullaniciParametre_Kullanici_KullaniciId",
                        column: x => x.KullaniciId,
                        principalTable: "Kullanici",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MalKabulFisi is created after Kullanici because of its two Kullanici references.
            // Amount columns such as BrutTutar, NetTutar and ToplamKdv, and their Doviz
            // counterparts, are SQL Server float, which maps to C# double. IrsaliyeERPId is
            // nullable, while ERPFisiIslendi is a required bit. Aciklama here is nvarchar(51) and
            // required, unlike the one in DepoTransferFisi.
            migrationBuilder.CreateTable(
                name: "MalKabulFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    BelgeNo = table.Column<string>(type: "nvarchar(33)", maxLength: 33, nullable: false),
                    BrutTutar = table.Column<double>(type: "float", nullable: false),
                    BrutTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    CariId = table.Column<int>(type: "int", nullable: false),
                    CariKod = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    CariUnvan = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DonemNo = table.Column<short>(type: "smallint", nullable: false),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruGenel = table.Column<short>(type: "smallint", nullable: false),
                    DovizTuruSatirlar = table.Column<short>(type: "smallint", nullable: false),
                    Durum = table.Column<short>(type: "smallint", nullable: false),
                    ERPFisiIslendi = table.Column<bool>(type: "bit", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IrsaliyeERPId = table.Column<int>(type: "int", nullable: true),
                    IsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    IsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    KdvDahil = table.Column<bool>(type: "bit", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ToplamEkIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirim = table.Column<double>(type: "float", nullable: false),
                    ToplamIndirimDoviz = table.Column<double>(type: "float", nullable: false),
                    ToplamKdv = table.Column<double>(type: "float", nullable: false),
                    ToplamKdvDoviz = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    // MalKabulFisSatiri.FisId and MalKabulFisiERPSiparis.MalKabulFisiId both refer
                    // to this key.
                    table.PrimaryKey("PK_MalKabulFisi", x => x.Id);
                    // DegistirenId uses no action. A Kullanici named here cannot be deleted until
                    // this reference is cleared or the MalKabulFisi row is removed.
                    table.ForeignKey(
                        name: "FK_MalKabulFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // This makes a second constraint from MalKabulFisi to Kullanici. Deleting a
                    // Kullanici checks both columns, and a match in either one blocks the delete.
                    table.ForeignKey(
                        name: "FK_MalKabulFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // MalCikisFisi has three foreign keys, so Kullanici and Surucu must both exist first.
            // Its own Plaka, DorseNo, SurucuAd, SurucuSoyad and SurucuTCNo columns are required
            // even though SurucuId is nullable, so a row with no Surucu still needs non-null text
            // there; an empty string passes. TasiyiciId is a nullable int with no foreign key, so
            // the database never checks it against any table.
            migrationBuilder.CreateTable(
                name: "MalCikisFisi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    SurucuId = table.Column<int>(type: "int", nullable: true),
                    Aciklama = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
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
                    ERPFisiIslendi = table.Column<bool>(type: "bit", nullable: false),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    FisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                    FisTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IrsaliyeERPId = table.Column<int>(type: "int", nullable: true),
                    IsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                    IsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    KdvDahil = table.Column<bool>(type: "bit", nullable: false),
                    MusteriSiparisNo = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Plaka = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SevkiyatKodu = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    SurucuAd = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuSoyad = table.Column<string>(type: "nvarchar(31)", maxLength: 31, nullable: false),
                    SurucuTCNo = table.Column<string>(type: "nvarchar(16)", maxLength: 16, nullable: false),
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
                    // MalCikisFisSatiri.FisId and MalCikisFisiERPSiparis.MalCikisFisiId refer to
                    // this key.
                    table.PrimaryKey("PK_MalCikisFisi", x => x.Id);
                    // As in the other fiş tables, DegistirenId uses no action, and a null value
                    // places no requirement on Kullanici.
                    table.ForeignKey(
                        name: "FK_MalCikisFisi_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // OlusturanId is required and uses no action, so the creating Kullanici must
                    // exist at insert and cannot be deleted afterwards while this row stays.
                    table.ForeignKey(
                        name: "FK_MalCikisFisi_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // SurucuId also uses no action. Deleting a Surucu that any MalCikisFisi still
                    // points at fails, while rows with a null SurucuId place no restriction on
                    // Surucu at all.
                    table.ForeignKey(
                        name: "FK_MalCikisFisi_Surucu_SurucuId",
                        column: x => x.SurucuId,
                        principalTable: "Surucu",
                        principalColumn: "Id");
                });

            // DepoTransferFisSatiri comes after DepoTransferFisi and Kullanici, which its foreign
            // keys reference. SiraNo is a smallint, so it holds values from -32768 to 32767 only.
            // Miktar, Carpan1 and Carpan2 are float (C# double). VaryantId is nullable while
            // VaryantKodu is required, so a row without a VaryantId still needs non-null text in
            // VaryantKodu.
            migrationBuilder.CreateTable(
                name: "DepoTransferFisSatiri",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DegistirenId = table.Column<int>(type: "int", nullable: true),
                    FisId = table.Column<int>(type: "int", nullable: false),
                    OlusturanId = table.Column<int>(type: "int", nullable: false),
                    Birim = table.Column<string>(type: "nvarchar(11)", maxLength: 11, nullable: false),
                    BirimId = table.Column<int>(type: "int", nullable: false),
                    BirimSetiId = table.Column<int>(type: "int", nullable: false),
                    Carpan1 = table.Column<double>(type: "float", nullable: false),
                    Carpan2 = table.Column<double>(type: "float", nullable: false),
                    CikisAmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    CikisAmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FisAltSatiri = table.Column<bool>(type: "bit", nullable: false),
                    GirisAmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    GirisAmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    Izleme = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    MalzemeAciklamasi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    MalzemeAciklamasi2 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    MalzemeAciklamasi3 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                    MalzemeId = table.Column<int>(type: "int", nullable: false),
                    MalzemeKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    SatirAciklamasi = table.Column<string>(type: "nvarchar(251)", maxLength: 251, nullable: false),
                    SiraNo = table.Column<short>(type: "smallint", nullable: false),
                    StokFisSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    StokYeriTakibi = table.Column<bool>(type: "bit", nullable: false),
                    VaryantId = table.Column<int>(type: "int", nullable: true),
                    VaryantKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    Varyantli = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // DepoTransferiFisSatiriSeriLot.DepoTransferFisSatiriId refers to this
                    // identity Id.
                    table.PrimaryKey("PK_DepoTransferFisSatiri", x => x.Id);
                    // Cascade from the fiş means deleting a DepoTransferFisi deletes its satır
                    // rows. Their own cascade then deletes each satır's
                    // DepoTransferiFisSatiriSeriLot rows, so one delete of a fiş clears three
                    // levels of rows.
                    table.ForeignKey(
                        name: "FK_DepoTransferFisSatiri_DepoTransferFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "DepoTransferFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // DegistirenId on a satır uses no action like the fiş tables. A Kullanici
                    // named in any satır's DegistirenId cannot be deleted until that satır changes
                    // or is removed, for instance by deleting its fiş.
                    table.ForeignKey(
                        name: "FK_DepoTransferFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // Every satır must name an existing Kullanici in OlusturanId at insert.
                    // Nothing in the schema ties this value to the OlusturanId of the satır's fiş,
                    // so the two may differ.
                    table.ForeignKey(
                        name: "FK_DepoTransferFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                });

            // MalKabulFisiERPSiparis is created after MalKabulFisi. It has its own identity Id and
            // no unique constraint on MalKabulFisiId with SiparisERPId, so the same SiparisERPId
            // can be linked to one fiş more than once. One fiş can also have any number of these
            // rows.
            migrationBuilder.CreateTable(
                name: "MalKabulFisiERPSiparis",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalKabulFisiId = table.Column<int>(type: "int", nullable: false),
                    SiparisERPId = table.Column<int>(type: "int", nullable: false),
                    SiparisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MalKabulFisiERPSiparis", x => x.Id);
                    // With cascade, these link rows disappear together with their MalKabulFisi and
                    // never block its delete.
                    table.ForeignKey(
                        name: "FK_MalKabulFisiERPSiparis_MalKabulFisi_MalKabulFisiId",
                        column: x => x.MalKabulFisiId,
                        principalTable: "MalKabulFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MalKabulFisSatiri comes after MalKabulFisi and Kullanici. Each line keeps pricing in
            // two parallel float sets, plain and Doviz, such as BirimFiyat and BirimFiyatDoviz,
            // Tutar and TutarDoviz, and KdvTutari and KdvTutariDoviz. SiparisERPId,
            // SiparisSatiriERPId and IrsaliyeSatiriERPId are nullable, whereas DovizKuruTarihi is
            // required. UrunId and VaryantId have no foreign key, so the database does not check
            // them.
            migrationBuilder.CreateTable(
                name: "MalKabulFisSatiri",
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
                    Carpan1 = table.Column<double>(type: "float", nullable: false),
                    Carpan2 = table.Column<double>(type: "float", nullable: false),
                    DagitilanIndirimTutari = table.Column<double>(type: "float", nullable: false),
                    DagitilanMaliyetTutari = table.Column<double>(type: "float", nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    FisAltSatiri = table.Column<bool>(type: "bit", nullable: false),
                    IrsaliyeSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    Izleme = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    KdvMatrahi = table.Column<double>(type: "float", nullable: false),
                    KdvMatrahiDoviz = table.Column<double>(type: "float", nullable: false),
                    KdvOrani = table.Column<double>(type: "float", nullable: false),
                    KdvTutari = table.Column<double>(type: "float", nullable: false),
                    KdvTutariDoviz = table.Column<double>(type: "float", nullable: false),
                    Kod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    MiktarKontrol = table.Column<double>(type: "float", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Oran = table.Column<double>(type: "float", nullable: false),
                    SatirAciklamasi = table.Column<string>(type: "nvarchar(251)", maxLength: 251, nullable: false),
                    SiparisERPId = table.Column<int>(type: "int", nullable: true),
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
                    // MalKabulFisSatiriSeriLot.MalKabulFisSatiriId refers to this identity Id.
                    table.PrimaryKey("PK_MalKabulFisSatiri", x => x.Id);
                    // DegistirenId uses no action and is checked only when it is not null.
                    table.ForeignKey(
                        name: "FK_MalKabulFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // OlusturanId is required and uses no action, like the same column on the fiş.
                    table.ForeignKey(
                        name: "FK_MalKabulFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // The cascade runs from MalKabulFisi. Take a fiş with 3 satır rows, each
                    // holding 2 SeriLot rows: deleting it removes 1 + 3 + 6 = 10 rows, plus its
                    // MalKabulFisiERPSiparis rows.
                    table.ForeignKey(
                        name: "FK_MalKabulFisSatiri_MalKabulFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "MalKabulFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MalCikisFisiERPSiparis mirrors MalKabulFisiERPSiparis, with MalCikisFisiId as the
            // parent. It likewise has no uniqueness beyond its own Id, so repeated SiparisERPId
            // values for one fiş are accepted.
            migrationBuilder.CreateTable(
                name: "MalCikisFisiERPSiparis",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalCikisFisiId = table.Column<int>(type: "int", nullable: false),
                    SiparisERPId = table.Column<int>(type: "int", nullable: false),
                    SiparisNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MalCikisFisiERPSiparis", x => x.Id);
                    // Deleting a MalCikisFisi removes its link rows through this cascade.
                    table.ForeignKey(
                        name: "FK_MalCikisFisiERPSiparis_MalCikisFisi_MalCikisFisiId",
                        column: x => x.MalCikisFisiId,
                        principalTable: "MalCikisFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MalCikisFisSatiri has the same columns, types and lengths as MalKabulFisSatiri and
            // depends on MalCikisFisi and Kullanici. Tur and Izleme are required smallints. UrunId
            // is a required int with no foreign key, so any value, including one matching no row
            // anywhere, is accepted.
            migrationBuilder.CreateTable(
                name: "MalCikisFisSatiri",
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
                    Carpan1 = table.Column<double>(type: "float", nullable: false),
                    Carpan2 = table.Column<double>(type: "float", nullable: false),
                    DagitilanIndirimTutari = table.Column<double>(type: "float", nullable: false),
                    DagitilanMaliyetTutari = table.Column<double>(type: "float", nullable: false),
                    DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DovizKuru = table.Column<double>(type: "float", nullable: false),
                    DovizKuruTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DovizTuru = table.Column<short>(type: "smallint", nullable: false),
                    FisAltSatiri = table.Column<bool>(type: "bit", nullable: false),
                    IrsaliyeSatiriERPId = table.Column<int>(type: "int", nullable: true),
                    Izleme = table.Column<short>(type: "smallint", nullable: false),
                    KayitStatusu = table.Column<int>(type: "int", nullable: false),
                    KdvMatrahi = table.Column<double>(type: "float", nullable: false),
                    KdvMatrahiDoviz = table.Column<double>(type: "float", nullable: false),
                    KdvOrani = table.Column<double>(type: "float", nullable: false),
                    KdvTutari = table.Column<double>(type: "float", nullable: false),
                    KdvTutariDoviz = table.Column<double>(type: "float", nullable: false),
                    Kod = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                    Miktar = table.Column<double>(type: "float", nullable: false),
                    MiktarKontrol = table.Column<double>(type: "float", nullable: false),
                    NetTutar = table.Column<double>(type: "float", nullable: false),
                    NetTutarDoviz = table.Column<double>(type: "float", nullable: false),
                    OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Oran = table.Column<double>(type: "float", nullable: false),
                    SatirAciklamasi = table.Column<string>(type: "nvarchar(251)", maxLength: 251, nullable: false),
                    SiparisERPId = table.Column<int>(type: "int", nullable: true),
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
                    // MalCikisFisSatiriSeriLot.MalCikisFisSatiriId refers to this identity Id.
                    table.PrimaryKey("PK_MalCikisFisSatiri", x => x.Id);
                    // DegistirenId uses no action, so an editing Kullanici stays undeletable while
                    // any satır names it.
                    table.ForeignKey(
                        name: "FK_MalCikisFisSatiri_Kullanici_DegistirenId",
                        column: x => x.DegistirenId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // OlusturanId must match an existing Kullanici when the satır is inserted.
                    table.ForeignKey(
                        name: "FK_MalCikisFisSatiri_Kullanici_OlusturanId",
                        column: x => x.OlusturanId,
                        principalTable: "Kullanici",
                        principalColumn: "Id");
                    // This cascade chains with the one from MalCikisFisSatiriSeriLot. Deleting a
                    // MalCikisFisi removes its satır rows and then their SeriLot rows.
                    table.ForeignKey(
                        name: "FK_MalCikisFisSatiri_MalCikisFisi_FisId",
                        column: x => x.FisId,
                        principalTable: "MalCikisFisi",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // DepoTransferiFisSatiriSeriLot is created after DepoTransferFisSatiri, and its only
            // foreign key points there. MalzemeId, BirimId, SeriLotId, StokYeriId,
            // GirisStokFisSatiriId and GirisSeriLotHareketiId are plain ints that no constraint
            // checks. SonKullanmaTarihi is a required datetime2, so every row must carry a date
            // value.
            migrationBuilder.CreateTable(
                name: "DepoTransferiFisSatiriSeriLot",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DepoTransferFisSatiriId = table.Column<int>(type: "int", nullable: false),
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
                    // Rows are addressed only by this identity Id, and nothing stops two rows from
                    // having the same SeriLotId under one satır.
                    table.PrimaryKey("PK_DepoTransferiFisSatiriSeriLot", x => x.Id);
                    // The cascade from the satır means these rows never block deleting a
                    // DepoTransferFisSatiri; they go with it.
                    table.ForeignKey(
                        name: "FK_DepoTransferiFisSatiriSeriLot_DepoTransferFisSatiri_DepoTransferFisSatiriId",
                        column: x => x.DepoTransferFisSatiriId,
                        principalTable: "DepoTransferFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MalKabulFisSatiriSeriLot has the same columns as the DepoTransfer version apart from
            // the name of its parent key. It is created only after MalKabulFisSatiri exists.
            migrationBuilder.CreateTable(
                name: "MalKabulFisSatiriSeriLot",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalKabulFisSatiriId = table.Column<int>(type: "int", nullable: false),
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
                    table.PrimaryKey("PK_MalKabulFisSatiriSeriLot", x => x.Id);
                    // Deleting a MalKabulFisSatiri, directly or through its fiş's cascade, deletes
                    // these rows too.
                    table.ForeignKey(
                        name: "FK_MalKabulFisSatiriSeriLot_MalKabulFisSatiri_MalKabulFisSatiriId",
                        column: x => x.MalKabulFisSatiriId,
                        principalTable: "MalKabulFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MalCikisFisSatiriSeriLot repeats the same column set, with MalCikisFisSatiriId as
            // the parent key.
            migrationBuilder.CreateTable(
                name: "MalCikisFisSatiriSeriLot",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalCikisFisSatiriId = table.Column<int>(type: "int", nullable: false),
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
                    table.PrimaryKey("PK_MalCikisFisSatiriSeriLot", x => x.Id);
                    // The cascade from MalCikisFisSatiri removes these rows together with their
                    // satır.
                    table.ForeignKey(
                        name: "FK_MalCikisFisSatiriSeriLot_MalCikisFisSatiri_MalCikisFisSatiriId",
                        column: x => x.MalCikisFisSatiriId,
                        principalTable: "MalCikisFisSatiri",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign key columns by itself, so from here on each
            // foreign key column gets an explicit non-unique index. This one lets the no-action
            // check on deleting a Kullanici seek DepoTransferFisi by DegistirenId instead of
            // scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisi_DegistirenId",
                table: "DepoTransferFisi",
                column: "DegistirenId");

            // This index is non-unique because one Kullanici can create many DepoTransferFisi
            // rows.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisi_OlusturanId",
                table: "DepoTransferFisi",
                column: "OlusturanId");

            // It serves the Kullanici delete check for DegistirenId on the satır table.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisSatiri_DegistirenId",
                table: "DepoTransferFisSatiri",
                column: "DegistirenId");

            // FisId serves loading a fiş's satır rows and lets the cascade from DepoTransferFisi
            // find the rows it must delete.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisSatiri_FisId",
                table: "DepoTransferFisSatiri",
                column: "FisId");

            // It backs the OlusturanId constraint on DepoTransferFisSatiri when a Kullanici is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisSatiri_OlusturanId",
                table: "DepoTransferFisSatiri",
                column: "OlusturanId");

            // Each SeriLot row of one satır shares this value, so the index is non-unique and also
            // speeds the cascade from DepoTransferFisSatiri.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_DepoTransferFisSatiriId",
                table: "DepoTransferiFisSatiriSeriLot",
                column: "DepoTransferFisSatiriId");

            // The cascade from Kullanici uses this index to find the KullaniciDuzen rows to
            // remove.
            migrationBuilder.CreateIndex(
                name: "IX_KullaniciDuzen_KullaniciId",
                table: "KullaniciDuzen",
                column: "KullaniciId");

            // It covers the DegistirenId constraint of MalCikisFisi, where many rows may be null.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisi_DegistirenId",
                table: "MalCikisFisi",
                column: "DegistirenId");

            // It covers the required OlusturanId on MalCikisFisi.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisi_OlusturanId",
                table: "MalCikisFisi",
                column: "OlusturanId");

            // SurucuId is nullable, and null entries are indexed as well. Deleting a Surucu uses
            // this index to look for MalCikisFisi rows that still point at it.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisi_SurucuId",
                table: "MalCikisFisi",
                column: "SurucuId");

            // The index finds the ERPSiparis links of one MalCikisFisi and serves its cascade.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisiERPSiparis_MalCikisFisiId",
                table: "MalCikisFisiERPSiparis",
                column: "MalCikisFisiId");

            // DegistirenId on MalCikisFisSatiri is indexed for the Kullanici delete check.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiri_DegistirenId",
                table: "MalCikisFisSatiri",
                column: "DegistirenId");

            // FisId groups the satır rows of a MalCikisFisi and speeds the cascade from it.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiri_FisId",
                table: "MalCikisFisSatiri",
                column: "FisId");

            // OlusturanId on MalCikisFisSatiri is indexed like the same column on the other satır
            // tables.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiri_OlusturanId",
                table: "MalCikisFisSatiri",
                column: "OlusturanId");

            // It serves the cascade from MalCikisFisSatiri to its SeriLot rows.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriSeriLot_MalCikisFisSatiriId",
                table: "MalCikisFisSatiriSeriLot",
                column: "MalCikisFisSatiriId");

            // It is the DegistirenId index for MalKabulFisi.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisi_DegistirenId",
                table: "MalKabulFisi",
                column: "DegistirenId");

            // It is the OlusturanId index for MalKabulFisi.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisi_OlusturanId",
                table: "MalKabulFisi",
                column: "OlusturanId");

            // The index finds the ERPSiparis links of one MalKabulFisi.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisiERPSiparis_MalKabulFisiId",
                table: "MalKabulFisiERPSiparis",
                column: "MalKabulFisiId");

            // It indexes DegistirenId on MalKabulFisSatiri.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiri_DegistirenId",
                table: "MalKabulFisSatiri",
                column: "DegistirenId");

            // FisId groups the satır rows of a MalKabulFisi and speeds the cascade from it.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiri_FisId",
                table: "MalKabulFisSatiri",
                column: "FisId");

            // It indexes OlusturanId on MalKabulFisSatiri.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiri_OlusturanId",
                table: "MalKabulFisSatiri",
                column: "OlusturanId");

            // This is the last index. It serves the cascade from MalKabulFisSatiri to
            // MalKabulFisSatiriSeriLot.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiriSeriLot_MalKabulFisSatiriId",
                table: "MalKabulFisSatiriSeriLot",
                column: "MalKabulFisSatiriId");
        }

        /// <summary>
        /// Down drops the tables in reverse dependency order, children first. Dropping a table also
        /// removes its primary key, its own foreign keys and its indexes, so no DropIndex or
        /// DropForeignKey calls are needed. Every row in these tables is lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The first eight tables dropped are referenced by no other table, so they can go in
            // any order among themselves.
            migrationBuilder.DropTable(
                name: "DepoTransferiFisSatiriSeriLot");

            // KullaniciDuzen goes before Kullanici, whose Id its foreign key references.
            migrationBuilder.DropTable(
                name: "KullaniciDuzen");

            // KullaniciParametre must also be gone before Kullanici can be dropped.
            migrationBuilder.DropTable(
                name: "KullaniciParametre");

            // This link table references MalCikisFisi, so it has to be dropped before that table.
            migrationBuilder.DropTable(
                name: "MalCikisFisiERPSiparis");

            // These SeriLot rows reference MalCikisFisSatiri and are dropped before it.
            migrationBuilder.DropTable(
                name: "MalCikisFisSatiriSeriLot");

            // The link table must be dropped before MalKabulFisi.
            migrationBuilder.DropTable(
                name: "MalKabulFisiERPSiparis");

            // These SeriLot rows are dropped before MalKabulFisSatiri, which they reference.
            migrationBuilder.DropTable(
                name: "MalKabulFisSatiriSeriLot");

            // SistemParametre has no relations, so its position here does not matter.
            migrationBuilder.DropTable(
                name: "SistemParametre");

            // DepoTransferFisSatiri can go only now, after DepoTransferiFisSatiriSeriLot, which
            // referenced it, has been dropped.
            migrationBuilder.DropTable(
                name: "DepoTransferFisSatiri");

            // MalCikisFisSatiri goes after its SeriLot table and before MalCikisFisi.
            migrationBuilder.DropTable(
                name: "MalCikisFisSatiri");

            // MalKabulFisSatiri goes after its SeriLot table and before MalKabulFisi.
            migrationBuilder.DropTable(
                name: "MalKabulFisSatiri");

            // The fiş tables follow once their satır and ERPSiparis tables are gone.
            migrationBuilder.DropTable(
                name: "DepoTransferFisi");

            // MalCikisFisi must be dropped before Surucu because its SurucuId constraint
            // references Surucu.
            migrationBuilder.DropTable(
                name: "MalCikisFisi");

            // MalKabulFisi is dropped before Kullanici for its two user references.
            migrationBuilder.DropTable(
                name: "MalKabulFisi");

            // Surucu goes only after MalCikisFisi, its one referencing table, has been dropped.
            migrationBuilder.DropTable(
                name: "Surucu");

            // Kullanici is dropped last because the fiş, satır, KullaniciDuzen and
            // KullaniciParametre tables all reference it. SQL Server refuses to drop a table that
            // a foreign key still references.
            migrationBuilder.DropTable(
                name: "Kullanici");
        }
    }
}
