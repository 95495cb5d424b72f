/*
 * Adds three child tables, DepoTransferFisSatiriKontrol, MalCikisFisSatiriKontrol and
 * MalKabulFisSatiriKontrol. Each row of them holds a KontrolNo and a Tarih for one row of
 * DepoTransferFisSatiri, MalCikisFisSatiri or MalKabulFisSatiri. Up creates the tables with their
 * keys and cascading foreign keys, then indexes each foreign key column. Down drops the same three
 * tables and leaves their parent tables as they are. BuildTargetModel gives EF Core's migrations
 * tooling the complete model of SELNOTIADbContext as it stands after Up, including every entity Up
 * does not touch.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <summary>
    /// EF Core orders a context's migrations by this id, compared as a string. It marks a migration
    /// as applied by finding the same id in the history table. If the id of a migration that has
    /// already run is changed, EF treats it as pending and tries to create the three tables again,
    /// which fails because they already exist.
    /// </summary>
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20240927074446_AkilliBarkodTekrarKontrolAlaniEklendi")]
    public class AkilliBarkodTekrarKontrolAlaniEklendi: Migration
    {
        /// <summary>
        /// Runs in two phases: it creates each table with its primary and foreign key, then adds
        /// one non-unique index per foreign key column. The indexes come last because each
        /// CreateIndex names a table that must already exist when its SQL runs. The parent tables
        /// DepoTransferFisSatiri, MalCikisFisSatiri and MalKabulFisSatiri must exist beforehand,
        /// since each foreign key points at their Id column.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an int identity column seeded at 1 and stepping by 1, so the first row gets 1
            // and the next gets 2; numbers used by rolled-back inserts are not handed out again.
            // DepoTransferFisSatiriId, KontrolNo and Tarih are all NOT NULL. On SQL Server
            // KontrolNo becomes nvarchar(100) and Tarih becomes datetime2, the same types
            // BuildTargetModel declares for this entity.
            migrationBuilder.CreateTable(
                name: "DepoTransferFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DepoTransferFisSatiriId = table.Column<int>(nullable: false),
                    KontrolNo = table.Column<string>(maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // On SQL Server, a primary key declared without further options becomes the
                    // table's clustered index. Rows are therefore stored in Id order, which grows
                    // with every insert.
                    table.PrimaryKey("PK_DepoTransferFisSatiriKontrol", x => x.Id);
                    // The positional arguments are, in order: constraint name, dependent column,
                    // principal table, principal column, no principal schema, ON UPDATE NO ACTION
                    // and ON DELETE CASCADE. Deleting a DepoTransferFisSatiri row removes all of
                    // its control rows in the same statement. Inserting a control row whose
                    // DepoTransferFisSatiriId matches no line fails.
                    table.ForeignKey("FK_DepoTransferFisSatiriKontrol_DepoTransferFisSatiri_DepoTransferFisSatiriId", x => x.DepoTransferFisSatiriId, "DepoTransferFisSatiri", "Id", null, ReferentialAction.NoAction, ReferentialAction.Cascade);
                });

            // This table has the same shape as the one above but is keyed to MalCikisFisSatiri: an
            // identity Id, a NOT NULL MalCikisFisSatiriId, a KontrolNo capped at 100 characters
            // and a non-null Tarih. SQL Server rejects a KontrolNo longer than 100 characters on
            // insert or update instead of storing it.
            migrationBuilder.CreateTable(
                name: "MalCikisFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalCikisFisSatiriId = table.Column<int>(nullable: false),
                    KontrolNo = table.Column<string>(maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only column that tells two control rows of the same line apart.
                    // Nothing here makes MalCikisFisSatiriId together with KontrolNo unique.
                    table.PrimaryKey("PK_MalCikisFisSatiriKontrol", x => x.Id);
                    // The cascade on delete ties each row's lifetime to its MalCikisFisSatiri.
                    // That line in turn cascades from MalCikisFisi in the relationships of
                    // BuildTargetModel, so deleting a MalCikisFisi removes its lines and then
                    // their control rows. Updates to the parent Id are not propagated, and SQL
                    // Server does not allow updating an identity column anyway.
                    table.ForeignKey("FK_MalCikisFisSatiriKontrol_MalCikisFisSatiri_MalCikisFisSatiriId", x => x.MalCikisFisSatiriId, "MalCikisFisSatiri", "Id", null, ReferentialAction.NoAction, ReferentialAction.Cascade);
                });

            // Its columns, types and limits match the two tables above column for column, so a
            // KontrolNo that fits one of the three tables fits all of them.
            migrationBuilder.CreateTable(
                name: "MalKabulFisSatiriKontrol",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MalKabulFisSatiriId = table.Column<int>(nullable: false),
                    KontrolNo = table.Column<string>(maxLength: 100, nullable: false),
                    Tarih = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // The table gets no unique constraint besides this primary key. A line may
                    // therefore hold any number of control rows, including rows with equal
                    // KontrolNo values.
                    table.PrimaryKey("PK_MalKabulFisSatiriKontrol", x => x.Id);
                    // This is a required relationship with cascade on delete. A control row cannot
                    // be stored without an existing MalKabulFisSatiri, and it disappears when that
                    // line is deleted, or when the MalKabulFisi the line cascades from is deleted.
                    table.ForeignKey("FK_MalKabulFisSatiriKontrol_MalKabulFisSatiri_MalKabulFisSatiriId", x => x.MalKabulFisSatiriId, "MalKabulFisSatiri", "Id", null, ReferentialAction.NoAction, ReferentialAction.Cascade);
                });

            // SQL Server does not index foreign key columns by itself. This index lets two
            // operations seek on DepoTransferFisSatiriId instead of scanning the table: looking up
            // all control rows of one line, and the cascade delete from that line. The index is
            // not unique, so it puts no limit on how many rows a line can have.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisSatiriKontrol_DepoTransferFisSatiriId",
                table: "DepoTransferFisSatiriKontrol",
                column: "DepoTransferFisSatiriId");

            // Serves MalCikisFisSatiriKontrol the same way. Reads of one line's control rows and
            // the cascade from a deleted MalCikisFisSatiri use it to find the matching rows.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriKontrol_MalCikisFisSatiriId",
                table: "MalCikisFisSatiriKontrol",
                column: "MalCikisFisSatiriId");

            // This is the last of the three foreign key indexes. Without it, deleting a
            // MalKabulFisSatiri would scan the whole MalKabulFisSatiriKontrol table to find the
            // rows to cascade.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiriKontrol_MalKabulFisSatiriId",
                table: "MalKabulFisSatiriKontrol",
                column: "MalKabulFisSatiriId");
        }

        /// <summary>
        /// Reverses Up by dropping the three tables. Dropping a table also drops its primary key,
        /// foreign key and index, so no separate DropForeignKey or DropIndex step is needed. Every
        /// row stored in these tables is lost, and nothing is copied elsewhere first.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No other table refers to these control tables, so the three drops can run in any
            // order without a foreign key blocking them.
            migrationBuilder.DropTable(
                name: "DepoTransferFisSatiriKontrol");

            // Dropping MalCikisFisSatiriKontrol leaves MalCikisFisSatiri and its rows as they
            // were. Only the control rows and their link to the lines go away.
            migrationBuilder.DropTable(
                name: "MalCikisFisSatiriKontrol");

            // Once Down finishes, EF Core removes this migration's id from the history table, so a
            // later update applies Up again from scratch.
            migrationBuilder.DropTable(
                name: "MalKabulFisSatiriKontrol");
        }

        /// <summary>
        /// Describes every entity, key, index and relationship of SELNOTIADbContext as it stands
        /// after Up. Entities are given by type-name strings and explicit column types, so this
        /// model stays fixed even if the C# model classes change. Entities are declared first with
        /// their properties, keys and indexes. A second pass, starting again at BarkodSablonAlani,
        /// adds the relationships between them.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These are model-wide settings: the EF Core version recorded for the model, SQL
            // Server's 128-character limit on identifiers, and identity columns as the default way
            // to generate key values. Each int Id below repeats the IdentityColumn strategy for
            // the same reason.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.32")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Each entity is named by its full type name as a string, so this model still loads if
            // the class is renamed or moved. Table names, column types and lengths are spelled out
            // explicitly rather than left to conventions.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // ValueGeneratedOnAdd with the identity strategy means EF Core leaves Id out
                    // of the INSERT and reads the value SQL Server assigned back into the entity
                    // after SaveChanges. If a nonzero Id is set before the insert, EF sends it to
                    // the database, and the insert fails against an identity column.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BarkodSablonuId")
                        .HasColumnType("int");

                    b.Property<int>("BaslangicIndeksi")
                        .HasColumnType("int");

                    // Once and Sonra are required and capped at 10 characters each. Required makes
                    // the column NOT NULL, but an empty string still satisfies it. An 11-character
                    // value is rejected by the database.
                    b.Property<string>("Once")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Sonra")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // Tur and VeriTuru are stored as smallint, which holds exactly the range of a
                    // C# short, -32768 through 32767, so every value of the property fits.
                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.Property<int>("Uzunluk")
                        .HasColumnType("int");

                    b.Property<short>("VeriTuru")
                        .HasColumnType("smallint");

                    // Single-column primary key on Id. The HasIndex that follows covers
                    // BarkodSablonuId, the foreign key that the relationship pass attaches to
                    // BarkodSablonu.
                    b.HasKey("Id");

                    b.HasIndex("BarkodSablonuId");

                    b.ToTable("BarkodSablonAlani");
                });

            // BarkodSablonu has only Id and Aciklama. Its BarkodSablonAlani rows point to it
            // through BarkodSablonuId and are reached through the Alanlar collection configured
            // further down.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // IsRequired together with HasMaxLength(100) gives a NOT NULL nvarchar(100). A
                    // null Aciklama is refused by the database, and so is a 101-character one.
                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.HasKey("Id");

                    b.ToTable("BarkodSablonu");
                });

            // Line entity of a DepoTransferFisi. FisId, OlusturanId and DegistirenId are each
            // indexed below and tied to their principal tables in the relationship pass. The
            // Kontroller, SeriLotlar and UretimSarflar collections defined there all cascade from
            // this entity.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Birim")
                        .IsRequired()
                        .HasColumnType("nvarchar(11)")
                        .HasMaxLength(11);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("BirimSetiId")
                        .HasColumnType("int");

                    // Carpan1 and Carpan2 map to SQL Server float, an 8-byte binary floating point
                    // type with the same precision as C# double, so values round-trip unchanged.
                    // As with any double, a decimal such as 0.1 is held only approximately.
                    b.Property<double>("Carpan1")
                        .HasColumnType("float");

                    b.Property<double>("Carpan2")
                        .HasColumnType("float");

                    b.Property<string>("CikisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("CikisAmbarNo")
                        .HasColumnType("smallint");

                    // DegistirenId and DegistirmeTarihi are nullable, while OlusturanId and
                    // OlusturmaTarihi are not. A row can therefore exist with no Degistiren, but
                    // never without an Olusturan.
                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // bool properties map to bit, which SQL Server stores as 0 or 1. The column is
                    // NOT NULL because a C# bool cannot be null.
                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<string>("GirisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("GirisAmbarNo")
                        .HasColumnType("smallint");

                    // Izleme is a smallint with no check constraint, so the database accepts any
                    // short value the property holds.
                    b.Property<short>("Izleme")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<string>("MalzemeAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("MalzemeAciklamasi2")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("MalzemeAciklamasi3")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<string>("MalzemeKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    // StokFisSatiriERPId is a nullable int with no relationship in this model. The
                    // database accepts any value or null and checks it against no table.
                    b.Property<int?>("StokFisSatiriERPId")
                        .HasColumnType("int");

                    b.Property<bool>("StokYeriTakibi")
                        .HasColumnType("bit");

                    b.Property<int?>("VaryantId")
                        .HasColumnType("int");

                    b.Property<string>("VaryantKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<bool>("Varyantli")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    // The FisId index serves loading a DepoTransferFisi together with its
                    // Satirlar, and the cascade delete from a header to its lines.
                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisSatiri");
                });

            // Describes the DepoTransferFisSatiriKontrol table that Up creates: identity Id,
            // required KontrolNo of up to 100 characters, datetime2 Tarih and an index on
            // DepoTransferFisSatiriId. Properties after the key are listed here in name order; the
            // physical column order stays the one CreateTable used.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // datetime2 covers the whole range of .NET DateTime, so even default(DateTime)
                    // is stored without the out-of-range error the older datetime type would
                    // raise.
                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("DepoTransferFisSatiriId");

                    b.ToTable("DepoTransferFisSatiriKontrol");
                });

            // Header entity that its lines point back to through FisId. Its Cikis and Giris Ambar
            // and Isyeri columns are plain values, numbers as smallint and names as nvarchar, with
            // no relationship to any other table in this model.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Aciklama is the only string on this header without IsRequired or a length,
                    // so it becomes a nullable nvarchar(max). The MalCikisFisi and MalKabulFisi
                    // headers declare their Aciklama as a required nvarchar(51) instead.
                    b.Property<string>("Aciklama")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    b.Property<int>("CariId")
                        .HasColumnType("int");

                    b.Property<string>("CariKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<string>("CariUnvan")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("CikisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("CikisAmbarNo")
                        .HasColumnType("smallint");

                    b.Property<string>("CikisIsyeriAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(61)")
                        .HasMaxLength(61);

                    b.Property<short>("CikisIsyeriNo")
                        .HasColumnType("smallint");

                    // CikisOnayi, GirisOnayi and OnayYapilsin are independent non-null bit
                    // columns. The model sets no database default, so EF Core writes whatever the
                    // properties hold, false unless assigned.
                    b.Property<bool>("CikisOnayi")
                        .HasColumnType("bit");

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("DorseNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<bool>("EIrsaliye")
                        .HasColumnType("bit");

                    b.Property<bool>("ERPStokFisiIslendi")
                        .HasColumnType("bit");

                    b.Property<string>("ERPStokFisiNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<string>("FisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    // FisTarihi is a NOT NULL datetime2, unlike DegistirmeTarihi, which allows
                    // null.
                    b.Property<DateTime>("FisTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("GirisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("GirisAmbarNo")
                        .HasColumnType("smallint");

                    b.Property<string>("GirisIsyeriAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(61)")
                        .HasMaxLength(61);

                    b.Property<short>("GirisIsyeriNo")
                        .HasColumnType("smallint");

                    b.Property<bool>("GirisOnayi")
                        .HasColumnType("bit");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<bool>("OnayYapilsin")
                        .HasColumnType("bit");

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // StokFisiERPId and TasiyiciId are nullable ints that no relationship below
                    // covers, so they are stored as given without any foreign key check.
                    b.Property<int?>("StokFisiERPId")
                        .HasColumnType("int");

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuSoyad")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuTCNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<int?>("TasiyiciId")
                        .HasColumnType("int");

                    b.Property<string>("TasiyiciKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(13)")
                        .HasMaxLength(13);

                    b.Property<string>("TeslimAlan")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("TeslimEden")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisi");
                });

            // Rows of this entity belong to a DepoTransferFisSatiri. Only DepoTransferFisSatiriId
            // is indexed and tied to another table. MalzemeId, BirimId, SeriLotId, StokYeriId and
            // the two Giris ids are plain int columns.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("GirisSeriLotHareketiId")
                        .HasColumnType("int");

                    b.Property<int>("GirisStokFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("SeriLotId")
                        .HasColumnType("int");

                    b.Property<string>("SeriLotKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<short>("SeriLotTuru")
                        .HasColumnType("smallint");

                    // SonKullanmaTarihi is a non-nullable DateTime, so every row carries some
                    // DateTime value here. default(DateTime) fits in datetime2.
                    b.Property<DateTime>("SonKullanmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("DepoTransferFisSatiriId");

                    b.ToTable("DepoTransferiFisSatiriSeriLot");
                });

            // Kullanici is the principal of every Olusturan and Degistiren relationship below, and
            // of KullaniciDuzen and KullaniciParametre. Its own columns carry no foreign keys.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("Aktif")
                        .HasColumnType("bit");

                    // DonemNo and FirmaNo are nullable short here, while the fis headers store
                    // DonemNo and FirmaNo as required smallint.
                    b.Property<short?>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short?>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<string>("KullaniciAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Parola")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Rol")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.ToTable("Kullanici");
                });

            // Each KullaniciDuzen row belongs to one Kullanici through KullaniciId, which is
            // indexed below. Deger is a required nvarchar(max): it has no length limit but cannot
            // be null.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("KullaniciId")
                        .HasColumnType("int");

                    b.Property<string>("Tur")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    // This index supports the cascade delete from Kullanici and lookups of one
                    // user's KullaniciDuzen rows. It is not unique, so a user may have several
                    // rows with the same Tur.
                    b.HasIndex("KullaniciId");

                    b.ToTable("KullaniciDuzen");
                });

            // KullaniciParametre has no Id column. Its key is the pair KullaniciId plus Parametre,
            // so each user holds at most one row per Parametre, and inserting the same pair twice
            // fails with a primary key violation.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    b.Property<int>("KullaniciId")
                        .HasColumnType("int");

                    // Parametre has no IsRequired, but as part of the primary key it is NOT NULL
                    // anyway. Deger, below, holds the value as required, unbounded text.
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // The key starts with KullaniciId, so looking up all parameters of one user
                    // seeks on the primary key itself. For this reason no separate HasIndex on
                    // KullaniciId appears.
                    b.HasKey("KullaniciId", "Parametre");

                    b.ToTable("KullaniciParametre");
                });

            // Line entity of a MalCikisFisi. Many of its float columns come in pairs, such as
            // Tutar and TutarDoviz, NetTutar and NetTutarDoviz, or KdvTutari and KdvTutariDoviz,
            // stored next to DovizKuru, DovizKuruTarihi and DovizTuru on the same row.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("Aciklama2")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("Aciklama3")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("AmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

                    b.Property<string>("Birim")
                        .IsRequired()
                        .HasColumnType("nvarchar(11)")
                        .HasMaxLength(11);

                    b.Property<double>("BirimFiyat")
                        .HasColumnType("float");

                    b.Property<double>("BirimFiyatDoviz")
                        .HasColumnType("float");

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("BirimSetiId")
                        .HasColumnType("int");

                    b.Property<double>("Carpan1")
                        .HasColumnType("float");

                    b.Property<double>("Carpan2")
                        .HasColumnType("float");

                    b.Property<double>("DagitilanIndirimTutari")
                        .HasColumnType("float");

                    b.Property<double>("DagitilanMaliyetTutari")
                        .HasColumnType("float");

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // DovizKuru is a float and DovizKuruTarihi a datetime2. Both are NOT NULL, so
                    // every row carries a value for each.
                    b.Property<double>("DovizKuru")
                        .HasColumnType("float");

                    b.Property<DateTime>("DovizKuruTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<int?>("IrsaliyeSatiriERPId")
                        .HasColumnType("int");

                    b.Property<short>("Izleme")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<double>("KdvMatrahi")
                        .HasColumnType("float");

                    b.Property<double>("KdvMatrahiDoviz")
                        .HasColumnType("float");

                    b.Property<double>("KdvOrani")
                        .HasColumnType("float");

                    b.Property<double>("KdvTutari")
                        .HasColumnType("float");

                    b.Property<double>("KdvTutariDoviz")
                        .HasColumnType("float");

                    b.Property<string>("Kod")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    // Miktar and MiktarKontrol are separate non-null float columns. Comparing them
                    // for equality is subject to ordinary floating point rounding: 0.1 + 0.2 does
                    // not equal 0.3 exactly.
                    b.Property<double>("MiktarKontrol")
                        .HasColumnType("float");

                    b.Property<double>("NetTutar")
                        .HasColumnType("float");

                    b.Property<double>("NetTutarDoviz")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<double>("Oran")
                        .HasColumnType("float");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    // SiparisERPId, SiparisSatiriERPId and IrsaliyeSatiriERPId are nullable ints
                    // with no relationship in this model, so the database does not check them
                    // against any table.
                    b.Property<int?>("SiparisERPId")
                        .HasColumnType("int");

                    b.Property<int?>("SiparisSatiriERPId")
                        .HasColumnType("int");

                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    b.Property<bool>("StokYeriTakibi")
                        .HasColumnType("bit");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.Property<double>("Tutar")
                        .HasColumnType("float");

                    b.Property<double>("TutarDoviz")
                        .HasColumnType("float");

                    b.Property<int>("UrunId")
                        .HasColumnType("int");

                    b.Property<int?>("VaryantId")
                        .HasColumnType("int");

                    b.Property<string>("VaryantKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<bool>("Varyantli")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalCikisFisSatiri");
                });

            // Describes the MalCikisFisSatiriKontrol table from Up. KontrolNo is listed before
            // MalCikisFisSatiriId because properties after the key follow name order; the table's
            // real column order is not affected.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("MalCikisFisSatiriId")
                        .HasColumnType("int");

                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("MalCikisFisSatiriId");

                    b.ToTable("MalCikisFisSatiriKontrol");
                });

            // Same columns as DepoTransferiFisSatiriSeriLot, except that the parent column is
            // MalCikisFisSatiriId. That column is indexed and cascades from its line.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("GirisSeriLotHareketiId")
                        .HasColumnType("int");

                    b.Property<int>("GirisStokFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("MalCikisFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("SeriLotId")
                        .HasColumnType("int");

                    b.Property<string>("SeriLotKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<short>("SeriLotTuru")
                        .HasColumnType("smallint");

                    b.Property<DateTime>("SonKullanmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("MalCikisFisSatiriId");

                    b.ToTable("MalCikisFisSatiriSeriLot");
                });

            // MalCikisFisi header. Besides totals and ERP fields, it holds an optional SurucuId,
            // the one column here tied by a relationship to Surucu, next to SurucuAd, SurucuSoyad,
            // SurucuTCNo, Plaka and DorseNo stored as text.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("AmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    b.Property<double>("BrutTutar")
                        .HasColumnType("float");

                    b.Property<double>("BrutTutarDoviz")
                        .HasColumnType("float");

                    b.Property<int>("CariId")
                        .HasColumnType("int");

                    b.Property<string>("CariKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<string>("CariUnvan")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("DorseNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<double>("DovizKuru")
                        .HasColumnType("float");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    // DovizTuru, DovizTuruGenel and DovizTuruSatirlar are three separate smallint
                    // columns, and the model imposes no relation among them.
                    b.Property<short>("DovizTuruGenel")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruSatirlar")
                        .HasColumnType("smallint");

                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<bool>("EIrsaliye")
                        .HasColumnType("bit");

                    b.Property<bool>("ERPFisiIslendi")
                        .HasColumnType("bit");

                    b.Property<string>("ERPIrsaliyeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<string>("FisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<DateTime>("FisTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("IrsaliyeERPId")
                        .HasColumnType("int");

                    b.Property<string>("IsyeriAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(61)")
                        .HasMaxLength(61);

                    b.Property<short>("IsyeriNo")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<bool>("KdvDahil")
                        .HasColumnType("bit");

                    b.Property<string>("MusteriSiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<double>("NetTutar")
                        .HasColumnType("float");

                    b.Property<double>("NetTutarDoviz")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SevkiyatAdresiAciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // SevkiyatAdresiId and SevkiyatHesabiId are nullable, while the Kod, Aciklama
                    // and Unvan text columns beside them are required. A row with no Id set still
                    // needs non-null strings, and empty strings qualify.
                    b.Property<int?>("SevkiyatAdresiId")
                        .HasColumnType("int");

                    b.Property<string>("SevkiyatAdresiKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<int?>("SevkiyatHesabiId")
                        .HasColumnType("int");

                    b.Property<string>("SevkiyatHesabiKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<string>("SevkiyatHesabiUnvan")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<int?>("SurucuId")
                        .HasColumnType("int");

                    b.Property<string>("SurucuSoyad")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuTCNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<int?>("TasiyiciId")
                        .HasColumnType("int");

                    b.Property<string>("TasiyiciKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(13)")
                        .HasMaxLength(13);

                    b.Property<double>("ToplamEkIndirim")
                        .HasColumnType("float");

                    b.Property<double>("ToplamIndirim")
                        .HasColumnType("float");

                    b.Property<double>("ToplamIndirimDoviz")
                        .HasColumnType("float");

                    b.Property<double>("ToplamKdv")
                        .HasColumnType("float");

                    b.Property<double>("ToplamKdvDoviz")
                        .HasColumnType("float");

                    b.Property<double>("ToplamTutar")
                        .HasColumnType("float");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // SurucuId gets its own index because it is the foreign key of the optional
                    // relationship to Surucu configured in the relationship pass.
                    b.HasIndex("SurucuId");

                    b.ToTable("MalCikisFisi");
                });

            // Links one MalCikisFisi to a SiparisERPId and a SiparisNo of up to 17 characters.
            // Nothing makes the pair unique, so the same SiparisERPId can appear more than once
            // for a fis.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("MalCikisFisiId")
                        .HasColumnType("int");

                    b.Property<int>("SiparisERPId")
                        .HasColumnType("int");

                    b.Property<string>("SiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.HasKey("Id");

                    b.HasIndex("MalCikisFisiId");

                    b.ToTable("MalCikisFisiERPSiparis");
                });

            // MalKabulFisSatiri has the same columns, types and lengths as MalCikisFisSatiri, and
            // the same three indexes on DegistirenId, FisId and OlusturanId.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("Aciklama2")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("Aciklama3")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("AmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

                    b.Property<string>("Birim")
                        .IsRequired()
                        .HasColumnType("nvarchar(11)")
                        .HasMaxLength(11);

                    b.Property<double>("BirimFiyat")
                        .HasColumnType("float");

                    b.Property<double>("BirimFiyatDoviz")
                        .HasColumnType("float");

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("BirimSetiId")
                        .HasColumnType("int");

                    b.Property<double>("Carpan1")
                        .HasColumnType("float");

                    b.Property<double>("Carpan2")
                        .HasColumnType("float");

                    b.Property<double>("DagitilanIndirimTutari")
                        .HasColumnType("float");

                    b.Property<double>("DagitilanMaliyetTutari")
                        .HasColumnType("float");

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<double>("DovizKuru")
                        .HasColumnType("float");

                    b.Property<DateTime>("DovizKuruTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<int?>("IrsaliyeSatiriERPId")
                        .HasColumnType("int");

                    b.Property<short>("Izleme")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<double>("KdvMatrahi")
                        .HasColumnType("float");

                    b.Property<double>("KdvMatrahiDoviz")
                        .HasColumnType("float");

                    b.Property<double>("KdvOrani")
                        .HasColumnType("float");

                    b.Property<double>("KdvTutari")
                        .HasColumnType("float");

                    b.Property<double>("KdvTutariDoviz")
                        .HasColumnType("float");

                    b.Property<string>("Kod")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<double>("MiktarKontrol")
                        .HasColumnType("float");

                    b.Property<double>("NetTutar")
                        .HasColumnType("float");

                    b.Property<double>("NetTutarDoviz")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<double>("Oran")
                        .HasColumnType("float");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    b.Property<int?>("SiparisERPId")
                        .HasColumnType("int");

                    b.Property<int?>("SiparisSatiriERPId")
                        .HasColumnType("int");

                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    b.Property<bool>("StokYeriTakibi")
                        .HasColumnType("bit");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.Property<double>("Tutar")
                        .HasColumnType("float");

                    b.Property<double>("TutarDoviz")
                        .HasColumnType("float");

                    b.Property<int>("UrunId")
                        .HasColumnType("int");

                    b.Property<int?>("VaryantId")
                        .HasColumnType("int");

                    b.Property<string>("VaryantKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<bool>("Varyantli")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalKabulFisSatiri");
                });

            // Describes the MalKabulFisSatiriKontrol table from Up, with the same 100-character
            // KontrolNo, datetime2 Tarih and index on MalKabulFisSatiriId.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("MalKabulFisSatiriId")
                        .HasColumnType("int");

                    // Tarih is a required datetime2 here as in Up, so a control row cannot be
                    // saved without a date value.
                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("MalKabulFisSatiriId");

                    b.ToTable("MalKabulFisSatiriKontrol");
                });

            // Rows of this entity belong to a MalKabulFisSatiri. SeriLotKodu and StokYeriKodu are
            // both required nvarchar(101), and SeriLotTuru is a smallint.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("GirisSeriLotHareketiId")
                        .HasColumnType("int");

                    b.Property<int>("GirisStokFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("MalKabulFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("SeriLotId")
                        .HasColumnType("int");

                    b.Property<string>("SeriLotKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<short>("SeriLotTuru")
                        .HasColumnType("smallint");

                    b.Property<DateTime>("SonKullanmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("MalKabulFisSatiriId");

                    b.ToTable("MalKabulFisSatiriSeriLot");
                });

            // MalKabulFisi header. Its columns largely match MalCikisFisi, but it has no
            // MusteriSiparisNo, no Sevkiyat columns and no ToplamTutar.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("AmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    b.Property<double>("BrutTutar")
                        .HasColumnType("float");

                    b.Property<double>("BrutTutarDoviz")
                        .HasColumnType("float");

                    b.Property<int>("CariId")
                        .HasColumnType("int");

                    b.Property<string>("CariKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<string>("CariUnvan")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("DorseNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<double>("DovizKuru")
                        .HasColumnType("float");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruGenel")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruSatirlar")
                        .HasColumnType("smallint");

                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<bool>("EIrsaliye")
                        .HasColumnType("bit");

                    b.Property<bool>("ERPFisiIslendi")
                        .HasColumnType("bit");

                    b.Property<string>("ERPIrsaliyeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<string>("FisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<DateTime>("FisTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("IrsaliyeERPId")
                        .HasColumnType("int");

                    b.Property<string>("IsyeriAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(61)")
                        .HasMaxLength(61);

                    b.Property<short>("IsyeriNo")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<bool>("KdvDahil")
                        .HasColumnType("bit");

                    b.Property<double>("NetTutar")
                        .HasColumnType("float");

                    b.Property<double>("NetTutarDoviz")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<int?>("SurucuId")
                        .HasColumnType("int");

                    b.Property<string>("SurucuSoyad")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuTCNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<int?>("TasiyiciId")
                        .HasColumnType("int");

                    b.Property<string>("TasiyiciKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(13)")
                        .HasMaxLength(13);

                    b.Property<double>("ToplamEkIndirim")
                        .HasColumnType("float");

                    b.Property<double>("ToplamIndirim")
                        .HasColumnType("float");

                    b.Property<double>("ToplamIndirimDoviz")
                        .HasColumnType("float");

                    b.Property<double>("ToplamKdv")
                        .HasColumnType("float");

                    b.Property<double>("ToplamKdvDoviz")
                        .HasColumnType("float");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalKabulFisi");
                });

            // Same shape as MalCikisFisiERPSiparis, tied to MalKabulFisi instead and indexed on
            // MalKabulFisiId.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisiERPSiparis", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("MalKabulFisiId")
                        .HasColumnType("int");

                    b.Property<int>("SiparisERPId")
                        .HasColumnType("int");

                    b.Property<string>("SiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.HasKey("Id");

                    b.HasIndex("MalKabulFisiId");

                    b.ToTable("MalKabulFisiERPSiparis");
                });

            // RaporTasarimi rows hold a required Ad of up to 100 characters, an int Tur and a
            // required Yazici of up to 50 characters.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.RaporTasarimi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Ad")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Data is the only byte[] in the model. Without IsRequired it is a nullable
                    // varbinary(max), so a row may exist with no content, and the size is limited
                    // only by SQL Server's own limit for max types.
                    b.Property<byte[]>("Data")
                        .HasColumnType("varbinary(max)");

                    b.Property<int>("Tur")
                        .HasColumnType("int");

                    b.Property<string>("Yazici")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("RaporTasarimi");
                });

            // SistemParametre is keyed by the Parametre string itself, at most 100 characters.
            // Each Parametre exists once for the whole system, and a second insert of the same
            // name breaks the primary key. Whether two names differing only in letter case count
            // as the same key depends on the column's collation.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SistemParametre", b =>
                {
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Parametre");

                    b.ToTable("SistemParametre");
                });

            // Surucu is the principal side of MalCikisFisi.SurucuId. The relationship pass gives
            // it the MalCikisFisleri collection.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("DorseNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuSoyad")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuTCNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.HasKey("Id");

                    b.ToTable("Surucu");
                });

            // Links a DepoTransferFisSatiri to an UretimSarfId, with a BirimId and a Miktar. Only
            // DepoTransferFisSatiriId has a relationship; the other ints are plain columns.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.UretimSarfDepoTransferFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("UretimSarfId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DepoTransferFisSatiriId");

                    b.ToTable("UretimSarfDepoTransferFisSatiri");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // KayitId and TasarimId are plain ints with no foreign key, so the database
                    // lets them name rows that do not exist.
                    b.Property<int>("KayitId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("TasarimId")
                        .HasColumnType("int");

                    b.Property<bool>("Yazdirildi")
                        .HasColumnType("bit");

                    b.Property<string>("YaziciPC")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // Composite index with YaziciPC first and Yazdirildi second. A query filtering
                    // on YaziciPC, or on YaziciPC and Yazdirildi together, can seek on it; a query
                    // on Yazdirildi alone cannot.
                    b.HasIndex("YaziciPC", "Yazdirildi");

                    b.ToTable("YazdirmaGorevi");
                });

            // YaziciTerminal holds only a required Ad of up to 50 characters and a required
            // Aciklama of up to 100.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YaziciTerminal", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Ad")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("YaziciTerminal");
                });

            // Second pass over the entities. Calling Entity with a name already declared above
            // returns the same entity builder, and HasOne adds the relationship to it. Each HasOne
            // names its principal by type string and its navigation property by name.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // Required relationship with cascade on delete. Deleting a BarkodSablonu
                    // deletes its BarkodSablonAlani rows, and a BarkodSablonAlani cannot be saved
                    // without an existing BarkodSablonuId.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", "BarkodSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("BarkodSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    // Optional relationship through the nullable DegistirenId; WithMany() without
                    // a name gives Kullanici no collection for it. No OnDelete is set, so EF
                    // Core's default for optional relationships applies. Tracked dependents get
                    // DegistirenId set to null when the Kullanici is deleted, but the database
                    // constraint takes no action, so the delete fails if untracked rows still
                    // refer to that user.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Required, cascading link from each line to its DepoTransferFisi through
                    // FisId. Deleting the header deletes its Satirlar, and through their own
                    // cascades also the Kontroller, SeriLotlar and UretimSarflar of those lines.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Olusturan is required and set to NoAction, so the database refuses to delete
                    // a Kullanici while any line names it as Olusturan. If both this key and the
                    // header's Olusturan key cascaded, SQL Server would see two cascade paths from
                    // Kullanici to this table and reject the constraint.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            // This is the relationship behind the table Up creates. Each
            // DepoTransferFisSatiriKontrol needs an existing line and appears in that line's
            // Kontroller collection. Cascade matches the ON DELETE CASCADE in Up, so EF also
            // deletes tracked control rows when it deletes their line.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    // The navigation name DepoTransferFisSatiri and the collection name Kontroller
                    // must match property names on the two entity classes for the model to load.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The header's own Kullanici links follow the same pattern as its lines: an optional
            // Degistiren with the default delete behavior and a required Olusturan with NoAction.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            // DepoTransferiFisSatiriSeriLot rows cascade with their DepoTransferFisSatiri, so
            // removing a line also removes them.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // KullaniciDuzen cascades from Kullanici, so deleting a user deletes these rows.
            // WithMany() without a name leaves Kullanici with no collection pointing to them.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                        .WithMany()
                        .HasForeignKey("KullaniciId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // KullaniciParametre also cascades from Kullanici and appears in its Parametreler
            // collection. KullaniciId is both this foreign key and the first part of the composite
            // key.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                        .WithMany("Parametreler")
                        .HasForeignKey("KullaniciId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Same three relationships as on DepoTransferFisSatiri, here to MalCikisFisi through
            // FisId, with the header cascading to its Satirlar.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            // Cascade from MalCikisFisSatiri to its Kontroller collection, matching the foreign
            // key Up creates for MalCikisFisSatiriKontrol.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // MalCikisFisSatiriSeriLot rows belong to one line and are deleted with it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Header-level Kullanici links for MalCikisFisi, plus its optional Surucu.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Optional relationship to Surucu with NoAction. SurucuId may be null, but
                    // while a MalCikisFisi names a Surucu, the database refuses to delete that
                    // Surucu. Each such header is listed in Surucu.MalCikisFisleri.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SurucuId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            // ERP order link rows cascade from MalCikisFisi and appear in its Siparisler
            // collection.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "MalCikisFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("MalCikisFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // MalKabulFisSatiri repeats the line pattern: optional Degistiren, required cascading
            // Fis through FisId, and required Olusturan with NoAction.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            // Cascade from MalKabulFisSatiri to its Kontroller, matching the foreign key Up
            // creates for MalKabulFisSatiriKontrol.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriKontrol", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // MalKabulFisSatiriSeriLot rows are listed in their line's SeriLotlar and are deleted
            // together with it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // MalKabulFisi has only the two Kullanici relationships here, an optional Degistiren
            // and a required Olusturan with NoAction.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            // MalKabulFisiERPSiparis rows cascade from MalKabulFisi and fill its Siparisler
            // collection.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisiERPSiparis", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "MalKabulFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("MalKabulFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // UretimSarfDepoTransferFisSatiri rows form the UretimSarflar collection of a
            // DepoTransferFisSatiri and are deleted with that line.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.UretimSarfDepoTransferFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("UretimSarflar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // YazdirmaGorevi links only to Kullanici; its TasarimId and KayitId have no
            // relationship here.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // A YazdirmaGorevi cannot be saved without an existing Olusturan, and that
                    // Kullanici cannot be deleted while such rows exist.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });
        }
    }
}
