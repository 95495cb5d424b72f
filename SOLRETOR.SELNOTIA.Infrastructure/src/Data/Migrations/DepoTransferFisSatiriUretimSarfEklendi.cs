/*
 * Describes, for Entity Framework Core, the SQL Server schema of SELNOTIADbContext as it stands
 * once the DepoTransferFisSatiriUretimSarfEklendi migration has run: every table, column type,
 * length, nullability, key, index and foreign key. BuildTargetModel builds it in two passes over
 * one ModelBuilder. First come each entity's scalar columns, keys, indexes and table name, then a
 * second run of Entity calls that adds only relationships, so every entity a foreign key points at
 * already exists. Entities are named by full type-name strings rather than CLR types, so this
 * description does not follow later edits to the model classes. The new
 * DepoTransferFisSatiriUretimSarf table hangs off DepoTransferFisSatiri by a cascading required
 * key.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250908080746_DepoTransferFisSatiriUretimSarfEklendi")]
    public partial class DepoTransferFisSatiriUretimSarfEklendi : Migration
    {
        /// <summary>
        /// EF Core calls this with an empty ModelBuilder. Nothing is returned; the builder itself
        /// holds the result. Each Entity call either creates the entity or reopens one made
        /// earlier, which is why every type appears twice, once with columns and once with
        /// relationships. Editing this method changes what EF believes the schema to be after this
        /// migration. It does not touch the database.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Model-wide settings apply to every table below. Identifiers may be up to 128
            // characters, which is SQL Server's own limit for names. Identity columns are the
            // default way integer keys get their values. The ProductVersion annotation records
            // which EF Core release built this model.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.32")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Each row is one field of a BarkodSablonu. The required BarkodSablonuId ties it to
            // exactly one template, and the relationship pass further down deletes the fields
            // together with that template.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // Identity key: SQL Server assigns the value on insert. A new entity must be
                    // added with Id left at 0, and EF reads the assigned number back after
                    // SaveChanges. The same pattern repeats for every Id property in this model.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // This is a non-nullable int, so a field row cannot exist without a template.
                    // The index and cascade that go with this key are declared below.
                    b.Property<int>("BarkodSablonuId")
                        .HasColumnType("int");

                    // BaslangicIndeksi and Uzunluk are plain ints with no check constraint, so the
                    // schema itself accepts any value, including negative ones. Whatever range or
                    // non-overlap rule applies between a template's fields must be kept by the
                    // code that writes them.
                    b.Property<int>("BaslangicIndeksi")
                        .HasColumnType("int");

                    // IsRequired maps to NOT NULL, so the database rejects a null Format.
                    // HasMaxLength and nvarchar(50) agree on 50 characters. SQL Server refuses a
                    // longer value when the row is written rather than cutting it short.
                    b.Property<string>("Format")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    // Once and Sonra each hold at most 10 characters and are both NOT NULL. A
                    // value of 11 characters fails at save time, not at assignment.
                    b.Property<string>("Once")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Sonra")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // Tur and VeriTuru are smallint, the database form of a C# short. Each holds
                    // only -32768 to 32767, and any number outside that range cannot reach this
                    // column.
                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.Property<int>("Uzunluk")
                        .HasColumnType("int");

                    b.Property<short>("VeriTuru")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    // This index backs the foreign key to BarkodSablonu. Loading all fields of one
                    // template, or deleting a template with its cascade, can seek on it instead of
                    // scanning the table.
                    b.HasIndex("BarkodSablonuId");

                    b.ToTable("BarkodSablonAlani");
                });

            // This is the parent of BarkodSablonAlani through its Alanlar collection. It has only
            // an Id and a 100-character Aciklama, and none of the Olusturan or Degistiren audit
            // columns carried by the document tables.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Aciklama is NOT NULL and capped at 100 characters. Nothing makes it unique,
                    // so two templates may share a description.
                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.HasKey("Id");

                    b.ToTable("BarkodSablonu");
                });

            // Bolum rows form a tree. UstBolumId points at another Bolum, and the relationship
            // pass declares it as an optional self-reference with no collection on the parent
            // side.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Ad allows 101 characters, one more than the round hundred used by other
                    // tables' Aciklama columns. Any code that validates lengths must use 101 here.
                    b.Property<string>("Ad")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<string>("AmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // AmbarNo is nullable, unlike AmbarNo in the document tables, so a Bolum may
                    // exist without one. AmbarAdi, by contrast, is NOT NULL and must always hold a
                    // string.
                    b.Property<short?>("AmbarNo")
                        .HasColumnType("smallint");

                    // Boylam, and Enlem below, are decimal(18,2), so only two digits after the
                    // point are kept. A value such as 41.0082 cannot be stored exactly and comes
                    // back with two decimals.
                    b.Property<decimal>("Boylam")
                        .HasColumnType("decimal(18,2)");

                    // ERPVeritabani, with FirmaNo below, appears on many tables in this model. It
                    // is a NOT NULL string of up to 50 characters with no foreign key and no
                    // index, so rows are not filtered by it through any index.
                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<decimal>("Enlem")
                        .HasColumnType("decimal(18,2)");

                    // FirmaNo is a non-nullable smallint here. In Kullanici the same column is
                    // nullable, so joins between the two on FirmaNo must handle null on the
                    // Kullanici side.
                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    // UstBolumId is null for a Bolum with no parent; otherwise it holds the Id of
                    // another Bolum. A walk up the UstBolum chain ends at the row whose UstBolumId
                    // is null.
                    b.Property<int?>("UstBolumId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // This index lets the children of one Bolum be found by seeking on UstBolumId
                    // rather than scanning every Bolum.
                    b.HasIndex("UstBolumId");

                    b.ToTable("Bolum");
                });

            // Each row is one line of a DepoTransferFisi. The relationship pass makes FisId a
            // required cascading key. Kontroller, UretimSarflar and SeriLotlar are in turn
            // cascading children of the line, so deleting a transfer removes its lines and
            // everything beneath them.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Birim is a NOT NULL text copy of at most 11 characters, stored beside
                    // BirimId. The schema does not check that the two agree.
                    b.Property<string>("Birim")
                        .IsRequired()
                        .HasColumnType("nvarchar(11)")
                        .HasMaxLength(11);

                    // BirimId, and BirimSetiId below, carry no foreign key in this model. The
                    // database does not check that the numbers refer to anything, so a stale id is
                    // stored without error.
                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("BirimSetiId")
                        .HasColumnType("int");

                    // Carpan1 and Carpan2 are SQL float, which is a C# double. They hold binary
                    // floating-point values, so a factor like 0.1 is stored as the nearest binary
                    // fraction rather than exactly.
                    b.Property<double>("Carpan1")
                        .HasColumnType("float");

                    b.Property<double>("Carpan2")
                        .HasColumnType("float");

                    // The line stores its own CikisAmbarAdi/No and GirisAmbarAdi/No, while
                    // DepoTransferFisi has columns of the same names. No constraint forces a
                    // line's warehouses to match its header's.
                    b.Property<string>("CikisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("CikisAmbarNo")
                        .HasColumnType("smallint");

                    // DegistirenId and DegistirmeTarihi are both nullable, while OlusturanId and
                    // OlusturmaTarihi are not. Every line therefore has a creator and creation
                    // time, but may lack modifier fields, and the schema does not require the two
                    // modifier columns to be null or set together.
                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // FisAltSatiri is a NOT NULL bit, so a line is either flagged or not; a new
                    // entity carries false unless code sets it.
                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    // This is the required foreign key to DepoTransferFisi. It is indexed below
                    // and cascades on delete in the relationship pass, so a line cannot outlive
                    // its transfer.
                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<string>("GirisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("GirisAmbarNo")
                        .HasColumnType("smallint");

                    // GirisCikisIzlemeNumarasi holds at most 24 characters and is NOT NULL.
                    // DepoTransferiFisSatiriSeriLot has a column of the same name and size that is
                    // part of its composite index.
                    b.Property<string>("GirisCikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    // Guid is an nvarchar(100) string, not a uniqueidentifier, and has neither
                    // index nor unique constraint. Two lines may hold the same text, and a lookup
                    // by Guid reads the whole table.
                    b.Property<string>("Guid")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // HareketOzelKodu allows 16 characters and HareketOzelKodu2 allows 40. The
                    // same pair with the same limits recurs on the other line tables, so values
                    // copied between them fit without cutting.
                    b.Property<string>("HareketOzelKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<string>("HareketOzelKodu2")
                        .IsRequired()
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

                    // Izleme is a non-nullable smallint. The schema puts no range on it beyond
                    // smallint's own -32768 to 32767.
                    b.Property<short>("Izleme")
                        .HasColumnType("smallint");

                    // KayitStatusu is an int with no index. Any filter on it, for example to skip
                    // rows with a particular status, scans within whatever other index the query
                    // uses.
                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    // MalzemeAciklamasi allows 51 characters, but MalzemeAciklamasi2 and 3 allow
                    // 201. Text moved from the second or third column into the first can exceed
                    // its limit.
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

                    // MalzemeId has no foreign key and no index on this table. The database
                    // neither checks it nor helps a search by material here.
                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<string>("MalzemeKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    // Miktar is float. Sums should be compared with a tolerance, since 0.1 plus
                    // 0.2 in binary floating point is not exactly 0.3.
                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    // OlusturanId is required, and the relationship pass links it to Kullanici
                    // with NoAction. Deleting a Kullanici who created any line is refused by the
                    // database while such lines remain.
                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    // OlusturmaTarihi is datetime2 and NOT NULL. A DateTime left at its default
                    // value is inside datetime2's range, so it is stored rather than rejected.
                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    // SiraNo is a smallint, so a line number can go no higher than 32767. Nothing
                    // makes it unique within a transfer.
                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    // StokFisSatiriERPId is a nullable int with no foreign key. A null means no
                    // ERP line id has been recorded for this row.
                    b.Property<int?>("StokFisSatiriERPId")
                        .HasColumnType("int");

                    b.Property<bool>("StokYeriTakibi")
                        .HasColumnType("bit");

                    // VaryantId is nullable, while VaryantKodu is NOT NULL and Varyantli is a NOT
                    // NULL bit. A line without a variant therefore still needs some string in
                    // VaryantKodu.
                    b.Property<int?>("VaryantId")
                        .HasColumnType("int");

                    b.Property<string>("VaryantKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    b.Property<bool>("Varyantli")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    // EF creates one single-column index per foreign key, on DegistirenId, FisId
                    // and OlusturanId. These let lines be found by header or by user without a
                    // table scan.
                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisSatiri");
                });

            // Each row records one check against a DepoTransferFisSatiri. It is removed by cascade
            // when its line is deleted.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // This required key ties the check to its line. It is indexed below so the
                    // checks of one line can be read by a seek.
                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    // KontrolNo is NOT NULL, up to 100 characters, and indexed but not unique. The
                    // same number may be recorded more than once for one line or across lines.
                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Tarih is a NOT NULL datetime2 and has no index, so ordering checks by time
                    // reads all rows selected by another index.
                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("DepoTransferFisSatiriId");

                    // This index is non-unique. A search by KontrolNo alone can seek on it across
                    // every line, which the index on DepoTransferFisSatiriId cannot serve.
                    b.HasIndex("KontrolNo");

                    b.ToTable("DepoTransferFisSatiriKontrol");
                });

            // This table is the one the migration adds. Each row attaches a production consumption
            // entry to a DepoTransferFisSatiri through a required key that cascades, so the rows
            // disappear with their line and, through it, with the transfer.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriUretimSarf", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // This required foreign key holds the Id of the owning DepoTransferFisSatiri.
                    // One line may have many such rows, reached through its UretimSarflar
                    // collection.
                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    // Miktar here and UretimSarfMiktari below are separate float columns. The
                    // schema does not relate them, so neither is derived from the other by the
                    // database.
                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    // UretimId has no foreign key and no index. The database stores whatever
                    // integer is given without checking it.
                    b.Property<int>("UretimId")
                        .HasColumnType("int");

                    // UretimNo is NOT NULL and limited to 25 characters. It is stored next to
                    // UretimId with no constraint that the two match.
                    b.Property<string>("UretimNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    // UretimSarfId is indexed but has no foreign key and is not unique. Several
                    // rows, even under different lines, may carry the same value.
                    b.Property<int>("UretimSarfId")
                        .HasColumnType("int");

                    // UretimSarfMiktari is a float, so the same rounding caution applies as for
                    // Miktar when values are summed or compared.
                    b.Property<double>("UretimSarfMiktari")
                        .HasColumnType("float");

                    b.HasKey("Id");

                    // This index supports loading a line's UretimSarflar and the cascade that
                    // removes them when the line is deleted.
                    b.HasIndex("DepoTransferFisSatiriId");

                    // This lets every row that names one UretimSarfId be found by a seek, from
                    // whichever transfer line it belongs to.
                    b.HasIndex("UretimSarfId");

                    b.ToTable("DepoTransferFisSatiriUretimSarf");
                });

            // DepoTransferFisi is the header of a transfer. Its lines cascade from it. It may also
            // point at one MalCikisFisi through a nullable key, which a filtered unique index
            // limits to one transfer per MalCikisFisi.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Aciklama is limited to 51 characters here, while BarkodSablonu and others
                    // allow 100 for the same name. Code sharing a validator across tables must use
                    // each table's own limit.
                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // BelgeNo allows 33 characters, the same as MalCikisFisi and MalKabulFisi.
                    // MalCikisHazirlikFisi and MalCikisYuklemeFisi allow 51.
                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    // CariId, with CariKod and CariUnvan, has no foreign key. The three are stored
                    // as given, with no check that they describe the same party.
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

                    // The header has its own exit and entry warehouse and workplace numbers and
                    // names. Each number is a NOT NULL smallint, and each name is a NOT NULL
                    // string of 51 or 61 characters.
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

                    // CikisOnayi, GirisOnayi, OnayYapilsin and the other bool columns are NOT NULL
                    // bits. A new entity carries false unless code sets it before saving.
                    b.Property<bool>("CikisOnayi")
                        .HasColumnType("bit");

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // DonemNo and FirmaNo are NOT NULL smallints on this header, beside
                    // ERPVeritabani, and none of the three is indexed.
                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("DorseNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // DovizTuruGenel and DovizTuruSatirlar are two separate smallints. The schema
                    // does not require them to be equal.
                    b.Property<short>("DovizTuruGenel")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruSatirlar")
                        .HasColumnType("smallint");

                    // Durum is a NOT NULL smallint with no index. Selecting transfers by Durum
                    // reads every header.
                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    // EIrsaliye is a NOT NULL bit that defaults to false on a new entity.
                    b.Property<bool>("EIrsaliye")
                        .HasColumnType("bit");

                    // ERPStokFisiIslendi is a bit, ERPStokFisiNo a NOT NULL 17-character string
                    // and StokFisiERPId a nullable int. The schema does not link the three, so the
                    // flag can be true while StokFisiERPId is still null.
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

                    // FisNo is NOT NULL and up to 17 characters, with no index or unique
                    // constraint. The schema itself allows two transfers with the same number, and
                    // an 18-character number fails at save time.
                    b.Property<string>("FisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    // FisTarihi is a non-nullable datetime2 with no index, so date-range queries
                    // on transfers scan the table.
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

                    // MalCikisFisiId is nullable. It is the key side of the one-to-one link to
                    // MalCikisFisi, and the filtered unique index below allows many nulls but only
                    // one transfer for each MalCikisFisi.
                    b.Property<int?>("MalCikisFisiId")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    // OnayYapilsin is a NOT NULL bit stored beside CikisOnayi and GirisOnayi; no
                    // constraint relates the three flags.
                    b.Property<bool>("OnayYapilsin")
                        .HasColumnType("bit");

                    // OzelKod is NOT NULL and capped at 10 characters, the same limit as OzelKod
                    // in the other document headers.
                    b.Property<string>("OzelKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // StokFisiERPId is nullable and has no foreign key or index. A null means no
                    // ERP stock document id is recorded.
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

                    // SurucuAd, SurucuSoyad and SurucuTCNo are kept as plain text of 31, 31 and 16
                    // characters. Unlike MalCikisFisi, this table has no SurucuId, so a transfer
                    // names a driver without linking to a Surucu row.
                    b.Property<string>("SurucuTCNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    // TasiyiciId is nullable with no foreign key, and TasiyiciKodu beside it is
                    // NOT NULL. A transfer can carry a code with no id.
                    b.Property<int?>("TasiyiciId")
                        .HasColumnType("int");

                    b.Property<string>("TasiyiciKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(13)")
                        .HasMaxLength(13);

                    // TeslimAlan and TeslimEden are NOT NULL strings of up to 201 characters each.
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

                    // Unique only where MalCikisFisiId is not null. Any number of transfers may
                    // have no MalCikisFisi, but if two both hold 7, the second write fails. SQL
                    // Server would otherwise count nulls as equal and allow only one.
                    b.HasIndex("MalCikisFisiId")
                        .IsUnique()
                        .HasFilter("[MalCikisFisiId] IS NOT NULL");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisi");
                });

            // Each row records one serial or lot movement of a DepoTransferFisSatiri. It cascades
            // from its line. It may point at two StokYeri rows, one for exit and one for entry,
            // both through NoAction links.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AmbarTransferiCikisSeriLotHareketiId and
                    // AmbarTransferiGirisSeriLotHareketiId are NOT NULL ints with no foreign key.
                    // The database stores them unchecked.
                    b.Property<int>("AmbarTransferiCikisSeriLotHareketiId")
                        .HasColumnType("int");

                    b.Property<int>("AmbarTransferiGirisSeriLotHareketiId")
                        .HasColumnType("int");

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    // The ERP stock location ids and codes are non-null, while the SELNOTIA ones below
                    // are nullable links to StokYeri. A row can therefore name an ERP location
                    // that has no matching StokYeri.
                    b.Property<int>("ERPCikisStokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("ERPCikisStokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<int>("ERPGirisStokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("ERPGirisStokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    // GirisCikisIzlemeNumarasi is the last column of the composite index below. At
                    // 24 characters it takes up to 48 bytes of key, so the whole key is at most 60
                    // bytes.
                    b.Property<string>("GirisCikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    // GirisSeriLotHareketiId and GirisStokFisSatiriId are required ints with no
                    // foreign key. They are present on each of the serial-lot tables in this
                    // model.
                    b.Property<int>("GirisSeriLotHareketiId")
                        .HasColumnType("int");

                    b.Property<int>("GirisStokFisSatiriId")
                        .HasColumnType("int");

                    // MalzemeId is the third column of the composite index. A query can seek on it
                    // only when both stock location ids are fixed by equality.
                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    // Miktar is a float per serial-lot row. The schema does not require the rows
                    // of one line to add up to the line's Miktar.
                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    // SELNOTIACikisStokYeriId and SELNOTIAGirisStokYeriId are nullable foreign
                    // keys to StokYeri. A null means no StokYeri is linked on that side, which the
                    // NoAction relations below allow.
                    b.Property<int?>("SELNOTIACikisStokYeriId")
                        .HasColumnType("int");

                    b.Property<int?>("SELNOTIAGirisStokYeriId")
                        .HasColumnType("int");

                    // SeriLotId is a required int with no foreign key, and SeriLotKodu a NOT NULL
                    // text of 101 characters. Neither is indexed on this table.
                    b.Property<int>("SeriLotId")
                        .HasColumnType("int");

                    b.Property<string>("SeriLotKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    // SeriLotTuru is a NOT NULL smallint with no range check beyond smallint's
                    // own.
                    b.Property<short>("SeriLotTuru")
                        .HasColumnType("smallint");

                    // SonKullanmaTarihi is NOT NULL datetime2, so every row needs a date. A
                    // default DateTime is within datetime2's range and is stored rather than
                    // rejected, which the older datetime type would not allow.
                    b.Property<DateTime>("SonKullanmaTarihi")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    // This index backs the cascade from DepoTransferFisSatiri and loading a line's
                    // SeriLotlar.
                    b.HasIndex("DepoTransferFisSatiriId");

                    // This single-column index exists alongside the composite one below. The
                    // composite index leads with SELNOTIAGirisStokYeriId, so a filter on
                    // SELNOTIACikisStokYeriId alone could not seek on it.
                    b.HasIndex("SELNOTIACikisStokYeriId");

                    // Equality on SELNOTIAGirisStokYeriId, then SELNOTIACikisStokYeriId, then
                    // MalzemeId narrows the seek step by step. With Giris 3, Cikis 5 and MalzemeId
                    // 42, only rows under that prefix are read, in GirisCikisIzlemeNumarasi order.
                    // Skipping Cikis seeks on Giris alone and reads the rest of that range.
                    b.HasIndex("SELNOTIAGirisStokYeriId", "SELNOTIACikisStokYeriId", "MalzemeId", "GirisCikisIzlemeNumarasi");

                    // The table name keeps the entity's own spelling,
                    // DepoTransferiFisSatiriSeriLot with an extra i, which differs from
                    // DepoTransferFisSatiri. Raw SQL must use it as written.
                    b.ToTable("DepoTransferiFisSatiriSeriLot");
                });

            // Each row is one field of an IzlemeNumarasiSablonu. It cascades from its template and
            // is itself the parent of the daily last-number rows in
            // IzlemeNumarasiSablonuGunlukSonNumara.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonAlani", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Deger is NOT NULL and up to 100 characters; its meaning depends on Tur,
                    // which the schema leaves unchecked.
                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("IzlemeNumarasiSablonuId")
                        .HasColumnType("int");

                    // SiraNo is not unique within a template. Ordering fields by it gives no fixed
                    // order among rows that share a number.
                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("IzlemeNumarasiSablonuId");

                    b.ToTable("IzlemeNumarasiSablonAlani");
                });

            // IzlemeNumarasiSablonu carries the audit columns. Its Olusturan link, unlike most in
            // this model, is set to Cascade in the relationship pass.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonu", b =>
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

                    // KayitStatusu is a NOT NULL int with no index, matching the other audited
                    // tables.
                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    // OlusturanId is required. Because its relation cascades, deleting the
                    // Kullanici removes every template they created, and with them the templates'
                    // fields and daily rows.
                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("IzlemeNumarasiSablonu");
                });

            // Each row holds the last number reached for one IzlemeNumarasiSablonAlani on one day,
            // for one FirmaNo, DonemNo and ERPVeritabani. Only the field id is indexed, and no
            // unique key spans these columns.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonuGunlukSonNumara", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Ay, Gun and Yil are separate smallints rather than one date. Nothing checks
                    // that they form a real calendar day, so a month of 13 is accepted.
                    b.Property<short>("Ay")
                        .HasColumnType("smallint");

                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    // ERPVeritabani, FirmaNo and DonemNo scope the counter. With no unique key
                    // over them and the date parts, the same field and day can hold more than one
                    // row.
                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<short>("Gun")
                        .HasColumnType("smallint");

                    b.Property<int>("IzlemeNumarasiSablonAlaniId")
                        .HasColumnType("int");

                    // SonNumara is text, not a number. ORDER BY or MAX on it compares characters,
                    // so '9' ranks above '10'.
                    b.Property<string>("SonNumara")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<short>("Yil")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    // The only index starts and ends with IzlemeNumarasiSablonAlaniId. A search by
                    // day reads all rows of the chosen field.
                    b.HasIndex("IzlemeNumarasiSablonAlaniId");

                    b.ToTable("IzlemeNumarasiSablonuGunlukSonNumara");
                });

            // Kullanici is referenced by the Olusturan, Degistiren and Tamamlayan links throughout
            // this model. Most of those links are NoAction, so deleting a user fails while any
            // such row still refers to them.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Aktif is a NOT NULL bit, so a user is stored as either active or not; a new
                    // entity starts false unless set.
                    b.Property<bool>("Aktif")
                        .HasColumnType("bit");

                    // DonemNo and FirmaNo are nullable here, while the document tables require
                    // them. A user may have neither set.
                    b.Property<short?>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short?>("FirmaNo")
                        .HasColumnType("smallint");

                    // KullaniciAdi is NOT NULL, up to 50 characters, and has no unique index. Two
                    // users may share a name in this schema, and a lookup by name scans the table.
                    b.Property<string>("KullaniciAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Parola")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Rol is NOT NULL text of up to 50 characters, not a foreign key. Any set of
                    // allowed roles is not enforced here.
                    b.Property<string>("Rol")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    // Tur is a smallint with the usual range; the schema places no further limit
                    // on it.
                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.ToTable("Kullanici");
                });

            // Each row stores one KullaniciDuzen entry for a user. It is removed by cascade when
            // that Kullanici is deleted. Kullanici has no collection for these rows, so they are
            // reached only by querying this table.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Deger is nvarchar(max), so it has no length cap, and as a max column SQL
                    // Server cannot use it as an index key column.
                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("KullaniciId")
                        .HasColumnType("int");

                    // Tur is NOT NULL and up to 50 characters, with no unique constraint over
                    // KullaniciId and Tur. One user may hold several rows of the same Tur.
                    b.Property<string>("Tur")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("KullaniciId");

                    b.ToTable("KullaniciDuzen");
                });

            // Per-user settings keyed by user and parameter name. Each user has at most one row
            // for a given Parametre.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    b.Property<int>("KullaniciId")
                        .HasColumnType("int");

                    // Parametre lacks IsRequired but is part of the primary key, so SQL Server
                    // still makes it NOT NULL. It is capped at 100 characters.
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Deger is NOT NULL and unbounded (nvarchar(max)), so any size of value fits.
                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // The composite key (KullaniciId, Parametre) takes at most 4 plus 200 bytes.
                    // Inserting the same pair twice fails on the second write, so updates must
                    // modify the existing row.
                    b.HasKey("KullaniciId", "Parametre");

                    b.ToTable("KullaniciParametre");
                });

            // Each row is one line of a MalCikisFisi and cascades from it. It can link one-to-one
            // to a SevkiyatPlaniFisSatiri. It is also referenced, through NoAction links, by
            // MalCikisHazirlikFisSatiri and MalCikisYuklemeFisSatiri.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Aciklama allows 51 characters, while Aciklama2 and Aciklama3 allow 201. All
                    // three are NOT NULL.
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

                    // AmbarNo is a NOT NULL smallint on every line, beside the 51-character
                    // AmbarAdi.
                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

                    b.Property<string>("Birim")
                        .IsRequired()
                        .HasColumnType("nvarchar(11)")
                        .HasMaxLength(11);

                    // Each amount has a ...Doviz twin, such as BirimFiyat and BirimFiyatDoviz. The
                    // schema does not tie them together through DovizKuru, so both are stored
                    // exactly as given.
                    b.Property<double>("BirimFiyat")
                        .HasColumnType("float");

                    b.Property<double>("BirimFiyatDoviz")
                        .HasColumnType("float");

                    // BirimId and BirimSetiId have no foreign key, as on DepoTransferFisSatiri,
                    // and are stored unchecked.
                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("BirimSetiId")
                        .HasColumnType("int");

                    // Carpan1 and Carpan2 are floats. The schema sets no relation between them and
                    // Miktar.
                    b.Property<double>("Carpan1")
                        .HasColumnType("float");

                    b.Property<double>("Carpan2")
                        .HasColumnType("float");

                    // CikisIzlemeNumarasi holds up to 24 characters and is NOT NULL, the same size
                    // as the exit tracking number on the serial-lot rows of this line.
                    b.Property<string>("CikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    // DagitilanIndirimTutari and DagitilanMaliyetTutari are plain float amounts.
                    // The schema does not require the lines' shares to add up to any header total.
                    b.Property<double>("DagitilanIndirimTutari")
                        .HasColumnType("float");

                    b.Property<double>("DagitilanMaliyetTutari")
                        .HasColumnType("float");

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // DovizKuru and DovizKuruRaporlama are two separate float rates.
                    // DovizKuruTarihi below is a NOT NULL datetime2, so every line records a rate
                    // date even when no conversion applies.
                    b.Property<double>("DovizKuru")
                        .HasColumnType("float");

                    b.Property<double>("DovizKuruRaporlama")
                        .HasColumnType("float");

                    b.Property<DateTime>("DovizKuruTarihi")
                        .HasColumnType("datetime2");

                    // DovizTuru is a per-line smallint, while MalCikisFisi has DovizTuru,
                    // DovizTuruGenel and DovizTuruSatirlar. No constraint makes a line's value
                    // agree with its header's.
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

                    // IrsaliyeSatiriERPId is a nullable int with no foreign key. A null means no
                    // ERP dispatch line id is recorded.
                    b.Property<int?>("IrsaliyeSatiriERPId")
                        .HasColumnType("int");

                    // Izleme is a NOT NULL smallint, as on DepoTransferFisSatiri.
                    b.Property<short>("Izleme")
                        .HasColumnType("smallint");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    // KdvMatrahi, KdvTutari and their Doviz forms are stored floats rather than
                    // computed columns. The database does not recompute them when KdvOrani
                    // changes.
                    b.Property<double>("KdvMatrahi")
                        .HasColumnType("float");

                    b.Property<double>("KdvMatrahiDoviz")
                        .HasColumnType("float");

                    // KdvOrani is a float; the schema does not fix its scale. A base of 100 with
                    // KdvTutari 20 fits a rate stored as either 20 or 0.20, and the column itself
                    // says nothing about which.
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

                    // NetTutar and NetTutarDoviz are stored values, so changing Miktar or
                    // BirimFiyat on a line leaves them as they were until code rewrites them.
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

                    // PlanlamaMiktari and SiparisMiktari are floats beside Miktar, with no
                    // constraint ordering them.
                    b.Property<double>("PlanlamaMiktari")
                        .HasColumnType("float");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    // SatisElemaniId is nullable with no foreign key, while SatisElemaniKodu is
                    // NOT NULL, so a code can stand without an id.
                    b.Property<int?>("SatisElemaniId")
                        .HasColumnType("int");

                    b.Property<string>("SatisElemaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    // SevkiyatPlaniFisSatiriId is nullable. It is the key side of a one-to-one
                    // link, and the filtered unique index below allows each shipment-plan line to
                    // back at most one MalCikisFisSatiri.
                    b.Property<int?>("SevkiyatPlaniFisSatiriId")
                        .HasColumnType("int");

                    // SiparisERPId and SiparisSatiriERPId are nullable ints with no foreign key,
                    // holding ERP ids as given.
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
                    // stored floats. The database does not recompute them from the preparation or
                    // loading lines that point at this line.
                    b.Property<double>("ToplamHazirlananMiktar")
                        .HasColumnType("float");

                    b.Property<double>("ToplamIndirilenMiktar")
                        .HasColumnType("float");

                    b.Property<double>("ToplamYuklenenMiktar")
                        .HasColumnType("float");

                    // Tur is a NOT NULL smallint on each line, with no range check beyond
                    // smallint's own.
                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.Property<double>("Tutar")
                        .HasColumnType("float");

                    b.Property<double>("TutarDoviz")
                        .HasColumnType("float");

                    // The item id is called UrunId here, while DepoTransferFisSatiri uses
                    // MalzemeId. Neither has a foreign key.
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

                    b.HasIndex("SevkiyatPlaniFisSatiriId")
                        .IsUnique()
                        .HasFilter("[SevkiyatPlaniFisSatiriId] IS NOT NULL");

                    b.ToTable("MalCikisFisSatiri");
                });

            // Each row records one check against a MalCikisFisSatiri and cascades with it.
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

                    // KontrolNo is indexed but not unique, so one control number can be found
                    // across all lines by a seek.
                    b.HasIndex("KontrolNo");

                    b.HasIndex("MalCikisFisSatiriId");

                    b.ToTable("MalCikisFisSatiriKontrol");
                });

            // Each row records one serial or lot taken out by a MalCikisFisSatiri. It cascades
            // from its line, and its SELNOTIAStokYeriId links to StokYeri through NoAction.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    // CikisIzlemeNumarasi is NOT NULL and 24 characters. It is the last column of
                    // the composite index below.
                    b.Property<string>("CikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    // GirisSeriLotHareketiId and GirisStokFisSatiriId are required ints with no
                    // foreign key. The database stores them unchecked.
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

                    // SELNOTIAStokYeriId is nullable. A null means the row is not linked to any
                    // StokYeri, which the NoAction relation permits.
                    b.Property<int?>("SELNOTIAStokYeriId")
                        .HasColumnType("int");

                    b.Property<int>("SeriLotId")
                        .HasColumnType("int");

                    b.Property<string>("SeriLotKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    // SeriLotTuru is a NOT NULL smallint, and SonKullanmaTarihi below is a
                    // required datetime2, as on the other serial-lot tables.
                    b.Property<short>("SeriLotTuru")
                        .HasColumnType("smallint");

                    b.Property<DateTime>("SonKullanmaTarihi")
                        .HasColumnType("datetime2");

                    // StokYeriId and StokYeriKodu are required and unchecked. SELNOTIAStokYeriId is
                    // the only link to a StokYeri row, and it may be null.
                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("MalCikisFisSatiriId");

                    // This index leads with SELNOTIAStokYeriId. A query on MalzemeId or
                    // CikisIzlemeNumarasi without the location cannot seek on it.
                    b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi");

                    b.ToTable("MalCikisFisSatiriSeriLot");
                });

            // MalCikisFisi is a document header whose lines cascade from it, as do its Siparisler.
            // It may belong to a SevkiyatPlaniFisi, to one SevkiyatPlaniFisiAltGrup and to a
            // Surucu, all through NoAction links. A DepoTransferFisi may point back at it
            // one-to-one.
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

                    // BelgeNo is NOT NULL with up to 33 characters and no index.
                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    // BrutTutar, NetTutar, ToplamKdv and the other totals are stored floats, not
                    // computed from the lines. They change only when code writes them.
                    b.Property<double>("BrutTutar")
                        .HasColumnType("float");

                    b.Property<double>("BrutTutarDoviz")
                        .HasColumnType("float");

                    // CariId, CariKod and CariUnvan are stored unchecked, with no foreign key to
                    // any party table in this model.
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

                    // DovizKuru and DovizKuruRaporlama on the header are independent of the
                    // per-line rates of the same names.
                    b.Property<double>("DovizKuru")
                        .HasColumnType("float");

                    b.Property<double>("DovizKuruRaporlama")
                        .HasColumnType("float");

                    // DovizTuru, DovizTuruGenel and DovizTuruSatirlar are three separate NOT NULL
                    // smallints, and no constraint relates them.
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

                    // ERPFisiIslendi is a NOT NULL bit. ERPIrsaliyeNo and IrsaliyeERPId are kept
                    // beside it, and no constraint ties the flag to either being set.
                    b.Property<bool>("ERPFisiIslendi")
                        .HasColumnType("bit");

                    // ERPIrsaliyeNo is NOT NULL with a 17-character limit, the same as FisNo.
                    b.Property<string>("ERPIrsaliyeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    // FaturaTuru is a NOT NULL smallint with no range check.
                    b.Property<short>("FaturaTuru")
                        .HasColumnType("smallint");

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<string>("FisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<DateTime>("FisTarihi")
                        .HasColumnType("datetime2");

                    // GenelAciklama1 through GenelAciklama6 are six NOT NULL columns of 51
                    // characters each. Text longer than 51 characters must be split across them by
                    // the writer.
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

                    // IrsaliyeERPId is a nullable int with no foreign key.
                    b.Property<int?>("IrsaliyeERPId")
                        .HasColumnType("int");

                    // Islem is a NOT NULL smallint with no index.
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

                    // KdvDahil is a NOT NULL bit. The stored totals are not recalculated by the
                    // database when it changes.
                    b.Property<bool>("KdvDahil")
                        .HasColumnType("bit");

                    // MusteriSiparisNo is NOT NULL text of up to 51 characters and exists on
                    // MalCikisFisi but not on MalKabulFisi.
                    b.Property<string>("MusteriSiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<double>("NetTutar")
                        .HasColumnType("float");

                    b.Property<double>("NetTutarDoviz")
                        .HasColumnType("float");

                    // OdemeTahsilatPlaniId is nullable, while OdemeTahsilatPlaniKodu is NOT NULL
                    // with 17 characters, so a code may be stored without an id.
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

                    // SevkiyatAdresiAciklama, SevkiyatAdresiId and SevkiyatAdresiKod describe the
                    // address unchecked. The id is nullable and has no foreign key.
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

                    // SevkiyatHesabiId is a nullable int with no foreign key. Its Kod and Unvan
                    // companions are NOT NULL strings of 17 and 201 characters.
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

                    // SevkiyatPlaniFisiAltGrupId is nullable and unique where set, so one plan
                    // sub-group can produce at most one MalCikisFisi.
                    b.Property<int?>("SevkiyatPlaniFisiAltGrupId")
                        .HasColumnType("int");

                    // SevkiyatPlaniFisiId is nullable and non-unique. One plan can have many
                    // MalCikisFisi through its MalCikisFisleri collection.
                    b.Property<int?>("SevkiyatPlaniFisiId")
                        .HasColumnType("int");

                    // SevkiyatPlaniKodu allows 51 characters here, but SevkiyatPlaniFisi defines
                    // its own SevkiyatPlaniKodu with only 17. A code longer than 17 cannot be
                    // written back to the plan.
                    b.Property<string>("SevkiyatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // SurucuId is a nullable foreign key to Surucu with NoAction, indexed below.
                    // The driver text columns are stored beside it with no check that they match
                    // the linked row.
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

                    // TasiyiciId is nullable with no foreign key, and TasiyiciKodu is NOT NULL, so
                    // only the code is guaranteed to be present.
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

                    // ToplamEkIndirim, ToplamIndirim and ToplamIndirimDoviz are separate float
                    // totals with no constraint relating them.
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

                    // ToplamTutar is a stored float. MalCikisFisi and SevkiyatPlaniFisiAltGrup
                    // have this column, but MalKabulFisi does not.
                    b.Property<double>("ToplamTutar")
                        .HasColumnType("float");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // Unique only where not null. A second MalCikisFisi pointing at sub-group 5
                    // fails on save, while any number may leave the column null.
                    b.HasIndex("SevkiyatPlaniFisiAltGrupId")
                        .IsUnique()
                        .HasFilter("[SevkiyatPlaniFisiAltGrupId] IS NOT NULL");

                    b.HasIndex("SevkiyatPlaniFisiId");

                    // This index backs the optional NoAction link to Surucu. Deleting a Surucu
                    // fails while any MalCikisFisi still points at it.
                    b.HasIndex("SurucuId");

                    b.ToTable("MalCikisFisi");
                });

            // Each row names one ERP order behind a MalCikisFisi and cascades with it. Nothing
            // prevents the same SiparisERPId from appearing twice for one document.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("MalCikisFisiId")
                        .HasColumnType("int");

                    // SiparisERPId is a required int with no foreign key and no index. Finding the
                    // documents of one order reads the whole table.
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

            // Each row is one line of a MalCikisHazirlikFisi and also points at the
            // MalCikisFisSatiri it prepares. The first link cascades; the second is NoAction.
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

                    // MalCikisFisNo and SevkiyatPlaniKodu are NOT NULL text copies beside the
                    // MalCikisFisSatiriId link. The schema does not keep them in step with the
                    // linked rows.
                    b.Property<string>("MalCikisFisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    // This is a required foreign key with NoAction. A MalCikisFisSatiri that has
                    // preparation lines cannot be deleted until they are removed.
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

                    // SiraNo is an int here, while most line tables use smallint. This one can go
                    // past 32767.
                    b.Property<int>("SiraNo")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    // This index lets all preparation lines of one MalCikisFisSatiri be found by
                    // seek, which matters because that link is checked on every delete of a
                    // MalCikisFisSatiri.
                    b.HasIndex("MalCikisFisSatiriId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalCikisHazirlikFisSatiri");
                });

            // Each row records one check against a MalCikisHazirlikFisSatiri and cascades with it.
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

            // MalCikisHazirlikFisi heads preparation lines, which cascade from it. It records a
            // required creator and optional Degistiren and Tamamlayan users.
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

                    // BelgeNo allows 51 characters here, not 33 as in MalCikisFisi.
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

                    // FisNo is nullable and nvarchar(max). SQL Server cannot make a max column an
                    // index key, so this FisNo cannot be indexed or made unique without first
                    // changing its type.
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

                    // TamamlamaTarihi and TamamlayanId are both nullable, and the schema does not
                    // require them to be null or set together.
                    b.Property<DateTime?>("TamamlamaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("TamamlayanId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // This index backs the optional Tamamlayan link to Kullanici, which declares
                    // no delete behavior and so uses EF's default for an optional relationship.
                    b.HasIndex("TamamlayanId");

                    b.ToTable("MalCikisHazirlikFisi");
                });

            // Each row is one line of a MalCikisYuklemeFisi and points at the MalCikisFisSatiri it
            // loads. It cascades from its header, and the link to the MalCikisFisSatiri is
            // NoAction.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // CikisIzlemeNumarasi is NOT NULL with 24 characters, the same size as on
                    // MalCikisFisSatiri. Values copy across without cutting.
                    b.Property<string>("CikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<string>("HareketOzelKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<string>("HareketOzelKodu2")
                        .IsRequired()
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<string>("MalCikisFisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    // This is a required NoAction link. A MalCikisFisSatiri that is referenced by
                    // loading lines cannot be deleted while they remain.
                    b.Property<int>("MalCikisFisSatiriId")
                        .HasColumnType("int");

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

                    b.Property<string>("SevkiyatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // SiraNo is an int, as on MalCikisHazirlikFisSatiri, so it is not bound to
                    // smallint's 32767.
                    b.Property<int>("SiraNo")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("MalCikisFisSatiriId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalCikisYuklemeFisSatiri");
                });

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

            // MalCikisYuklemeFisi heads loading lines, which cascade from it. It tracks vehicle
            // and driver details and a required creator, with optional modifier and completer.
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

                    b.Property<string>("DorseNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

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

                    // FisNo is nullable nvarchar(max), as in MalCikisHazirlikFisi, so it cannot
                    // serve as an index key without a type change.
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

                    b.Property<string>("OzelKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // SurucuId here has no foreign key and no index, unlike in MalCikisFisi and
                    // SevkiyatPlaniFisi. The database does not check it against Surucu.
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

                    // TamamlamaTarihi and TamamlayanId are nullable and independent of each other
                    // in the schema.
                    b.Property<DateTime?>("TamamlamaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("TamamlayanId")
                        .HasColumnType("int");

                    // TasiyiciId is nullable with no foreign key, beside the NOT NULL
                    // TasiyiciKodu.
                    b.Property<int?>("TasiyiciId")
                        .HasColumnType("int");

                    b.Property<string>("TasiyiciKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(13)")
                        .HasMaxLength(13);

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.HasIndex("TamamlayanId");

                    b.ToTable("MalCikisYuklemeFisi");
                });

            // Each row is one line of a MalKabulFisi and cascades with it. Its columns mirror
            // MalCikisFisSatiri, except for a GirisIzlemeNumarasi in place of CikisIzlemeNumarasi
            // and no shipment-plan link or running totals.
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

                    b.Property<double>("DovizKuruRaporlama")
                        .HasColumnType("float");

                    b.Property<DateTime>("DovizKuruTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    // GirisIzlemeNumarasi is NOT NULL with 24 characters. The serial-lot rows of
                    // this line have a column of the same name and size.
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

                    // IrsaliyeSatiriERPId is a nullable int with no foreign key.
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

                    b.Property<int?>("SatisElemaniId")
                        .HasColumnType("int");

                    b.Property<string>("SatisElemaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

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

                    // UrunId is a required int with no foreign key or index on this table.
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

            // Each row records one check against a MalKabulFisSatiri and cascades with it.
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

            // Each row records one serial or lot received on a MalKabulFisSatiri. It cascades from
            // its line and optionally links to a StokYeri through NoAction.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    // GirisIzlemeNumarasi is the last column of the composite index. At 24
                    // characters the whole key stays at most 56 bytes.
                    b.Property<string>("GirisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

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

                    // SELNOTIAStokYeriId is nullable. A null leaves the row unlinked to StokYeri
                    // while StokYeriId and StokYeriKodu still hold values.
                    b.Property<int?>("SELNOTIAStokYeriId")
                        .HasColumnType("int");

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

                    // StokYeriId and StokYeriKodu are required and carry no foreign key. The
                    // database stores them unchecked.
                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("MalKabulFisSatiriId");

                    // This index leads with SELNOTIAStokYeriId. A filter on MalzemeId or
                    // GirisIzlemeNumarasi alone cannot seek on it.
                    b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "GirisIzlemeNumarasi");

                    b.ToTable("MalKabulFisSatiriSeriLot");
                });

            // MalKabulFisi is a document header whose lines and Siparisler cascade from it. It has
            // no shipment-plan links and no ToplamTutar, unlike MalCikisFisi.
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

                    b.Property<double>("DovizKuruRaporlama")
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

                    // ERPFisiIslendi is a NOT NULL bit beside ERPIrsaliyeNo and IrsaliyeERPId,
                    // with no constraint linking them.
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

                    // SurucuId has no foreign key and no index here. Only MalCikisFisi and
                    // SevkiyatPlaniFisi link SurucuId to Surucu.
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

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    // This index backs the required NoAction link to the creating Kullanici.
                    b.HasIndex("OlusturanId");

                    b.ToTable("MalKabulFisi");
                });

            // Each row names one ERP order behind a MalKabulFisi and cascades with it. One
            // document may list the same order more than once, as nothing makes the pair unique.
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

            // QRCodeSablonu stands alone, with no foreign keys in or out, and no index apart from
            // the key.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.QRCodeSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // No is a NOT NULL smallint with no unique constraint, so two templates may
                    // share a number.
                    b.Property<short>("No")
                        .HasColumnType("smallint");

                    b.Property<string>("RaporAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    // Sablon is NOT NULL and unbounded nvarchar(max). RaporAdi beside it is capped
                    // at 500 characters.
                    b.Property<string>("Sablon")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("QRCodeSablonu");
                });

            // RaporTasarimi holds a report design with an optional default YaziciTerminal.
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

                    // Data is varbinary(max) without IsRequired, so it may be null, and its size
                    // has no cap beyond SQL Server's own limit for max types.
                    b.Property<byte[]>("Data")
                        .HasColumnType("varbinary(max)");

                    // Tur is an int here, while most Tur columns in this model are smallint.
                    b.Property<int>("Tur")
                        .HasColumnType("int");

                    // VarsayilanYaziciTerminalId is nullable. It links to YaziciTerminal with EF's
                    // default optional-relationship delete behavior, and YaziciTerminal has no
                    // collection back.
                    b.Property<int?>("VarsayilanYaziciTerminalId")
                        .HasColumnType("int");

                    // Yazici is NOT NULL text of 50 characters, stored separately from the
                    // optional terminal link.
                    b.Property<string>("Yazici")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("VarsayilanYaziciTerminalId");

                    b.ToTable("RaporTasarimi");
                });

            // Each row is one field of a SeriLotSablonu. It cascades with its template and parents
            // the daily last-number rows in SeriLotSablonGunlukSonNumara.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("SeriLotSablonuId")
                        .HasColumnType("int");

                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("SeriLotSablonuId");

                    b.ToTable("SeriLotSablonAlani");
                });

            // Each row holds a last number for one SeriLotSablonAlani on one day, for one firm,
            // period and ERP database. As with the tracking-number counterpart, only the field id
            // is indexed.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // SonNumara is NOT NULL text of up to 100 characters. As text, '9' compares
                    // above '10' in an ORDER BY.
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

            // SeriLotSablonu mirrors IzlemeNumarasiSablonu, but its Olusturan link is NoAction
            // rather than Cascade.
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

                    // OlusturanId is required. With NoAction, deleting the Kullanici fails while
                    // any template they created remains.
                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("SeriLotSablonu");
                });

            // Each row is one line of a SevkiyatPlaniFisiAltGrup and cascades with it. Its
            // Kontroller and SeriLotlar cascade from it in turn. A MalCikisFisSatiri may point at
            // it one-to-one.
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

                    b.Property<double>("DovizKuruRaporlama")
                        .HasColumnType("float");

                    b.Property<DateTime>("DovizKuruTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    // FisAltGrubuId is the required cascading key to SevkiyatPlaniFisiAltGrup. The
                    // line's plan is reached only through that sub-group.
                    b.Property<int>("FisAltGrubuId")
                        .HasColumnType("int");

                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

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

                    // PlanlananAgirlik and PlanlananHacim are float columns stored with no unit in
                    // the schema. SevkEdilenAgirlik and SevkEdilenHacim are compared with them
                    // only by code.
                    b.Property<double>("PlanlananAgirlik")
                        .HasColumnType("float");

                    b.Property<double>("PlanlananHacim")
                        .HasColumnType("float");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    b.Property<int?>("SatisElemaniId")
                        .HasColumnType("int");

                    b.Property<string>("SatisElemaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    // SevkEdilenAgirlik, SevkEdilenHacim and SevkEdilenMiktar are stored floats.
                    // The database does not update them from MalCikisFisSatiri rows.
                    b.Property<double>("SevkEdilenAgirlik")
                        .HasColumnType("float");

                    b.Property<double>("SevkEdilenHacim")
                        .HasColumnType("float");

                    b.Property<double>("SevkEdilenMiktar")
                        .HasColumnType("float");

                    b.Property<double>("SiparisMiktari")
                        .HasColumnType("float");

                    // SiparisSatiriERPId is a nullable int with no foreign key. Unlike
                    // MalCikisFisSatiri, this table has no SiparisERPId column.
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

                    // This index backs the cascade from SevkiyatPlaniFisiAltGrup and loading a
                    // sub-group's Satirlar.
                    b.HasIndex("FisAltGrubuId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("SevkiyatPlaniFisSatiri");
                });

            // Each row records one check against a SevkiyatPlaniFisSatiri and cascades with it.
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

            // Each row records one serial or lot planned on a SevkiyatPlaniFisSatiri. It cascades
            // from its line and may link to a StokYeri through NoAction.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<string>("CikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    b.Property<int>("GirisSeriLotHareketiId")
                        .HasColumnType("int");

                    b.Property<int>("GirisStokFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    // SELNOTIAStokYeriId is nullable; rows may be left unlinked to StokYeri.
                    b.Property<int?>("SELNOTIAStokYeriId")
                        .HasColumnType("int");

                    b.Property<int>("SeriLotId")
                        .HasColumnType("int");

                    b.Property<string>("SeriLotKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<short>("SeriLotTuru")
                        .HasColumnType("smallint");

                    // SevkiyatPlaniFisSatiriId is the required cascading key to the plan line and
                    // is indexed below.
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

                    // This index leads with SELNOTIAStokYeriId and is not unique. Queries must filter
                    // the location to seek on it.
                    b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi");

                    b.ToTable("SevkiyatPlaniFisSatiriSeriLot");
                });

            // SevkiyatPlaniFisi heads a shipment plan. Its AltGruplar cascade from it and its
            // lines cascade from those. MalCikisFisleri point at it through NoAction.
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

                    // AracIstiapHaddiM3 and AracIstiapHaddiTon are float limits stored on the
                    // plan. No constraint compares them with the lines' planned weights or
                    // volumes.
                    b.Property<double>("AracIstiapHaddiM3")
                        .HasColumnType("float");

                    b.Property<double>("AracIstiapHaddiTon")
                        .HasColumnType("float");

                    // CikisDurumu and Durum are two separate NOT NULL smallints, neither indexed.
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

                    // MalCikisFisleriOlusturuldu is a NOT NULL bit. The schema does not tie it to
                    // whether any MalCikisFisi rows exist for the plan.
                    b.Property<bool>("MalCikisFisleriOlusturuldu")
                        .HasColumnType("bit");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("Plaka")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // SevkiyatPlaniKodu is capped at 17 characters here, while MalCikisFisi,
                    // MalCikisHazirlikFisSatiri and MalCikisYuklemeFisSatiri allow 51 for their
                    // copies.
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

                    // TamamlamaTarihi and TamamlayanId are nullable and independent in the schema.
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

                    b.HasIndex("SurucuId");

                    b.HasIndex("TamamlayanId");

                    b.ToTable("SevkiyatPlaniFisi");
                });

            // SevkiyatPlaniFisiAltGrup is a group within a SevkiyatPlaniFisi, cascading with it
            // and parenting SevkiyatPlaniFisSatiri rows. At most one MalCikisFisi may point at
            // each group.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.Property<double>("DovizKuru")
                        .HasColumnType("float");

                    b.Property<double>("DovizKuruRaporlama")
                        .HasColumnType("float");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruGenel")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruSatirlar")
                        .HasColumnType("smallint");

                    // FisId is the required cascading key to SevkiyatPlaniFisi and is indexed
                    // below.
                    b.Property<int>("FisId")
                        .HasColumnType("int");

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

                    b.Property<int?>("SatisElemaniId")
                        .HasColumnType("int");

                    b.Property<string>("SatisElemaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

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

                    // SiparisERPId is a required, non-nullable int here, unlike the nullable
                    // SiparisERPId on MalCikisFisSatiri. Each group therefore names exactly one
                    // order id.
                    b.Property<int>("SiparisERPId")
                        .HasColumnType("int");

                    // SiparisNo allows 25 characters here but only 17 in MalCikisFisiERPSiparis
                    // and MalKabulFisiERPSiparis.
                    b.Property<string>("SiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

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

                    b.Property<double>("ToplamTutar")
                        .HasColumnType("float");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    // This index backs the cascade from SevkiyatPlaniFisi and loading a plan's
                    // AltGruplar.
                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("SevkiyatPlaniFisiAltGrup");
                });

            // SistemParametre is keyed by the parameter name alone, so the table holds at most one
            // row per name.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SistemParametre", b =>
                {
                    // Parametre lacks IsRequired but is the primary key, so it is NOT NULL. It is
                    // limited to 100 characters, so a key of up to 200 bytes.
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Deger is NOT NULL nvarchar(max). Reading it as a number or flag is left to
                    // the caller.
                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Parametre");

                    b.ToTable("SistemParametre");
                });

            // StokYeri is a stock location, optionally under a Bolum. It owns Ozellikler by
            // cascade and is referenced through NoAction links by every serial-lot table, so it
            // cannot be deleted while any such row still points at it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<bool>("Aktif")
                        .HasColumnType("bit");

                    b.Property<string>("AmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

                    // BolumId is a nullable foreign key to Bolum, indexed below. It uses EF's
                    // default optional-relationship delete behavior.
                    b.Property<int?>("BolumId")
                        .HasColumnType("int");

                    b.Property<decimal>("Boylam")
                        .HasColumnType("decimal(18,2)");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<decimal>("Enlem")
                        .HasColumnType("decimal(18,2)");

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    // Kod is NOT NULL text of 101 characters with no unique index, so two
                    // locations may share a Kod.
                    b.Property<string>("Kod")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<string>("StokYeriERPAciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    // StokYeriERPId is nullable, while StokYeriERPKod and StokYeriERPAciklama are
                    // NOT NULL. A location can carry ERP text with no ERP id.
                    b.Property<int?>("StokYeriERPId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriERPKod")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("BolumId");

                    b.ToTable("StokYeri");
                });

            // StokYeriOzellik holds one property of a StokYeri and is removed by cascade with it.
            // It may also reference a Bolum.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeriOzellik", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<bool>("Aktif")
                        .HasColumnType("bit");

                    // Birim and Deger lack IsRequired, so both may be null here, unlike most text
                    // columns in this model.
                    b.Property<string>("Birim")
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    b.Property<int?>("BolumId")
                        .HasColumnType("int");

                    // Deger is unbounded nvarchar(max) and so cannot be an index key column.
                    b.Property<string>("Deger")
                        .HasColumnType("nvarchar(max)");

                    // SiraNo is a NOT NULL smallint with no unique constraint per location.
                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    // StokYeriId is the required cascading key. StokYeriOzellik has no navigation
                    // to StokYeri; only StokYeri's Ozellikler collection reaches these rows.
                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("BolumId");

                    b.HasIndex("StokYeriId");

                    b.ToTable("StokYeriOzellik");
                });

            // Sube stands alone, with no foreign keys in or out. Its CariId and the other ids are
            // stored unchecked.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Sube", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AmbarAdi and IsYeriAdi lack IsRequired here, so they may be null, unlike
                    // AmbarAdi and IsyeriAdi elsewhere. The column is spelled IsYeriAdi, with a
                    // capital Y, which raw SQL must match.
                    b.Property<string>("AmbarAdi")
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

                    // CariId is a required int with no foreign key, beside NOT NULL CariKod and
                    // CariUnvan.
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

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    b.Property<string>("IsYeriAdi")
                        .HasColumnType("nvarchar(61)")
                        .HasMaxLength(61);

                    b.Property<short>("IsYeriNo")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.ToTable("Sube");
                });

            // Surucu holds driver and vehicle details. MalCikisFisi points at it through its
            // MalCikisFisleri collection, and SevkiyatPlaniFisi points at it with no collection,
            // both with NoAction.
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

                    // SurucuTCNo is NOT NULL and 16 characters with no unique index, so two
                    // drivers may share the value.
                    b.Property<string>("SurucuTCNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.HasKey("Id");

                    b.ToTable("Surucu");
                });

            // YazdirmaGorevi is a print job addressed to YaziciPC. The index on YaziciPC and
            // Yazdirildi lets a printer's pending jobs be found by seek.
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

                    // KayitId and TasarimId are required ints with no foreign key, so a job can
                    // name a design or record that does not exist.
                    b.Property<int>("KayitId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    // Parametreler is NOT NULL nvarchar(max), so any size of parameter text fits.
                    b.Property<string>("Parametreler")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("TasarimId")
                        .HasColumnType("int");

                    // Yazdirildi is a NOT NULL bit, false on a new entity unless set.
                    b.Property<bool>("Yazdirildi")
                        .HasColumnType("bit");

                    b.Property<string>("YaziciPC")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // YaziciPC leads. A query with YaziciPC equal to one name and Yazdirildi equal
                    // to false can seek straight to that printer's pending jobs. Filtering on
                    // Yazdirildi alone cannot seek on this index.
                    b.HasIndex("YaziciPC", "Yazdirildi");

                    b.ToTable("YazdirmaGorevi");
                });

            // YaziciTerminal is referenced optionally by RaporTasarimi and has no collection back
            // to it.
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

            // Second pass: from here each entity is reopened only to declare its relationships.
            // Every type named now was created in the first pass, so the targets of each HasOne
            // already exist.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // This link is required and cascading. Deleting a BarkodSablonu deletes its
                    // fields, and a field cannot be saved without a template.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", "BarkodSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("BarkodSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", b =>
                {
                    // This is an optional self-reference with no collection on the parent and no
                    // delete behavior given, so EF's default for an optional relationship applies.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "UstBolum")
                        .WithMany()
                        .HasForeignKey("UstBolumId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    // This is an optional link with no OnDelete. EF's default for optional
                    // relationships applies: tracked lines get DegistirenId set to null in memory,
                    // and rows not loaded leave the database to refuse the delete.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is a required cascade from DepoTransferFisi to its Satirlar. Deleting a
                    // transfer removes its lines, and through them their Kontroller, UretimSarflar
                    // and SeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This is a required NoAction link. Deleting a Kullanici fails while any line
                    // they created still exists.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriUretimSarf", b =>
                {
                    // This cascade makes DepoTransferFisSatiriUretimSarf rows part of their line.
                    // They are loaded through UretimSarflar and removed with it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("UretimSarflar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is a one-to-one link with the key on DepoTransferFisi, which is why
                    // HasForeignKey names the dependent type. MalCikisFisi reaches it through its
                    // DepoTransferFisi navigation, and the filtered unique index keeps the link
                    // one-to-one.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "MalCikisFisi")
                        .WithOne("DepoTransferFisi")
                        .HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "MalCikisFisiId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b =>
                {
                    // This is the required cascade from DepoTransferFisSatiri to its SeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Two links from this table go to StokYeri. Were both set to Cascade, SQL
                    // Server would see two cascade paths into one table and refuse to create the
                    // keys. With NoAction, a StokYeri with linked rows cannot be deleted.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIACikisStokYeri")
                        .WithMany("CikisDepoTransferiFisSatiriSeriLotlar")
                        .HasForeignKey("SELNOTIACikisStokYeriId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // This entry-side link mirrors the exit-side one and appears on StokYeri as
                    // GirisDepoTransferiFisSatiriSeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAGirisStokYeri")
                        .WithMany("GirisDepoTransferiFisSatiriSeriLotlar")
                        .HasForeignKey("SELNOTIAGirisStokYeriId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonAlani", b =>
                {
                    // This is a required cascade from IzlemeNumarasiSablonu to its Alanlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonu", "IzlemeNumarasiSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("IzlemeNumarasiSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonu", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Unlike other Olusturan links, this one cascades. Deleting a Kullanici
                    // removes their IzlemeNumarasiSablonu rows, then those rows' fields, then the
                    // fields' daily last-number rows.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonuGunlukSonNumara", b =>
                {
                    // This required cascade makes the daily last-number rows go with their
                    // IzlemeNumarasiSablonAlani.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonAlani", "IzlemeNumarasiSablonAlani")
                        .WithMany("IzlemeNumarasiSablonuGunlukSonNumaralar")
                        .HasForeignKey("IzlemeNumarasiSablonAlaniId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    // This is a cascade with no collection on Kullanici. Deleting the user deletes
                    // their KullaniciDuzen rows.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                        .WithMany()
                        .HasForeignKey("KullaniciId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    // This cascade makes a user's Parametreler go with the user. The collection
                    // appears on Kullanici as Parametreler.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                        .WithMany("Parametreler")
                        .HasForeignKey("KullaniciId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is a required cascade from MalCikisFisi to its lines. If any line still
                    // has preparation or loading lines pointing at it through NoAction, the
                    // database refuses the whole delete.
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

                    // This is a one-to-one link with no navigation back from
                    // SevkiyatPlaniFisSatiri. NoAction means a plan line cannot be deleted while a
                    // MalCikisFisSatiri points at it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithOne()
                        .HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b =>
                {
                    // This is the required cascade from MalCikisFisSatiri to its Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b =>
                {
                    // This is the required cascade from MalCikisFisSatiri to its SeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The optional StokYeri link uses NoAction and appears on StokYeri as
                    // MalCikisFisSatiriSeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAStokYeri")
                        .WithMany("MalCikisFisSatiriSeriLotlar")
                        .HasForeignKey("SELNOTIAStokYeriId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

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

                    // This is a one-to-one link with the key on MalCikisFisi and no navigation
                    // back. With NoAction, a sub-group cannot be deleted while a MalCikisFisi
                    // points at it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", "SevkiyatPlaniFisiAltGrup")
                        .WithOne()
                        .HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "SevkiyatPlaniFisiAltGrupId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // This is an optional many-to-one link to SevkiyatPlaniFisi through
                    // MalCikisFisleri. Deleting a plan whose cascade would reach groups or lines
                    // still used by a MalCikisFisi fails at the database.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "SevkiyatPlaniFisi")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SevkiyatPlaniFisiId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // This is an optional NoAction link. A Surucu with MalCikisFisi rows cannot be
                    // deleted until they are detached.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SurucuId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    // This is the required cascade from MalCikisFisi to its Siparisler.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "MalCikisFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("MalCikisFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is a required cascade from MalCikisHazirlikFisi to its Satirlar.
                    // Deleting a preparation document removes its lines and their Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This required NoAction link appears on MalCikisFisSatiri as
                    // HazirlikFisSatirlari. Preparation lines must be removed before the line they
                    // prepare.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("HazirlikFisSatirlari")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiriKontrol", b =>
                {
                    // This is the required cascade from MalCikisHazirlikFisSatiri to its
                    // Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", "MalCikisHazirlikFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisHazirlikFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // This optional Tamamlayan link declares no delete behavior, so EF's default
                    // for an optional relationship applies.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is a required cascade from MalCikisYuklemeFisi to its Satirlar and,
                    // through them, their Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This required NoAction link appears on MalCikisFisSatiri as
                    // YuklemeFisSatirlari, so loaded lines block deleting the line they load.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("YuklemeFisSatirlari")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiriKontrol", b =>
                {
                    // This is the required cascade from MalCikisYuklemeFisSatiri to its
                    // Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", "MalCikisYuklemeFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisYuklemeFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is a required cascade from MalKabulFisi to its Satirlar, and from them
                    // on to Kontroller and SeriLotlar.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriKontrol", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b =>
                {
                    // This is the required cascade from MalKabulFisSatiri to its SeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The optional NoAction link to StokYeri appears there as
                    // MalKabulFisSatiriSeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAStokYeri")
                        .WithMany("MalKabulFisSatiriSeriLotlar")
                        .HasForeignKey("SELNOTIAStokYeriId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisiERPSiparis", b =>
                {
                    // This is the required cascade from MalKabulFisi to its Siparisler.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "MalKabulFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("MalKabulFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.RaporTasarimi", b =>
                {
                    // This is an optional link with no collection on YaziciTerminal and EF's
                    // default delete behavior for optional relationships.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.YaziciTerminal", "VarsayilanYaziciTerminal")
                        .WithMany()
                        .HasForeignKey("VarsayilanYaziciTerminalId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b =>
                {
                    // This is the required cascade from SeriLotSablonu to its Alanlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", "SeriLotSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("SeriLotSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b =>
                {
                    // This required cascade makes the daily last-number rows go with their
                    // SeriLotSablonAlani.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", "SeriLotSablonAlani")
                        .WithMany("SeriLotSablonGunlukSonNumaralar")
                        .HasForeignKey("SeriLotSablonAlaniId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is NoAction, unlike the cascading Olusturan of IzlemeNumarasiSablonu.
                    // Deleting the creating Kullanici is refused while the template exists.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Deleting a SevkiyatPlaniFisi cascades to its AltGruplar, then here to their
                    // Satirlar, then to those lines' Kontroller and SeriLotlar. The delete fails
                    // if a MalCikisFisi or MalCikisFisSatiri still points at any of them through
                    // NoAction.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", "FisAltGrubu")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisAltGrubuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriKontrol", b =>
                {
                    // This is the required cascade from SevkiyatPlaniFisSatiri to its Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b =>
                {
                    // The optional NoAction link to StokYeri appears there as
                    // SevkiyatPlaniFisSatiriSeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAStokYeri")
                        .WithMany("SevkiyatPlaniFisSatiriSeriLotlar")
                        .HasForeignKey("SELNOTIAStokYeriId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // This is the required cascade from SevkiyatPlaniFisSatiri to its SeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // The optional NoAction link to Surucu has no collection on Surucu, while
                    // MalCikisFisi's link fills Surucu.MalCikisFisleri. Plans are found by driver
                    // only through this table's SurucuId index.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                        .WithMany()
                        .HasForeignKey("SurucuId")
                        .OnDelete(DeleteBehavior.NoAction);

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is the required cascade from SevkiyatPlaniFisi to its AltGruplar, the
                    // first step of the chain down to plan lines.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "Fis")
                        .WithMany("AltGruplar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", b =>
                {
                    // This is an optional link to Bolum with no collection on Bolum and EF's
                    // default delete behavior for optional relationships.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "Bolum")
                        .WithMany()
                        .HasForeignKey("BolumId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeriOzellik", b =>
                {
                    // This is an optional link from StokYeriOzellik to Bolum, also without a
                    // collection on Bolum.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "Bolum")
                        .WithMany()
                        .HasForeignKey("BolumId");

                    // A null navigation name means StokYeriOzellik has no property for its
                    // StokYeri. The cascade removes a location's Ozellikler with it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", null)
                        .WithMany("Ozellikler")
                        .HasForeignKey("StokYeriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b =>
                {
                    // This is an optional modifier link with EF's default delete behavior for
                    // optional relationships.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is a required NoAction link. A Kullanici who created print jobs cannot
                    // be deleted while those jobs remain.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }
    }
}
