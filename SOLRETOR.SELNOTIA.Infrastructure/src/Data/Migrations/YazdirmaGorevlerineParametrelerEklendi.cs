/*
 * Changes the SQL Server schema in two places and records the complete EF Core model that results.
 * Up adds a required text column Parametreler to the YazdirmaGorevi table. It also turns
 * DepoTransferFisi.Aciklama from optional unlimited text into required text of at most 51
 * characters. Down drops Parametreler and restores the earlier Aciklama definition, so Up followed
 * by Down leaves both columns as they were, except that any Parametreler data is gone.
 * BuildTargetModel declares every entity with its columns, keys, indexes and relationships as they
 * stand after Up, and EF Core exposes that as the migration's target model; the three methods
 * share no state.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <summary>
    /// DbContext binds this migration to SELNOTIADbContext, and the tools apply it only for that
    /// context. The Migration id sets its place in the apply order, and it is written to the
    /// migrations history table once applied. Renaming it makes the tools treat it as a new,
    /// unapplied migration.
    /// </summary>
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250208082500_YazdirmaGorevlerineParametrelerEklendi")]
    public class YazdirmaGorevlerineParametrelerEklendi : Migration
    {
        /// <summary>
        /// Collects the forward schema operations on migrationBuilder. EF Core turns each recorded
        /// operation into SQL and runs them in the order they were added. The two operations touch
        /// different tables and do not depend on each other, so swapping them would not change the
        /// resulting schema.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Adds Parametreler as a NOT NULL column. No type or maxLength is given, so the SQL
            // Server provider uses nvarchar(max), which matches the Parametreler property in the
            // target model below. The defaultValue is what lets a NOT NULL column be added to a
            // table that already has rows, because SQL Server fills every existing YazdirmaGorevi
            // row with it. Without a default, the ALTER TABLE fails as soon as the table holds a
            // row. The default also stays on the column as a constraint, so inserts that leave the
            // column out still get a value.
            migrationBuilder.AddColumn<string>(
                name: "Parametreler",
                table: "YazdirmaGorevi",
                nullable: false,
                defaultValue: "");

            // Narrows Aciklama from nullable nvarchar(max) to NOT NULL with maxLength 51. With no
            // explicit type, the provider derives nvarchar(51) from the length, which is the type
            // the target model lists for this property. The old* arguments describe the column
            // before the change so EF Core can emit the right ALTER COLUMN. No defaultValue is
            // supplied, so existing data must already fit. The statement fails if any
            // DepoTransferFisi row holds NULL in Aciklama, and SQL Server also rejects it if a
            // stored value is longer than 51 characters, for example a 60-character text.
            migrationBuilder.AlterColumn<string>(
                name: "Aciklama",
                table: "DepoTransferFisi",
                maxLength: 51,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);
        }

        /// <summary>
        /// Runs when the database is rolled back past this migration. Its two steps undo Up's two
        /// steps, each on the same table Up changed, and they are independent of each other.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping Parametreler discards every value stored in it. If Up runs again, the
            // column comes back holding only the default in every row. The SQL Server provider
            // first removes the default constraint that Up attached, because SQL Server will not
            // drop a column that still has one.
            migrationBuilder.DropColumn(
                name: "Parametreler",
                table: "YazdirmaGorevi");

            // Widens Aciklama back to nullable nvarchar(max). Going from 51 characters to
            // unlimited, and from NOT NULL to NULL, accepts every value already stored, so this
            // step cannot fail on existing data. Values written while the 51-character limit
            // applied stay as they are.
            migrationBuilder.AlterColumn<string>(
                name: "Aciklama",
                table: "DepoTransferFisi",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 51);
        }

        /// <summary>
        /// Builds the EF Core model that the database matches once Up has run. It only describes
        /// the schema and issues no SQL itself; the tables, columns and constraints it lists are
        /// created by Up and by earlier migrations. The first group of Entity calls declares each
        /// entity with its properties, key, indexes and table name. A second group of calls on the
        /// same type names adds the relationships.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These are model-wide settings. ProductVersion records the EF Core version that
            // produced this model. MaxIdentifierLength 128 is SQL Server's limit on identifier
            // length, and EF Core shortens any generated key, index or foreign key name that would
            // exceed it. The IdentityColumn strategy makes integer keys that are generated on add
            // become IDENTITY columns unless an entity overrides it.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.32")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Entities are named by full type-name strings rather than CLR types, so this model
            // does not reference the classes directly. Each BarkodSablonAlani row belongs to
            // exactly one BarkodSablonu through BarkodSablonuId. Deleting that BarkodSablonu also
            // deletes its BarkodSablonAlani rows, as the relationship group at the end of this
            // method declares.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // This is the primary key, and the same pattern is used for every Id column in
                    // this model. ValueGeneratedOnAdd together with the IdentityColumn annotation
                    // makes SQL Server assign the number on insert, and EF Core reads it back into
                    // the entity after SaveChanges. If a non-zero value is set in code, EF Core
                    // sends it as is, and SQL Server refuses that for an identity column unless
                    // IDENTITY_INSERT is on.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // This is the foreign key to BarkodSablonu.Id; here it is only a plain int
                    // column. The relationship further down makes it required, so every row must
                    // name a BarkodSablonu that exists, and zero is refused because identity
                    // values begin above it.
                    b.Property<int>("BarkodSablonuId")
                        .HasColumnType("int");

                    // BaslangicIndeksi and Uzunluk are plain int columns with no range or sign
                    // constraint in the model. Any range check, such as a non-negative start or a
                    // positive length, has to be done by the code that writes them.
                    b.Property<int>("BaslangicIndeksi")
                        .HasColumnType("int");

                    // Once and Sonra are both required: IsRequired makes the column NOT NULL, and
                    // nvarchar(10) caps it at 10 characters. An 11-character value is therefore
                    // rejected by SQL Server on insert or update. HasMaxLength records the same
                    // cap in the model metadata.
                    b.Property<string>("Once")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Sonra")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // Tur and VeriTuru are short properties stored as smallint, which holds -32768
                    // through 32767. The model keeps no list of allowed values and no check
                    // constraint for them.
                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.Property<int>("Uzunluk")
                        .HasColumnType("int");

                    b.Property<short>("VeriTuru")
                        .HasColumnType("smallint");

                    // Id alone forms the primary key, and EF Core names the constraint after the
                    // table by convention. In SQL Server, a primary key is clustered by default,
                    // so rows are stored in Id order.
                    b.HasKey("Id");

                    // This is a non-unique index on the foreign key column. It lets SQL Server
                    // find all rows of one BarkodSablonu, and serve the cascade delete from
                    // BarkodSablonu, by seeking on the index instead of scanning the table.
                    b.HasIndex("BarkodSablonuId");

                    // Maps the entity to the BarkodSablonAlani table in the default schema.
                    // Changing this name without a matching migration leaves the model pointing at
                    // a table the database does not have.
                    b.ToTable("BarkodSablonAlani");
                });

            // BarkodSablonu is the parent side of BarkodSablonAlani and exposes those rows through
            // the Alanlar collection configured in the relationship group. It has no foreign keys
            // or audit columns of its own.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Aciklama is required text of at most 100 characters. No index or uniqueness
                    // is declared, so two BarkodSablonu rows may hold the same Aciklama.
                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.HasKey("Id");

                    b.ToTable("BarkodSablonu");
                });

            // DepoTransferFisSatiri rows belong to a DepoTransferFisi through FisId. Each row is
            // in turn the parent of DepoTransferFisSatiriKontrol, DepoTransferiFisSatiriSeriLot
            // and UretimSarfDepoTransferFisSatiri rows. Deleting a DepoTransferFisi cascades to
            // its lines, and from each line on to those three child tables.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Birim is limited to 11 characters and sits beside the numeric BirimId and
                    // BirimSetiId. Nothing in the model ties the text to the ids, so they agree
                    // only if the writing code sets all three together.
                    b.Property<string>("Birim")
                        .IsRequired()
                        .HasColumnType("nvarchar(11)")
                        .HasMaxLength(11);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("BirimSetiId")
                        .HasColumnType("int");

                    // Carpan1 and Carpan2 map double to SQL Server float, the 8-byte binary
                    // floating type. Values round-trip exactly between the property and the
                    // column, but decimal fractions such as 0.1 are held as the nearest binary
                    // value.
                    b.Property<double>("Carpan1")
                        .HasColumnType("float");

                    b.Property<double>("Carpan2")
                        .HasColumnType("float");

                    b.Property<string>("CikisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // CikisAmbarNo and GirisAmbarNo are smallint, while CikisAmbarAdi and
                    // GirisAmbarAdi are 51-character texts. All four are NOT NULL, so each line
                    // stores a number and a name for both sides.
                    b.Property<short>("CikisAmbarNo")
                        .HasColumnType("smallint");

                    // DegistirenId and DegistirmeTarihi are both nullable, while OlusturanId and
                    // OlusturmaTarihi are required. The optional Kullanici relationship declared
                    // further down accepts NULL in DegistirenId.
                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    // datetime2 covers the full DateTime range with 100-nanosecond precision, so
                    // any DateTime value fits. The DateTimeKind is not stored, and values read
                    // back through EF Core come out as Unspecified.
                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // FisAltSatiri is a required bit. EF Core maps bool to bit, storing false as 0
                    // and true as 1.
                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    // FisId is the required foreign key to DepoTransferFisi.Id. The relationship
                    // group below uses it to cascade deletes from the header to its lines.
                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<string>("GirisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("GirisAmbarNo")
                        .HasColumnType("smallint");

                    // GirisCikisIzlemeNumarasi is stored as text with room for 24 characters, not
                    // as a number. Leading zeros and non-digit characters are therefore kept
                    // exactly as written.
                    b.Property<string>("GirisCikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    // Guid is stored as nvarchar(100) text rather than SQL Server's
                    // uniqueidentifier, so the database does not check its format. The model also
                    // gives it no index and no uniqueness.
                    b.Property<string>("Guid")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // HareketOzelKodu allows 16 characters and HareketOzelKodu2 allows 40. Because
                    // the limits differ, a value that fits the second column can be too long for
                    // the first.
                    b.Property<string>("HareketOzelKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<string>("HareketOzelKodu2")
                        .IsRequired()
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

                    b.Property<short>("Izleme")
                        .HasColumnType("smallint");

                    // KayitStatusu is a required int here and on every other table in this model
                    // that has an OlusturanId. No default or check constraint is defined, so the
                    // database accepts any int value.
                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<string>("MalzemeAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // MalzemeAciklamasi allows 51 characters, while MalzemeAciklamasi2 and
                    // MalzemeAciklamasi3 allow 201 each. A text that fits the latter two can
                    // therefore be too long for the first.
                    b.Property<string>("MalzemeAciklamasi2")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    b.Property<string>("MalzemeAciklamasi3")
                        .IsRequired()
                        .HasColumnType("nvarchar(201)")
                        .HasMaxLength(201);

                    // MalzemeId is a required int with no foreign key in this model, so the
                    // database checks it against no table. The same holds for BirimId and
                    // BirimSetiId above and for VaryantId below.
                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<string>("MalzemeKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    // Miktar is a double stored as float, so quantities keep fractional parts.
                    // Sums of many such values can differ from decimal arithmetic in the last
                    // digits.
                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    // OlusturanId is required, so every line must name an existing Kullanici. Its
                    // NoAction relationship further down means that Kullanici cannot be deleted
                    // while this line refers to it.
                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    // OlusturmaTarihi is NOT NULL, but a DateTime left at its default value is
                    // still a valid datetime2 value. A DateTime that was never assigned is
                    // therefore stored without any error from the database.
                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    // StokFisSatiriERPId is nullable and has no relationship configured, so a line
                    // can be stored without it.
                    b.Property<int?>("StokFisSatiriERPId")
                        .HasColumnType("int");

                    b.Property<bool>("StokYeriTakibi")
                        .HasColumnType("bit");

                    // VaryantId is nullable, while VaryantKodu is required text. A line with no
                    // VaryantId still needs a non-null VaryantKodu. Varyantli is a separate bit,
                    // and the model does not tie it to either column.
                    b.Property<int?>("VaryantId")
                        .HasColumnType("int");

                    b.Property<string>("VaryantKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<bool>("Varyantli")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    // The three non-unique indexes on DegistirenId, FisId and OlusturanId match
                    // the three foreign keys declared for this entity further down. EF Core names
                    // each index after the table and the column.
                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisSatiri");
                });

            // DepoTransferFisSatiriKontrol rows each belong to one DepoTransferFisSatiri and are
            // deleted with it. Both of its indexes are non-unique, so the table can hold several
            // rows with the same KontrolNo for the same line.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    // KontrolNo is required and allows 100 characters. It has its own index below,
                    // which supports lookups by KontrolNo across all lines as well as within one.
                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Tarih is required and has no default in the model, so the code that inserts
                    // a row must supply it.
                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("DepoTransferFisSatiriId");

                    b.HasIndex("KontrolNo");

                    b.ToTable("DepoTransferFisSatiriKontrol");
                });

            // DepoTransferFisi is the header whose Satirlar lines hang off FisId with cascade
            // delete. It references Kullanici twice, through OlusturanId and through DegistirenId.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Up's AlterColumn produces exactly this definition of Aciklama: required,
                    // nvarchar(51). Down's AlterColumn turns it back into nullable nvarchar(max).
                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // BelgeNo holds up to 33 characters and FisNo up to 17. Both are required
                    // text, and neither is indexed or unique.
                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    // CariId is a required int, and CariKod and CariUnvan are stored beside it as
                    // text. There is no foreign key for CariId, so the database keeps these three
                    // columns in step with nothing.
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

                    // Isyeri names allow 61 characters, against 51 for Ambar names. Each matching
                    // No column beside them is a smallint.
                    b.Property<string>("CikisIsyeriAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(61)")
                        .HasMaxLength(61);

                    b.Property<short>("CikisIsyeriNo")
                        .HasColumnType("smallint");

                    // CikisOnayi, GirisOnayi and OnayYapilsin are three independent bits. The
                    // model sets no rule linking them, so any combination of values can be stored.
                    b.Property<bool>("CikisOnayi")
                        .HasColumnType("bit");

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // DonemNo and FirmaNo are smallint, and together with ERPVeritabani they
                    // appear on every table here that owns Satirlar lines. None of the three is
                    // indexed.
                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("DorseNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // Durum is a smallint with no default and no check constraint. Every status
                    // value written to it must fit the smallint range.
                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<bool>("EIrsaliye")
                        .HasColumnType("bit");

                    // ERPStokFisiIslendi is a required bit, while StokFisiERPId and ERPStokFisiNo
                    // are stored separately. The model does not require the three to agree; for
                    // example, true can sit beside a NULL StokFisiERPId.
                    b.Property<bool>("ERPStokFisiIslendi")
                        .HasColumnType("bit");

                    b.Property<string>("ERPStokFisiNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    // ERPVeritabani allows 50 characters here, the same limit it has on every
                    // other table in this model that carries it.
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

                    // FisTarihi is a required datetime2 column, separate from OlusturmaTarihi. The
                    // model does not relate the two.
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

                    b.Property<string>("OzelKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // Plaka, DorseNo and the three Surucu text columns use the same lengths as the
                    // matching columns on the Surucu table: 31, 51, 31, 31 and 16. Values taken
                    // from a Surucu row therefore fit here without truncation.
                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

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

                    // TasiyiciId is nullable, while TasiyiciKodu is required text of up to 13
                    // characters. No relationship is configured for TasiyiciId.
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

                    // Only DegistirenId and OlusturanId are indexed on this table. Lookups from a
                    // line to its header go through FisId on the line table and land on this
                    // table's clustered key.
                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisi");
                });

            // Each DepoTransferiFisSatiriSeriLot row belongs to one DepoTransferFisSatiri through
            // DepoTransferFisSatiriId and carries its own Miktar together with SeriLot and
            // StokYeri ids and codes. Deleting the line deletes these rows. The table name starts
            // with DepoTransferi, unlike its parent's DepoTransferFis prefix, so a search on the
            // parent's prefix will not find it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // BirimId, MalzemeId, SeriLotId, StokYeriId and the two Giris ids are required
                    // ints with no foreign keys. The database checks none of them against any
                    // table and accepts zero in each.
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

                    // SeriLotKodu and StokYeriKodu each allow 101 characters and are required.
                    b.Property<string>("SeriLotKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<short>("SeriLotTuru")
                        .HasColumnType("smallint");

                    // SonKullanmaTarihi is a non-nullable DateTime, so a row cannot leave it
                    // empty. Code that has no value for it still has to write some DateTime.
                    b.Property<DateTime>("SonKullanmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    // The only index on this table is on DepoTransferFisSatiriId. It serves both
                    // the cascade from the line and loading a line's SeriLotlar collection.
                    b.HasIndex("DepoTransferFisSatiriId");

                    b.ToTable("DepoTransferiFisSatiriSeriLot");
                });

            // Many tables in this model reference Kullanici through OlusturanId, DegistirenId or
            // TamamlayanId. Kullanici also owns KullaniciDuzen and KullaniciParametre rows.
            // Whether a Kullanici can be deleted depends on those references: any row pointing at
            // it through a NoAction key blocks the delete.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("Aktif")
                        .HasColumnType("bit");

                    // DonemNo and FirmaNo are nullable here (short?), unlike on the header tables
                    // where they are required. A Kullanici row can therefore exist without either
                    // value.
                    b.Property<short?>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short?>("FirmaNo")
                        .HasColumnType("smallint");

                    // KullaniciAdi is required and limited to 50 characters. It has no index and
                    // no unique constraint in this model, so the database accepts two rows with
                    // the same KullaniciAdi.
                    b.Property<string>("KullaniciAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    // Parola is a required nvarchar(100) column. The model sets nothing about its
                    // content beyond that length.
                    b.Property<string>("Parola")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Rol is free text of up to 50 characters, not a foreign key. The database
                    // keeps no list of allowed values for it.
                    b.Property<string>("Rol")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.ToTable("Kullanici");
                });

            // Each KullaniciDuzen row belongs to one Kullanici through KullaniciId and is deleted
            // with it. The relationship further down uses WithMany() with no name, so Kullanici
            // has no collection for these rows and they are reached only by querying this table.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Deger is required nvarchar(max), so it has no length limit, while Tur beside
                    // it is limited to 50 characters. There is no unique index on KullaniciId and
                    // Tur, so several rows may share both values.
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

                    b.HasIndex("KullaniciId");

                    b.ToTable("KullaniciDuzen");
                });

            // KullaniciParametre has no Id column; its key is the pair of KullaniciId and
            // Parametre. Each Kullanici can therefore hold at most one row per Parametre name, and
            // inserting a second row with the same pair fails with a primary key violation.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    b.Property<int>("KullaniciId")
                        .HasColumnType("int");

                    // Parametre has no IsRequired call, but as part of the primary key it is NOT
                    // NULL anyway. Its 100-character limit also bounds the key.
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Deger is required and unlimited in length, so it can hold any text a
                    // Parametre needs but cannot be used as an index key column.
                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // KullaniciId comes first in the key, so the clustered index groups all rows
                    // of one Kullanici together. EF Core adds no separate index for the
                    // KullaniciId foreign key because the key already starts with it.
                    b.HasKey("KullaniciId", "Parametre");

                    b.ToTable("KullaniciParametre");
                });

            // MalCikisFisSatiri lines belong to a MalCikisFisi through FisId, and their Kontroller
            // and SeriLotlar rows cascade from them. MalCikisHazirlikFisSatiri and
            // MalCikisYuklemeFisSatiri rows also point at a line, but through NoAction keys. A
            // line that still has any of those rows cannot be deleted until they are removed.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Aciklama allows 51 characters, while Aciklama2 and Aciklama3 allow 201 each,
                    // and SatirAciklamasi allows 251. This is the same split used by the
                    // MalzemeAciklamasi columns on transfer lines.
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

                    // Amounts come in pairs, such as BirimFiyat and BirimFiyatDoviz, NetTutar and
                    // NetTutarDoviz, or Tutar and TutarDoviz, and all of them are floats.
                    // DovizKuru and DovizTuru sit beside them, but the database stores each figure
                    // as written and computes none of them from another.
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

                    b.Property<string>("CikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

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

                    // DovizKuruTarihi is a required date, unlike DegistirmeTarihi, so every line
                    // stores a value here.
                    b.Property<DateTime>("DovizKuruTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<string>("Guid")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("HareketOzelKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<string>("HareketOzelKodu2")
                        .IsRequired()
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

                    // IrsaliyeSatiriERPId, SiparisERPId and SiparisSatiriERPId are nullable ints
                    // with no relationship in this model. A line can be stored without any of
                    // them.
                    b.Property<int?>("IrsaliyeSatiriERPId")
                        .HasColumnType("int");

                    b.Property<short>("Izleme")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    // The Kdv columns and their Doviz twins are independent floats. The database
                    // computes none of them from the others and checks no relation between them.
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

                    // PlanlamaMiktari, SiparisMiktari and Miktar are separate required floats, and
                    // no constraint compares them. A line can therefore store a Miktar larger than
                    // its SiparisMiktari.
                    b.Property<double>("PlanlamaMiktari")
                        .HasColumnType("float");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    b.Property<int?>("SiparisERPId")
                        .HasColumnType("int");

                    b.Property<double>("SiparisMiktari")
                        .HasColumnType("float");

                    b.Property<int?>("SiparisSatiriERPId")
                        .HasColumnType("int");

                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    b.Property<bool>("StokYeriTakibi")
                        .HasColumnType("bit");

                    // ToplamHazirlananMiktar, ToplamIndirilenMiktar and ToplamYuklenenMiktar are
                    // plain stored float columns, not computed columns. The database does not
                    // derive them from the MalCikisHazirlikFisSatiri or MalCikisYuklemeFisSatiri
                    // rows that point at this line, so they change only when the application
                    // writes them.
                    b.Property<double>("ToplamHazirlananMiktar")
                        .HasColumnType("float");

                    b.Property<double>("ToplamIndirilenMiktar")
                        .HasColumnType("float");

                    b.Property<double>("ToplamYuklenenMiktar")
                        .HasColumnType("float");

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

                    // The indexes on DegistirenId, FisId and OlusturanId mirror the three
                    // relationships declared for this entity in the relationship group.
                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalCikisFisSatiri");
                });

            // MalCikisFisSatiriKontrol has the same shape as DepoTransferFisSatiriKontrol: a
            // required KontrolNo, a required line id and a Tarih. KontrolNo and the line id each
            // have an index, and neither index is unique.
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

                    b.HasIndex("KontrolNo");

                    b.HasIndex("MalCikisFisSatiriId");

                    b.ToTable("MalCikisFisSatiriKontrol");
                });

            // MalCikisFisSatiriSeriLot has the same columns and lengths as
            // DepoTransferiFisSatiriSeriLot, with MalCikisFisSatiriId as its parent key. Its rows
            // are deleted together with their line.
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

                    // MalCikisFisSatiriId is required, so every row must name an existing
                    // MalCikisFisSatiri. The cascade on that relationship removes these rows
                    // whenever their line is deleted.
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

            // MalCikisFisi is the header for MalCikisFisSatiri lines and MalCikisFisiERPSiparis
            // rows, and both cascade from it. It can also point at a SevkiyatPlaniFisi and at a
            // Surucu through nullable NoAction keys. Deleting either of those fails while a
            // MalCikisFisi refers to it, unless its id is first set to NULL here.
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

                    // BrutTutar, NetTutar and the Toplam columns are stored floats, each with a
                    // Doviz twin where one exists. None of them is a computed column, so the
                    // database does not derive any of them from the MalCikisFisSatiri rows.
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

                    // DovizTuru, DovizTuruGenel and DovizTuruSatirlar are three separate smallints
                    // next to a single float DovizKuru. The model does not relate them to each
                    // other.
                    b.Property<short>("DovizTuruGenel")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruSatirlar")
                        .HasColumnType("smallint");

                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<bool>("EIrsaliye")
                        .HasColumnType("bit");

                    // ERPFisiIslendi is a required bit beside the nullable IrsaliyeERPId and the
                    // required ERPIrsaliyeNo text. Nothing forces these to agree; for example, a
                    // row can hold true while IrsaliyeERPId is NULL.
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

                    // GenelAciklama1 through GenelAciklama6 are six required 51-character texts.
                    // An insert must supply a non-null value for each of the six.
                    b.Property<string>("GenelAciklama1")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama2")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama3")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama4")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama5")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama6")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<int?>("IrsaliyeERPId")
                        .HasColumnType("int");

                    // Islem is a smallint with no listed values. MalKabulFisi has an Islem column
                    // of the same type.
                    b.Property<short>("Islem")
                        .HasColumnType("smallint");

                    b.Property<string>("IsyeriAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(61)")
                        .HasMaxLength(61);

                    b.Property<short>("IsyeriNo")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    // KdvDahil is a required bit, and the model does not use it to derive any
                    // amount column.
                    b.Property<bool>("KdvDahil")
                        .HasColumnType("bit");

                    // MusteriSiparisNo exists on MalCikisFisi but not on MalKabulFisi, although
                    // the two headers share most of their other columns.
                    b.Property<string>("MusteriSiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<double>("NetTutar")
                        .HasColumnType("float");

                    b.Property<double>("NetTutarDoviz")
                        .HasColumnType("float");

                    // OdemeTahsilatPlaniId is nullable, while OdemeTahsilatPlaniKodu is required
                    // text of up to 17 characters. A row without the id still has to store a
                    // non-null code.
                    b.Property<int?>("OdemeTahsilatPlaniId")
                        .HasColumnType("int");

                    b.Property<string>("OdemeTahsilatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("OzelKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<int?>("SatisElemaniId")
                        .HasColumnType("int");

                    b.Property<string>("SatisElemaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    // The SevkiyatAdresi and SevkiyatHesabi groups each pair a nullable id with
                    // required text columns. The ids have no foreign keys, so the database checks
                    // nothing about them.
                    b.Property<string>("SevkiyatAdresiAciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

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

                    // SevkiyatPlaniFisiId is nullable, so a MalCikisFisi can exist without a
                    // SevkiyatPlaniFisi. When it is set, the relationship further down requires it
                    // to match an existing SevkiyatPlaniFisi.Id.
                    b.Property<int?>("SevkiyatPlaniFisiId")
                        .HasColumnType("int");

                    // SevkiyatPlaniKodu allows 51 characters here, while the SevkiyatPlaniKodu
                    // column on SevkiyatPlaniFisi allows 17. Any value taken from a plan therefore
                    // fits here.
                    b.Property<string>("SevkiyatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // SurucuId is nullable and backed by a foreign key to Surucu. The SurucuAd,
                    // SurucuSoyad and SurucuTCNo text columns here are independent of the Surucu
                    // row, so editing that row leaves them unchanged.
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

                    b.Property<string>("TicariIslemGrubuKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    // These Toplam floats also appear on MalKabulFisi, but ToplamTutar below is
                    // found only on MalCikisFisi.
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

                    // SevkiyatPlaniFisiId and SurucuId are indexed in addition to the two
                    // Kullanici keys. SQL Server uses these indexes to check the NoAction
                    // references when a SevkiyatPlaniFisi or Surucu row is deleted.
                    b.HasIndex("SevkiyatPlaniFisiId");

                    b.HasIndex("SurucuId");

                    b.ToTable("MalCikisFisi");
                });

            // MalCikisFisiERPSiparis links a MalCikisFisi to SiparisERPId and SiparisNo values.
            // Its rows are reached through the header's Siparisler collection and are deleted
            // together with the header.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("MalCikisFisiId")
                        .HasColumnType("int");

                    // SiparisERPId is required here, whereas on the line tables it is nullable.
                    // There is no unique index, so the same SiparisERPId can be linked to one
                    // MalCikisFisi more than once.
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

            // MalCikisHazirlikFisSatiri rows belong to a MalCikisHazirlikFisi through FisId with
            // cascade delete, and point at one MalCikisFisSatiri through MalCikisFisSatiriId with
            // NoAction. Deleting the MalCikisHazirlikFisi removes these rows and their Kontroller.
            // Deleting the referenced MalCikisFisSatiri is refused while these rows exist.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    // MalCikisFisNo has the same 17-character limit as FisNo on MalCikisFisi. It
                    // is stored as its own text beside MalCikisFisSatiriId, so it is not derived
                    // from the referenced line and keeps whatever value was written.
                    b.Property<string>("MalCikisFisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<int>("MalCikisFisSatiriId")
                        .HasColumnType("int");

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("SevkiyatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // SiraNo is an int here, while DepoTransferFisSatiri, MalCikisFisSatiri,
                    // MalKabulFisSatiri and SevkiyatPlaniFisSatiri store SiraNo as smallint. A
                    // value such as 40000 fits here but not in those tables.
                    b.Property<int>("SiraNo")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    // The MalCikisFisSatiriId index lets SQL Server check the NoAction reference
                    // quickly when a MalCikisFisSatiri is deleted. It also lets the line's
                    // HazirlikFisSatirlari collection load without a table scan.
                    b.HasIndex("MalCikisFisSatiriId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalCikisHazirlikFisSatiri");
                });

            // MalCikisHazirlikFisSatiriKontrol follows the same Kontrol pattern, with
            // MalCikisHazirlikFisSatiriId as its parent key. Its rows cascade from the preparation
            // line.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("MalCikisHazirlikFisSatiriId")
                        .HasColumnType("int");

                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("KontrolNo");

                    b.HasIndex("MalCikisHazirlikFisSatiriId");

                    b.ToTable("MalCikisHazirlikFisSatiriKontrol");
                });

            // MalCikisHazirlikFisi is a header with audit columns and Satirlar, but unlike
            // MalCikisFisi it carries no amounts, no Cari data and no Surucu data. TamamlayanId
            // adds a third Kullanici reference.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // BelgeNo allows 51 characters here, compared with 33 on DepoTransferFisi,
                    // MalCikisFisi, MalKabulFisi and SevkiyatPlaniFisi.
                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    // FisNo has no IsRequired and no length, so it is a nullable nvarchar(max)
                    // column, unlike the required 17-character FisNo on MalCikisFisi. An
                    // nvarchar(max) column cannot be a key column of a SQL Server index.
                    b.Property<string>("FisNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime>("FisTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    // TamamlamaTarihi and TamamlayanId are both nullable and independent in the
                    // model, so either one can be set without the other.
                    b.Property<DateTime?>("TamamlamaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("TamamlayanId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // TamamlayanId has its own index, matching the optional Tamamlayan
                    // relationship declared in the relationship group.
                    b.HasIndex("TamamlayanId");

                    b.ToTable("MalCikisHazirlikFisi");
                });

            // MalCikisYuklemeFisSatiri has the same columns as MalCikisHazirlikFisSatiri, but its
            // FisId points at MalCikisYuklemeFisi. Its OlusturanId relationship, declared further
            // down, is the only OlusturanId link in this model that cascades.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<string>("MalCikisFisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<int>("MalCikisFisSatiriId")
                        .HasColumnType("int");

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("SevkiyatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<int>("SiraNo")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("MalCikisFisSatiriId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalCikisYuklemeFisSatiri");
                });

            // MalCikisYuklemeFisSatiriKontrol follows the same Kontrol pattern, keyed to
            // MalCikisYuklemeFisSatiriId. Its rows are removed whenever their loading line is
            // removed, including when that line is removed by the Kullanici cascade.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("MalCikisYuklemeFisSatiriId")
                        .HasColumnType("int");

                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("KontrolNo");

                    b.HasIndex("MalCikisYuklemeFisSatiriId");

                    b.ToTable("MalCikisYuklemeFisSatiriKontrol");
                });

            // MalCikisYuklemeFisi matches MalCikisHazirlikFisi column for column, except for the
            // additional required bit ERPFisiIslendi.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<bool>("ERPFisiIslendi")
                        .HasColumnType("bit");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    // FisNo is again a nullable nvarchar(max) column, as on MalCikisHazirlikFisi.
                    b.Property<string>("FisNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTime>("FisTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<DateTime?>("TamamlamaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("TamamlayanId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.HasIndex("TamamlayanId");

                    b.ToTable("MalCikisYuklemeFisi");
                });

            // MalKabulFisSatiri has the columns of MalCikisFisSatiri except the three Toplam
            // Miktar floats, with GirisIzlemeNumarasi in place of CikisIzlemeNumarasi. Its
            // children are Kontroller and SeriLotlar, both cascading from the line. No preparation
            // or loading table points at it.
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

                    // GirisIzlemeNumarasi has the same 24-character limit as CikisIzlemeNumarasi
                    // on MalCikisFisSatiri and GirisCikisIzlemeNumarasi on transfer lines.
                    b.Property<string>("GirisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    b.Property<string>("Guid")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("HareketOzelKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<string>("HareketOzelKodu2")
                        .IsRequired()
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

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

                    b.Property<double>("PlanlamaMiktari")
                        .HasColumnType("float");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    b.Property<int?>("SiparisERPId")
                        .HasColumnType("int");

                    b.Property<double>("SiparisMiktari")
                        .HasColumnType("float");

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

            // MalKabulFisSatiriKontrol follows the same Kontrol pattern, keyed to
            // MalKabulFisSatiriId.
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

                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("KontrolNo");

                    b.HasIndex("MalKabulFisSatiriId");

                    b.ToTable("MalKabulFisSatiriKontrol");
                });

            // MalKabulFisSatiriSeriLot has the same columns as the other SeriLot tables, with
            // MalKabulFisSatiriId as its cascading parent key.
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

            // MalKabulFisi has the header columns of MalCikisFisi except MusteriSiparisNo, the
            // Sevkiyat groups, ToplamTutar and the SevkiyatPlaniFisiId link. It has a SurucuId
            // column, but unlike on MalCikisFisi that column is neither indexed nor backed by a
            // relationship.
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

                    b.Property<string>("GenelAciklama1")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama2")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama3")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama4")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama5")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("GenelAciklama6")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<int?>("IrsaliyeERPId")
                        .HasColumnType("int");

                    b.Property<short>("Islem")
                        .HasColumnType("smallint");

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

                    b.Property<int?>("OdemeTahsilatPlaniId")
                        .HasColumnType("int");

                    b.Property<string>("OdemeTahsilatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("OzelKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<int?>("SatisElemaniId")
                        .HasColumnType("int");

                    b.Property<string>("SatisElemaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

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

                    b.Property<string>("TicariIslemGrubuKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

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

                    // Only the two Kullanici foreign keys are indexed on this table.
                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalKabulFisi");
                });

            // MalKabulFisiERPSiparis is the MalKabulFisi counterpart of MalCikisFisiERPSiparis. It
            // has the same columns and a cascading link to its header.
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

            // RaporTasarimi has no relationships in this model. No foreign key points at it,
            // including YazdirmaGorevi.TasarimId.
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

                    // Data is varbinary(max) and, having no IsRequired, nullable, so a
                    // RaporTasarimi row may have no Data at all. A query that loads the entity
                    // reads the whole value unless it projects the column out.
                    b.Property<byte[]>("Data")
                        .HasColumnType("varbinary(max)");

                    // Tur is an int here, whereas most other Tur columns in this model are
                    // smallint and KullaniciDuzen's Tur is text.
                    b.Property<int>("Tur")
                        .HasColumnType("int");

                    // Yazici is required text of up to 50 characters, the same length as
                    // YazdirmaGorevi.YaziciPC, but the two columns are not linked.
                    b.Property<string>("Yazici")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("RaporTasarimi");
                });

            // SeriLotSablonAlani rows belong to a SeriLotSablonu through SeriLotSablonuId and are
            // deleted with it. Each row is in turn the parent of SeriLotSablonGunlukSonNumara
            // rows, so deleting a SeriLotSablonu removes both levels.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Deger is required text of up to 100 characters.
                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("SeriLotSablonuId")
                        .HasColumnType("int");

                    // SiraNo is a smallint, and there is no unique index on SeriLotSablonuId
                    // together with SiraNo. Two rows of the same SeriLotSablonu can therefore hold
                    // the same SiraNo.
                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("SeriLotSablonuId");

                    b.ToTable("SeriLotSablonAlani");
                });

            // SeriLotSablonGunlukSonNumara stores a SonNumara per SeriLotSablonAlani, per Yil, Ay
            // and Gun, and per ERPVeritabani, FirmaNo and DonemNo. Only SeriLotSablonAlaniId is
            // indexed and no combination of columns is unique, so two rows for the same field and
            // day can coexist.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Ay, Gun and Yil are three separate smallints rather than one date column.
                    // The database therefore accepts combinations that are not real days, such as
                    // Ay 13, or Gun 31 with Ay 2.
                    b.Property<short>("Ay")
                        .HasColumnType("smallint");

                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<short>("Gun")
                        .HasColumnType("smallint");

                    b.Property<int>("SeriLotSablonAlaniId")
                        .HasColumnType("int");

                    // SonNumara is text of up to 100 characters, not a number. Incrementing it
                    // needs parsing, and text order differs from numeric order: "9" sorts after
                    // "10".
                    b.Property<string>("SonNumara")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<short>("Yil")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("SeriLotSablonAlaniId");

                    b.ToTable("SeriLotSablonGunlukSonNumara");
                });

            // SeriLotSablonu is the parent of SeriLotSablonAlani rows. It carries Olusturan and
            // Degistiren references to Kullanici, and the Olusturan link is NoAction.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("SeriLotSablonu");
                });

            // SevkiyatPlaniFisSatiri lines belong to a SevkiyatPlaniFisi through FisId. They share
            // most columns with MalCikisFisSatiri and add Cari, Sevkiyat and SiparisNo texts plus
            // the Planlanan and SevkEdilen floats. Their Kontroller and SeriLotlar rows cascade
            // from them.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", b =>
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

                    b.Property<double>("Carpan1")
                        .HasColumnType("float");

                    b.Property<double>("Carpan2")
                        .HasColumnType("float");

                    b.Property<string>("CikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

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

                    b.Property<string>("Guid")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("HareketOzelKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<string>("HareketOzelKodu2")
                        .IsRequired()
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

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

                    b.Property<double>("PlanlamaMiktari")
                        .HasColumnType("float");

                    // PlanlananAgirlik, PlanlananHacim, SevkEdilenAgirlik, SevkEdilenHacim and
                    // SevkEdilenMiktar are stored floats that the database does not compute. No
                    // constraint compares them with AracIstiapHaddiM3 or AracIstiapHaddiTon on the
                    // header.
                    b.Property<double>("PlanlananAgirlik")
                        .HasColumnType("float");

                    b.Property<double>("PlanlananHacim")
                        .HasColumnType("float");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    b.Property<double>("SevkEdilenAgirlik")
                        .HasColumnType("float");

                    b.Property<double>("SevkEdilenHacim")
                        .HasColumnType("float");

                    b.Property<double>("SevkEdilenMiktar")
                        .HasColumnType("float");

                    b.Property<string>("SevkiyatAdresiAciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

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

                    b.Property<int?>("SiparisERPId")
                        .HasColumnType("int");

                    b.Property<double>("SiparisMiktari")
                        .HasColumnType("float");

                    // SiparisNo allows 17 characters here, the same as on the three ERPSiparis
                    // link tables.
                    b.Property<string>("SiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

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

                    b.ToTable("SevkiyatPlaniFisSatiri");
                });

            // SevkiyatPlaniFisSatiriKontrol follows the same Kontrol pattern, keyed to
            // SevkiyatPlaniFisSatiriId.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("SevkiyatPlaniFisSatiriId")
                        .HasColumnType("int");

                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("KontrolNo");

                    b.HasIndex("SevkiyatPlaniFisSatiriId");

                    b.ToTable("SevkiyatPlaniFisSatiriKontrol");
                });

            // SevkiyatPlaniFisSatiriSeriLot has the same columns as the other SeriLot tables, with
            // SevkiyatPlaniFisSatiriId as its cascading parent key.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b =>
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

                    b.Property<int>("SevkiyatPlaniFisSatiriId")
                        .HasColumnType("int");

                    b.Property<DateTime>("SonKullanmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("SevkiyatPlaniFisSatiriId");

                    b.ToTable("SevkiyatPlaniFisSatiriSeriLot");
                });

            // SevkiyatPlaniFisi is a header whose Satirlar and Siparisler rows cascade from it,
            // and it is the parent side of the optional MalCikisFisi link through MalCikisFisleri.
            // Deleting a plan removes its lines, their Kontroller and SeriLotlar, and its
            // Siparisler. The delete fails, however, while any MalCikisFisi still refers to the
            // plan.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", b =>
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

                    b.Property<double>("AracIstiapHaddiM3")
                        .HasColumnType("float");

                    b.Property<double>("AracIstiapHaddiTon")
                        .HasColumnType("float");

                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    // CikisDurumu and Durum are two separate smallints, and
                    // MalCikisFisleriOlusturuldu is a separate bit. The model keeps all three
                    // independent.
                    b.Property<short>("CikisDurumu")
                        .HasColumnType("smallint");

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

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<DateTime>("FisTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("IsyeriAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(61)")
                        .HasMaxLength(61);

                    b.Property<short>("IsyeriNo")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<bool>("MalCikisFisleriOlusturuldu")
                        .HasColumnType("bit");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("OzelKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // SevkiyatPlaniKodu here is required and limited to 17 characters, and it has
                    // no index or unique constraint.
                    b.Property<string>("SevkiyatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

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

                    b.Property<DateTime?>("TamamlamaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("TamamlayanId")
                        .HasColumnType("int");

                    b.Property<int?>("TasiyiciId")
                        .HasColumnType("int");

                    b.Property<string>("TasiyiciKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(13)")
                        .HasMaxLength(13);

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // SurucuId and TamamlayanId get indexes next to the audit keys. The
                    // relationship on SurucuId uses WithMany() without a name, so Surucu exposes
                    // MalCikisFisleri but no collection of SevkiyatPlaniFisi rows.
                    b.HasIndex("SurucuId");

                    b.HasIndex("TamamlayanId");

                    b.ToTable("SevkiyatPlaniFisi");
                });

            // SevkiyatPlaniFisiERPSiparis is the plan-level counterpart of the other ERPSiparis
            // tables. It has the same three data columns and a cascading link to its header.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiERPSiparis", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("SevkiyatPlaniFisiId")
                        .HasColumnType("int");

                    b.Property<int>("SiparisERPId")
                        .HasColumnType("int");

                    b.Property<string>("SiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.HasKey("Id");

                    b.HasIndex("SevkiyatPlaniFisiId");

                    b.ToTable("SevkiyatPlaniFisiERPSiparis");
                });

            // SistemParametre is a key-value table keyed by Parametre alone, so each name appears
            // once in the table. Inserting an existing Parametre fails on the primary key. The
            // table has no Id column and no relationships.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SistemParametre", b =>
                {
                    // Because Parametre is the whole primary key, it is NOT NULL without
                    // IsRequired. Keys are compared under the column's collation, so under a
                    // case-insensitive collation the names Abc and ABC collide.
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Parametre");

                    b.ToTable("SistemParametre");
                });

            // Surucu holds Plaka, DorseNo and three Surucu texts, with the same lengths as the
            // header tables that repeat them. MalCikisFisi and SevkiyatPlaniFisi point at it
            // through nullable NoAction keys, so deleting a Surucu fails while either table refers
            // to it.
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

            // UretimSarfDepoTransferFisSatiri rows belong to a DepoTransferFisSatiri, are reached
            // through its UretimSarflar collection, and are deleted with it.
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

                    // UretimSarfId and BirimId are required ints with no foreign key, so the
                    // database does not check them against any table.
                    b.Property<int>("UretimSarfId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DepoTransferFisSatiriId");

                    b.ToTable("UretimSarfDepoTransferFisSatiri");
                });

            // YazdirmaGorevi is the table Up changes, and its definition here includes the new
            // Parametreler column. Besides the audit references to Kullanici, it has KayitId and
            // TasarimId, which no relationship covers.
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

                    // KayitId is a required int with no foreign key, so the database accepts any
                    // value, including zero.
                    b.Property<int>("KayitId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    // Parametreler is shown here as Up adds it: required nvarchar(max). Rows
                    // written through this model must supply a non-null value, and rows that
                    // existed when Up ran hold the column default.
                    b.Property<string>("Parametreler")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // TasarimId is a required int with no relationship to RaporTasarimi or to any
                    // other table in this model.
                    b.Property<int>("TasarimId")
                        .HasColumnType("int");

                    // Yazdirildi is a required bit and the second column of the composite index
                    // below.
                    b.Property<bool>("Yazdirildi")
                        .HasColumnType("bit");

                    // YaziciPC is required text of up to 50 characters and the leading column of
                    // the composite index.
                    b.Property<string>("YaziciPC")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // This is a non-unique composite index on YaziciPC, then Yazdirildi. A query
                    // that filters on YaziciPC alone, or on YaziciPC with Yazdirildi = 0, can seek
                    // on it. A filter on Yazdirildi alone cannot seek on it, because YaziciPC
                    // comes first.
                    b.HasIndex("YaziciPC", "Yazdirildi");

                    b.ToTable("YazdirmaGorevi");
                });

            // YaziciTerminal holds an Ad of up to 50 characters and an Aciklama of up to 100, and
            // it has no relationships. No foreign key links YazdirmaGorevi.YaziciPC to Ad,
            // although both allow 50 characters.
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

            // This second group of Entity calls revisits entities declared above and adds only
            // their relationships, which EF Core merges into the same entity types. Here the link
            // is a required many-to-one from BarkodSablonAlani to BarkodSablonu.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // WithMany names Alanlar as the inverse collection on BarkodSablonu, so both
                    // navigations describe one foreign key. Cascade makes the database delete a
                    // BarkodSablonu's Alanlar rows together with it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", "BarkodSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("BarkodSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    // This is an optional link to Kullanici through DegistirenId. With no
                    // OnDelete, EF Core's default for optional relationships applies:
                    // ClientSetNull, which sets the key to NULL only on rows tracked in the same
                    // context and creates the database constraint without a cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is the required link from a transfer line to its header. Deleting a
                    // DepoTransferFisi deletes its Satirlar, and the line-level cascades then
                    // delete their Kontroller, SeriLotlar and UretimSarflar rows as part of the
                    // same DELETE statement.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // OlusturanId uses NoAction, so SQL Server refuses to delete that Kullanici
                    // while any DepoTransferFisSatiri refers to it. The DELETE fails as a whole
                    // and leaves the lines untouched.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    // The Kontroller collection on DepoTransferFisSatiri is the inverse here, and
                    // each Kontrol row is deleted with its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
                {
                    // The header's Degistiren link follows the same optional default as on its
                    // lines, so a NULL DegistirenId is valid.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // The header's Olusturan link is NoAction. A Kullanici that appears here
                    // cannot be deleted until this header is deleted or its OlusturanId points at
                    // another Kullanici.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b =>
                {
                    // The SeriLotlar collection on DepoTransferFisSatiri is the inverse, and
                    // deleting the line deletes these rows.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    // This link is required and cascading, so deleting a Kullanici deletes its
                    // KullaniciDuzen rows. That happens only if no NoAction reference elsewhere
                    // refuses the delete first.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                        .WithMany()
                        .HasForeignKey("KullaniciId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    // The Parametreler collection on Kullanici is the inverse, and a Kullanici's
                    // parameter rows go with it on delete. Because KullaniciId is also the first
                    // key column, the foreign key reuses the primary key index.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                        .WithMany("Parametreler")
                        .HasForeignKey("KullaniciId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b =>
                {
                    // This optional Degistiren link on MalCikisFisSatiri uses the default
                    // ClientSetNull behaviour, with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // For example, deleting a MalCikisFisi cascades to its lines. If any of those
                    // lines is still referenced by a MalCikisHazirlikFisSatiri or
                    // MalCikisYuklemeFisSatiri through their NoAction keys, the cascade hits that
                    // restriction and the whole delete of the MalCikisFisi fails.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This NoAction Olusturan link keeps a Kullanici from being deleted while any
                    // MalCikisFisSatiri still names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b =>
                {
                    // The Kontroller collection on MalCikisFisSatiri is the inverse, and each row
                    // cascades from its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b =>
                {
                    // The SeriLotlar collection on MalCikisFisSatiri is the inverse, and each row
                    // cascades from its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", b =>
                {
                    // This optional Degistiren link on the MalCikisFisi header uses the default
                    // behaviour, with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // MalCikisFisi names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // This optional link is exposed on SevkiyatPlaniFisi as MalCikisFisleri.
                    // Because it is NoAction, a plan cannot be deleted while MalCikisFisi rows
                    // point at it; clearing SevkiyatPlaniFisiId on those rows first allows the
                    // delete.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "SevkiyatPlaniFisi")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SevkiyatPlaniFisiId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // This optional NoAction link to Surucu is exposed as MalCikisFisleri on
                    // Surucu. A Surucu with any such MalCikisFisi cannot be deleted.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SurucuId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    // The Siparisler collection on MalCikisFisi is the inverse, and these rows
                    // cascade from their header.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "MalCikisFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("MalCikisFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", b =>
                {
                    // This optional Degistiren link on preparation lines uses the default
                    // behaviour, with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Preparation lines cascade from their MalCikisHazirlikFisi header through the
                    // Satirlar collection.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This required NoAction link is exposed as HazirlikFisSatirlari on
                    // MalCikisFisSatiri. Deleting such a MalCikisFisSatiri, directly or through
                    // its header's cascade, fails while preparation lines point at it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("HazirlikFisSatirlari")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // preparation line names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiriKontrol", b =>
                {
                    // The Kontroller collection on MalCikisHazirlikFisSatiri is the inverse, and
                    // each row cascades from its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", "MalCikisHazirlikFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisHazirlikFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", b =>
                {
                    // This optional Degistiren link on the preparation header uses the default
                    // behaviour, with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // preparation header names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // This optional Tamamlayan link has no OnDelete, so the default applies and a
                    // NULL TamamlayanId is valid.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b =>
                {
                    // This optional Degistiren link on loading lines uses the default behaviour,
                    // with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Loading lines cascade from their MalCikisYuklemeFisi header through the
                    // Satirlar collection.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This required NoAction link is exposed as YuklemeFisSatirlari on
                    // MalCikisFisSatiri. It blocks deleting that line while loading lines point at
                    // it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("YuklemeFisSatirlari")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // This OlusturanId link cascades, so deleting the Kullanici deletes every
                    // MalCikisYuklemeFisSatiri whose OlusturanId holds it, together with those
                    // lines' Kontroller. The delete still fails if the same Kullanici is
                    // referenced through any NoAction key, such as OlusturanId on a
                    // MalCikisYuklemeFisi.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiriKontrol", b =>
                {
                    // The Kontroller collection on MalCikisYuklemeFisSatiri is the inverse, and
                    // each row cascades from its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", "MalCikisYuklemeFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisYuklemeFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", b =>
                {
                    // This optional Degistiren link on the loading header uses the default
                    // behaviour, with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // loading header names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // This optional Tamamlayan link on the loading header has no OnDelete, so the
                    // default applies.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", b =>
                {
                    // This optional Degistiren link on MalKabulFisSatiri uses the default
                    // behaviour, with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // MalKabulFisSatiri lines cascade from their MalKabulFisi through the Satirlar
                    // collection. No NoAction reference points at these lines, so their cascade
                    // cannot be blocked from below.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // MalKabulFisSatiri names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriKontrol", b =>
                {
                    // The Kontroller collection on MalKabulFisSatiri is the inverse, and each row
                    // cascades from its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b =>
                {
                    // The SeriLotlar collection on MalKabulFisSatiri is the inverse, and each row
                    // cascades from its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", b =>
                {
                    // This optional Degistiren link on the MalKabulFisi header uses the default
                    // behaviour, with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // MalKabulFisi names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisiERPSiparis", b =>
                {
                    // The Siparisler collection on MalKabulFisi is the inverse, and these rows
                    // cascade from their header.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "MalKabulFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("MalKabulFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b =>
                {
                    // The Alanlar collection on SeriLotSablonu is the inverse, and these rows are
                    // deleted with the SeriLotSablonu.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", "SeriLotSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("SeriLotSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b =>
                {
                    // This is the second level of the cascade. Deleting a SeriLotSablonAlani
                    // deletes its SeriLotSablonGunlukSonNumaralar rows, so removing a
                    // SeriLotSablonu clears both tables beneath it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", "SeriLotSablonAlani")
                        .WithMany("SeriLotSablonGunlukSonNumaralar")
                        .HasForeignKey("SeriLotSablonAlaniId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", b =>
                {
                    // This optional Degistiren link on SeriLotSablonu uses the default behaviour,
                    // with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // SeriLotSablonu names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", b =>
                {
                    // This optional Degistiren link on plan lines uses the default behaviour, with
                    // no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Plan lines cascade from their SevkiyatPlaniFisi through the Satirlar
                    // collection.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // plan line names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriKontrol", b =>
                {
                    // The Kontroller collection on SevkiyatPlaniFisSatiri is the inverse, and each
                    // row cascades from its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b =>
                {
                    // The SeriLotlar collection on SevkiyatPlaniFisSatiri is the inverse, and each
                    // row cascades from its line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", b =>
                {
                    // This optional Degistiren link on the plan header uses the default behaviour,
                    // with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // SevkiyatPlaniFisi names it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // This optional NoAction link to Surucu uses WithMany() with no inverse name.
                    // Surucu deletion is refused while a plan refers to it, even though Surucu has
                    // no navigation for plans.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                        .WithMany()
                        .HasForeignKey("SurucuId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // This optional Tamamlayan link on the plan header has no OnDelete, so the
                    // default applies.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiERPSiparis", b =>
                {
                    // The Siparisler collection on SevkiyatPlaniFisi is the inverse, and these
                    // rows cascade from their plan.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "SevkiyatPlaniFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("SevkiyatPlaniFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.UretimSarfDepoTransferFisSatiri", b =>
                {
                    // The UretimSarflar collection on DepoTransferFisSatiri is the inverse, and
                    // these rows cascade from their line and so, in turn, from the transfer
                    // header.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("UretimSarflar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b =>
                {
                    // This optional Degistiren link on YazdirmaGorevi uses the default behaviour,
                    // with no database cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This NoAction Olusturan link protects the Kullanici from deletion while a
                    // YazdirmaGorevi names it. Up's new Parametreler column does not take part in
                    // any relationship.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });
        }
    }
}
