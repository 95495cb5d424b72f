using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class DepoTransferFisiParaBirimleriEklendi : Migration
    {
        /// <summary>
        /// This method describes the model as it stands once this migration has run, and EF Core
        /// uses it as the migration's target model when producing this step's SQL. Entities are
        /// named by string, not by CLR type, so later renames or removals of the model classes do
        /// not change what this method builds.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These settings apply to the whole model. 128 is the SQL Server identifier limit; EF
            // shortens any generated index or constraint name longer than that. IdentityColumn as
            // the model default makes every int Id below an IDENTITY column.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.32")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Each BarkodSablonAlani belongs to exactly one BarkodSablonu through BarkodSablonuId
            // and is deleted with it; see the relationship block further down.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // The database assigns Id on insert, and EF reads the new value back after
                    // SaveChanges. An insert that sets Id to a non-zero value is sent as an
                    // explicit value, which SQL Server refuses while IDENTITY_INSERT is off. Every
                    // Id in this model follows this pattern.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BarkodSablonuId")
                        .HasColumnType("int");

                    // No check constraint keeps BaslangicIndeksi or Uzunluk non-negative, or keeps
                    // them consistent with the length of Format, so any range rule for them lies
                    // outside the schema.
                    b.Property<int>("BaslangicIndeksi")
                        .HasColumnType("int");

                    // IsRequired makes the column NOT NULL, so a null Format fails the insert. The
                    // length limit is enforced by SQL Server, not by EF: a longer value is not
                    // cut, and the update or insert fails, taking the whole SaveChanges with it.
                    // Every required, length-limited string below behaves the same way.
                    b.Property<string>("Format")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Once")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Sonra")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // Tur and VeriTuru are smallint, read as short, so only values from -32768 to
                    // 32767 fit. An enum or number stored here has to stay inside that range.
                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.Property<int>("Uzunluk")
                        .HasColumnType("int");

                    b.Property<short>("VeriTuru")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    // This is the index for the BarkodSablonuId foreign key. It serves loading a
                    // template's Alanlar, and lets the cascade delete find them with a seek.
                    b.HasIndex("BarkodSablonuId");

                    b.ToTable("BarkodSablonAlani");
                });

            // A BarkodSablonu holds only Aciklama besides Id. Its Alanlar cascade from it, so
            // deleting a template deletes all of its field rows.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.HasKey("Id");

                    b.ToTable("BarkodSablonu");
                });

            // Bolum forms a tree through UstBolumId and is referenced optionally by StokYeri and
            // StokYeriOzellik. A Bolum still named by any of them cannot be deleted at the
            // database.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Ad")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<string>("AmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // AmbarNo is nullable here, while FirmaNo and ERPVeritabani are not, so a
                    // Bolum can exist without an AmbarNo.
                    b.Property<short?>("AmbarNo")
                        .HasColumnType("smallint");

                    // decimal(18,2) allows at most 16 digits before the point and 2 after, so only
                    // two decimals come back. For example, 12.3456 is read back with just two
                    // decimal places.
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

                    b.Property<int?>("UstBolumId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // This index covers the self-referencing foreign key. It serves finding the
                    // child Bolum rows of a parent, and the NO ACTION check when a parent is
                    // deleted.
                    b.HasIndex("UstBolumId");

                    b.ToTable("Bolum");
                });

            // Each DepoTransferFisSatiri belongs to one DepoTransferFisi through FisId and owns
            // its Kontroller, SeriLotlar and UretimSarflar. All three are removed with it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Birim")
                        .IsRequired()
                        .HasColumnType("nvarchar(11)")
                        .HasMaxLength(11);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("BirimSetiId")
                        .HasColumnType("int");

                    // Carpan1 and Carpan2 are floats with no check constraint, so zero or negative
                    // values are accepted by the column.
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

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    // DegistirmeTarihi and DegistirenId are both nullable, and nothing in the
                    // schema requires them to be set together.
                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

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

                    // This 24-character limit matches GirisCikisIzlemeNumarasi on the SeriLot
                    // rows, where the column is part of the composite index. A longer value fails
                    // in either table.
                    b.Property<string>("GirisCikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    // Guid is held as nvarchar text, not as uniqueidentifier, and has no index.
                    // The database does not keep it unique, and a lookup by it scans the table.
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

                    // Miktar is a binary floating-point float, so totals built by adding
                    // quantities are not exact: 0.1 plus 0.2 gives 0.30000000000000004. Checking a
                    // summed Miktar against an expected value therefore needs a tolerance, not an
                    // equality test.
                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    // OlusturmaTarihi cannot be null. A DateTime left at its default is saved as
                    // 0001-01-01 without error, because datetime2 reaches back that far, so a
                    // missing date is not caught by the database.
                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    // StokFisSatiriERPId is a plain nullable int with no foreign key in this
                    // model, so nothing here checks that the row it names exists.
                    b.Property<int?>("StokFisSatiriERPId")
                        .HasColumnType("int");

                    b.Property<bool>("StokYeriTakibi")
                        .HasColumnType("bit");

                    // VaryantId, VaryantKodu and Varyantli are independent columns. The schema
                    // allows Varyantli to be false while VaryantId is set, and the reverse.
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

                    // The FisId index serves loading a fis's lines and lets the database find the
                    // children quickly when the cascade from DepoTransferFisi runs.
                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisSatiri");
                });

            // A Kontrol row records one KontrolNo with its Tarih against a single
            // DepoTransferFisSatiri, and is deleted with that line.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    b.Property<string>("KontrolNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("DepoTransferFisSatiriId");

                    // This index is not unique: the same KontrolNo can appear on several rows and
                    // across lines. It only speeds up lookups by KontrolNo.
                    b.HasIndex("KontrolNo");

                    b.ToTable("DepoTransferFisSatiriKontrol");
                });

            // DepoTransferFisi has required Olusturan and optional Degistiren links to Kullanici,
            // an optional one-to-one link to MalCikisFisi, and owns Satirlar by cascade.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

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

                    // CikisOnayi and GirisOnayi are separate bits. No constraint ties them to each
                    // other or to Durum, so any combination can be stored.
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

                    // DovizTuruGenel and DovizTuruSatirlar are non-null smallint, and this model
                    // gives them no database default. An insert through EF that leaves them unset
                    // therefore stores 0. Values must stay within -32768 to 32767.
                    b.Property<short>("DovizTuruGenel")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruSatirlar")
                        .HasColumnType("smallint");

                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<bool>("EIrsaliye")
                        .HasColumnType("bit");

                    // ERPStokFisiIslendi is stored on its own. The schema does not keep it in step
                    // with StokFisiERPId or ERPStokFisiNo.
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

                    // FisNo is capped at 17 characters and has no unique index, so the database
                    // does not refuse two DepoTransferFisi rows with the same FisNo.
                    b.Property<string>("FisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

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

                    // This is the nullable side of the one-to-one link to MalCikisFisi. The
                    // filtered unique index further down allows many nulls but only one row per
                    // MalCikisFisi.
                    b.Property<int?>("MalCikisFisiId")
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

                    // The filter leaves rows with a null MalCikisFisiId out of this unique index.
                    // Any number of DepoTransferFisi rows can therefore have no MalCikisFisi,
                    // while at most one row can point at a given MalCikisFisi. Without the filter
                    // SQL Server treats NULL as an ordinary key value, and a second row with a
                    // null MalCikisFisiId would fail with a duplicate key error.
                    b.HasIndex("MalCikisFisiId")
                        .IsUnique()
                        .HasFilter("[MalCikisFisiId] IS NOT NULL");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisi");
                });

            // Each row belongs to one DepoTransferFisSatiri and carries two kinds of location:
            // required ERP ids and codes for both sides, and optional SELNOTIACikisStokYeriId and
            // SELNOTIAGirisStokYeriId links to StokYeri.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("DepoTransferFisSatiriId")
                        .HasColumnType("int");

                    // ERPCikisStokYeriId and ERPGirisStokYeriId are required ints with no foreign
                    // key, while the SELNOTIA ids further down are nullable and do reference StokYeri.
                    // A row can therefore hold ERP ids for which no StokYeri exists here.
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

                    b.Property<string>("GirisCikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    b.Property<int>("GirisSeriLotHareketiId")
                        .HasColumnType("int");

                    b.Property<int>("GirisStokFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    // Miktar is float here as on the parent line. Nothing in the schema requires
                    // the SeriLot quantities of a line to add up to that line's Miktar.
                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int?>("SELNOTIACikisStokYeriId")
                        .HasColumnType("int");

                    b.Property<int?>("SELNOTIAGirisStokYeriId")
                        .HasColumnType("int");

                    b.Property<int>("SeriLotId")
                        .HasColumnType("int");

                    b.Property<string>("SeriLotKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<short>("SeriLotTuru")
                        .HasColumnType("smallint");

                    // SonKullanmaTarihi is non-null datetime2, so a row whose date was never set
                    // is stored as 0001-01-01, not refused.
                    b.Property<DateTime>("SonKullanmaTarihi")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("DepoTransferFisSatiriId");

                    // SELNOTIACikisStokYeriId is only the second column of the composite index below,
                    // and that index cannot serve a lookup by this key alone. The foreign key
                    // therefore keeps its own single-column index.
                    b.HasIndex("SELNOTIACikisStokYeriId");

                    // Column order matters for this index. A lookup can seek on it only when it
                    // fixes SELNOTIAGirisStokYeriId, and optionally SELNOTIACikisStokYeriId, MalzemeId and
                    // GirisCikisIzlemeNumarasi in that order. Because SELNOTIAGirisStokYeriId leads,
                    // EF treats this index as covering that foreign key and creates no
                    // single-column index for it. Removing or reordering this index brings that
                    // separate index back in the next model diff. The generated name
                    // IX_DepoTransferiFisSatiriSeriLot_SELNOTIAGirisStokYeriId_SELNOTIACikisStokYeriId_MalzemeId_GirisCikisIzlemeNumarasi
                    // is 3 + 29 + 20 + 20 + 10 + 25 = 107 characters, which is within the 128
                    // limit set at the top.
                    b.HasIndex("SELNOTIAGirisStokYeriId", "SELNOTIACikisStokYeriId", "MalzemeId", "GirisCikisIzlemeNumarasi");

                    b.ToTable("DepoTransferiFisSatiriSeriLot");
                });

            // An IzlemeNumarasiSablonAlani is one field of an IzlemeNumarasiSablonu. It goes with
            // its template on delete, and its day counters go with it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonAlani", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<int>("IzlemeNumarasiSablonuId")
                        .HasColumnType("int");

                    // SiraNo is not unique per IzlemeNumarasiSablonuId. Two fields can share a
                    // position, and their relative order is then not fixed by the database.
                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("IzlemeNumarasiSablonuId");

                    b.ToTable("IzlemeNumarasiSablonAlani");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.ToTable("IzlemeNumarasiSablonu");
                });

            // Each row holds one SonNumara for one IzlemeNumarasiSablonAlani and one day,
            // identified by Yil, Ay and Gun within an ERPVeritabani, FirmaNo and DonemNo.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonuGunlukSonNumara", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Yil, Ay and Gun are plain smallints with no check constraint, so the column
                    // accepts an Ay outside 1 to 12, or a Gun that does not exist in that month.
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

                    b.Property<int>("IzlemeNumarasiSablonAlaniId")
                        .HasColumnType("int");

                    // SonNumara is stored as text. Compared as strings, "10" sorts before "9", so
                    // MAX or ORDER BY on this column returns the largest number only when all
                    // values have the same length, padded with leading zeros.
                    b.Property<string>("SonNumara")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<short>("Yil")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("IzlemeNumarasiSablonAlaniId");

                    // The only index here is on the foreign key. Nothing in the schema stops two
                    // rows for the same IzlemeNumarasiSablonAlaniId with the same ERPVeritabani,
                    // FirmaNo, DonemNo, Yil, Ay and Gun. Finding one day's row seeks on the Alan
                    // and then filters the remaining columns.
                    b.ToTable("IzlemeNumarasiSablonuGunlukSonNumara");
                });

            // Kullanici is referenced by almost every table. NoAction Olusturan links block its
            // deletion, while KullaniciDuzen, KullaniciParametre and the IzlemeNumarasiSablonu
            // rows it created cascade away with it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("Aktif")
                        .HasColumnType("bit");

                    // DonemNo and FirmaNo are nullable on Kullanici, unlike the required columns
                    // of the same names on the header tables.
                    b.Property<short?>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short?>("FirmaNo")
                        .HasColumnType("smallint");

                    // There is no index on KullaniciAdi. The database does not refuse two users
                    // with the same name, and a lookup by name scans the table.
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

            // A Kullanici can have many KullaniciDuzen rows, told apart by Tur. They are deleted
            // with the user.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // Deger is nvarchar(max), so it has no length cap. SQL Server cannot use an
                    // nvarchar(max) column as an index key, though.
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

                    // Only KullaniciId is indexed. Nothing in the schema stops the same Tur from
                    // appearing twice for one Kullanici.
                    b.HasIndex("KullaniciId");

                    b.ToTable("KullaniciDuzen");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    b.Property<int>("KullaniciId")
                        .HasColumnType("int");

                    // This is a key column. Null is refused, and EF throws if the value is changed
                    // on a tracked entity, so renaming a Parametre means deleting the row and
                    // inserting a new one.
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // The composite key allows one Deger per KullaniciId and Parametre. Inserting
                    // a second row for the same pair fails with a duplicate key error, so a
                    // changed value must update the existing row. Parametre is part of the key, so
                    // it cannot be null even though IsRequired is not called.
                    b.HasKey("KullaniciId", "Parametre");

                    b.ToTable("KullaniciParametre");
                });

            // MalCikisFisSatiri belongs to a MalCikisFisi and is the target of
            // MalCikisHazirlikFisSatiri and MalCikisYuklemeFisSatiri rows, whose NoAction links
            // stop it from being deleted while they exist.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // Each amount comes as a plain and a Doviz float. No constraint ties a Doviz
                    // value to its plain value through DovizKuru, so the two can disagree once
                    // stored.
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

                    // DovizKuru and DovizKuruRaporlama are floats with no check constraint, so
                    // zero and negative rates are accepted by the column.
                    b.Property<double>("DovizKuru")
                        .HasColumnType("float");

                    b.Property<double>("DovizKuruRaporlama")
                        .HasColumnType("float");

                    // DovizKuruTarihi is non-null datetime2. An unset value is stored as
                    // 0001-01-01, not refused.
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

                    b.Property<int?>("SevkiyatPlaniFisSatiriId")
                        .HasColumnType("int");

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

                    // SiparisMiktari, PlanlamaMiktari, Miktar and the three Toplam quantities are
                    // independent floats. The schema does not stop a Toplam value from exceeding
                    // Miktar or SiparisMiktari.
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

                    b.HasIndex("DegistirenId");

                    // The FisId index serves loading a MalCikisFisi's lines and the cascade that
                    // deletes them.
                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    // This is the same filtered pattern as on DepoTransferFisi. Each
                    // SevkiyatPlaniFisSatiri can back at most one MalCikisFisSatiri, and any
                    // number of MalCikisFisSatiri rows can carry a null SevkiyatPlaniFisSatiriId.
                    // Without the filter, the second line with no SevkiyatPlaniFisSatiriId would
                    // break the unique index.
                    b.HasIndex("SevkiyatPlaniFisSatiriId")
                        .IsUnique()
                        .HasFilter("[SevkiyatPlaniFisSatiriId] IS NOT NULL");

                    b.ToTable("MalCikisFisSatiri");
                });

            // A Kontrol row belongs to one MalCikisFisSatiri and is removed with it. KontrolNo is
            // indexed but not unique.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Each row belongs to one MalCikisFisSatiri. StokYeriId and StokYeriKodu are required
            // plain values, while SELNOTIAStokYeriId is the optional foreign key to StokYeri.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.Property<int>("MalCikisFisSatiriId")
                        .HasColumnType("int");

                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<double>("Miktar")
                        .HasColumnType("float");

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

                    // StokYeriId has no foreign key in this model. Only SELNOTIAStokYeriId is checked
                    // against StokYeri.
                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("MalCikisFisSatiriId");

                    // SELNOTIAStokYeriId leads this index, so the index also covers that foreign key.
                    // That is why no single-column index on SELNOTIAStokYeriId appears here. A filter
                    // on MalzemeId or CikisIzlemeNumarasi without SELNOTIAStokYeriId cannot seek on
                    // this index.
                    b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi");

                    b.ToTable("MalCikisFisSatiriSeriLot");
                });

            // MalCikisFisi can be linked to one SevkiyatPlaniFisiAltGrup, one SevkiyatPlaniFisi
            // and one Surucu, all optional and NoAction. It owns Satirlar and Siparisler by
            // cascade.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // DovizTuru, DovizTuruGenel and DovizTuruSatirlar are three separate
                    // smallints. No constraint relates them, and each stores 0 when left unset.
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

                    // ERPFisiIslendi is a stored bit, and the schema does not derive it from
                    // IrsaliyeERPId or ERPIrsaliyeNo.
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

                    b.Property<string>("MusteriSiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<double>("NetTutar")
                        .HasColumnType("float");

                    b.Property<double>("NetTutarDoviz")
                        .HasColumnType("float");

                    // OdemeTahsilatPlaniId is nullable, but OdemeTahsilatPlaniKodu is required. A
                    // row without a plan still needs a non-null Kodu, or the insert fails.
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

                    // SevkiyatPlaniFisiAltGrupId and SevkiyatPlaniFisiId are checked separately.
                    // The schema does not require the AltGrup to belong to the SevkiyatPlaniFisi
                    // named here.
                    b.Property<int?>("SevkiyatPlaniFisiAltGrupId")
                        .HasColumnType("int");

                    b.Property<int?>("SevkiyatPlaniFisiId")
                        .HasColumnType("int");

                    b.Property<string>("SevkiyatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // SurucuId is optional, while SurucuAd, SurucuSoyad and SurucuTCNo are
                    // required text. A row with no Surucu link still needs non-null values in
                    // them.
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

                    b.Property<double>("ToplamTutar")
                        .HasColumnType("float");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // At most one MalCikisFisi can point at a given SevkiyatPlaniFisiAltGrup. Rows
                    // with a null SevkiyatPlaniFisiAltGrupId fall outside the filter, so they
                    // never collide with each other.
                    b.HasIndex("SevkiyatPlaniFisiAltGrupId")
                        .IsUnique()
                        .HasFilter("[SevkiyatPlaniFisiAltGrupId] IS NOT NULL");

                    b.HasIndex("SevkiyatPlaniFisiId");

                    b.HasIndex("SurucuId");

                    b.ToTable("MalCikisFisi");
                });

            // A MalCikisFisi can have many MalCikisFisiERPSiparis rows, and they go with it on
            // delete. SiparisERPId is not unique per MalCikisFisi.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Each row belongs to one MalCikisHazirlikFisi, which cascades to it, and points at
            // one MalCikisFisSatiri, which it blocks from deletion.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    // MalCikisFisNo is stored text next to MalCikisFisSatiriId. The database does
                    // not check it against the FisNo of that line's MalCikisFisi.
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

                    // SiraNo is int here and on MalCikisYuklemeFisSatiri, but smallint on the
                    // other line tables. A value above 32767 fits here but not there.
                    b.Property<int>("SiraNo")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("MalCikisFisSatiriId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalCikisHazirlikFisSatiri");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // MalCikisHazirlikFisi owns its Satirlar by cascade and has required Olusturan plus
            // optional Degistiren and Tamamlayan links to Kullanici.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("FirmaNo")
                        .HasColumnType("smallint");

                    // FisNo here is nullable nvarchar(max), unlike the required nvarchar(17) FisNo
                    // on other headers. It accepts null and, as it stands, cannot be an index key
                    // column.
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

                    // TamamlamaTarihi and TamamlayanId are both nullable, and nothing requires
                    // them to be set together.
                    b.Property<DateTime?>("TamamlamaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("TamamlayanId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.HasIndex("TamamlayanId");

                    b.ToTable("MalCikisHazirlikFisi");
                });

            // Each row belongs to one MalCikisYuklemeFisi, which cascades to it, and points at one
            // MalCikisFisSatiri, which it blocks from deletion.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // This FisNo is nullable nvarchar(max), like the one on MalCikisHazirlikFisi,
                    // so the same null and index-key limits apply.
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

                    b.HasIndex("TamamlayanId");

                    b.ToTable("MalCikisYuklemeFisi");
                });

            // MalKabulFisSatiri belongs to a MalKabulFisi, and only its own Kontroller and
            // SeriLotlar reference it. Both cascade, so nothing else blocks deleting it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // GirisIzlemeNumarasi is limited to 24 characters, the same length used in the
                    // SeriLot composite index.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Each row belongs to one MalKabulFisSatiri. StokYeriId is a required plain int, and
            // SELNOTIAStokYeriId is the optional NoAction link to StokYeri.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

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

                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<string>("StokYeriKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.HasKey("Id");

                    b.HasIndex("MalKabulFisSatiriId");

                    // This index also covers the SELNOTIAStokYeriId foreign key, which has no index of
                    // its own. Dropping it or moving another column to the front changes which
                    // lookups can seek and brings a separate FK index back.
                    b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "GirisIzlemeNumarasi");

                    b.ToTable("MalKabulFisSatiriSeriLot");
                });

            // MalKabulFisi owns Satirlar and Siparisler by cascade. Its Olusturan link is
            // NoAction, so the creating Kullanici cannot be deleted while the row exists.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalKabulFisi");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisiERPSiparis", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // QRCodeSablonu.No has no unique index, so two templates can share the same No.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.QRCodeSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<short>("No")
                        .HasColumnType("smallint");

                    b.Property<string>("RaporAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    // Sablon is nvarchar(max) and required. Null is refused, and there is no
                    // length cap.
                    b.Property<string>("Sablon")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("QRCodeSablonu");
                });

            // RaporTasarimi optionally names a default YaziciTerminal. Tur is an int here, while
            // the other Tur columns in this model are smallint.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.RaporTasarimi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Ad")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Data is a nullable varbinary(max), so a RaporTasarimi row can exist with no
                    // stored content.
                    b.Property<byte[]>("Data")
                        .HasColumnType("varbinary(max)");

                    b.Property<int>("Tur")
                        .HasColumnType("int");

                    b.Property<int?>("VarsayilanYaziciTerminalId")
                        .HasColumnType("int");

                    // Yazici is required text kept alongside the optional
                    // VarsayilanYaziciTerminalId, and the schema does not keep the two in step.
                    b.Property<string>("Yazici")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("VarsayilanYaziciTerminalId");

                    b.ToTable("RaporTasarimi");
                });

            // Each SeriLotSablonAlani belongs to one SeriLotSablonu and goes with it on delete.
            // SiraNo is not unique within a template.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.Property<string>("SonNumara")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<short>("Yil")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("SeriLotSablonAlaniId");

                    // As with the IzlemeNumarasi counters, no unique index covers the Alan
                    // together with the date and firm columns. Two rows for the same day are
                    // therefore not refused by the database. Because SonNumara is text, the same
                    // string-ordering rule applies.
                    b.ToTable("SeriLotSablonGunlukSonNumara");
                });

            // SeriLotSablonu has a NoAction Olusturan link, unlike IzlemeNumarasiSablonu. Deleting
            // its creating Kullanici is therefore blocked, not cascaded.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Each SevkiyatPlaniFisSatiri belongs to one SevkiyatPlaniFisiAltGrup and owns
            // Kontroller and SeriLotlar by cascade. A MalCikisFisSatiri can point at it through a
            // NoAction one-to-one link.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // FisAltGrubuId is required. A line cannot exist outside a group and is
                    // removed with it.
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

                    // The SevkEdilen and Planlanan values are independent floats. No constraint
                    // keeps SevkEdilenMiktar at or below Miktar.
                    b.Property<double>("SevkEdilenAgirlik")
                        .HasColumnType("float");

                    b.Property<double>("SevkEdilenHacim")
                        .HasColumnType("float");

                    b.Property<double>("SevkEdilenMiktar")
                        .HasColumnType("float");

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

                    b.HasIndex("FisAltGrubuId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("SevkiyatPlaniFisSatiri");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Each row belongs to one SevkiyatPlaniFisSatiri, which cascades to it, and may name a
            // StokYeri through the NoAction SELNOTIAStokYeriId.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // This follows the same layout as the other SeriLot tables: SELNOTIAStokYeriId
                    // first, then MalzemeId, then the tracking number. It doubles as the index for
                    // the StokYeri foreign key. Nulls in SELNOTIAStokYeriId are allowed here because
                    // the index is not unique.
                    b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi");

                    b.ToTable("SevkiyatPlaniFisSatiriSeriLot");
                });

            // SevkiyatPlaniFisi owns AltGruplar by cascade. MalCikisFisi rows pointing at it or at
            // its AltGruplar block its deletion.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // AracIstiapHaddiM3 and AracIstiapHaddiTon are floats with no constraint
                    // against the lines' PlanlananHacim or PlanlananAgirlik, so the database does
                    // not reject a plan over either limit.
                    b.Property<double>("AracIstiapHaddiM3")
                        .HasColumnType("float");

                    b.Property<double>("AracIstiapHaddiTon")
                        .HasColumnType("float");

                    // CikisDurumu and Durum are two separate smallints, and no constraint relates
                    // them.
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

                    // MalCikisFisleriOlusturuldu is a stored bit, not computed. The database does
                    // not keep it in step with whether any MalCikisFisi references this plan.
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

                    b.HasIndex("SurucuId");

                    b.HasIndex("TamamlayanId");

                    b.ToTable("SevkiyatPlaniFisi");
                });

            // An AltGrup belongs to one SevkiyatPlaniFisi, owns its Satirlar by cascade, and can
            // be referenced by at most one MalCikisFisi through the filtered unique index on that
            // table.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // SiparisERPId is a required int with no foreign key. Every AltGrup carries
                    // one, and the database does not check it.
                    b.Property<int>("SiparisERPId")
                        .HasColumnType("int");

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

                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("SevkiyatPlaniFisiAltGrup");
                });

            // SistemParametre is a name–value table keyed by Parametre. Deger is required
            // nvarchar(max), so null is refused and there is no length cap.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SistemParametre", b =>
                {
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // The string Parametre is the whole key, so each name can appear only once. As
                    // with any key, changing it on a tracked entity throws, and a rename takes a
                    // delete plus an insert.
                    b.HasKey("Parametre");

                    b.ToTable("SistemParametre");
                });

            // StokYeri is the target of NoAction links from all four SeriLot tables. A StokYeri
            // named on any such row cannot be deleted until those references are cleared.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // BolumId is optional with the default delete behaviour. A Bolum still
                    // referenced here cannot be deleted at the database unless EF has nulled
                    // BolumId on tracked rows.
                    b.Property<int?>("BolumId")
                        .HasColumnType("int");

                    // This uses the same decimal(18,2) as Bolum: 16 integer digits and 2 decimals,
                    // with further places not kept.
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

                    b.Property<string>("Kod")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    b.Property<string>("StokYeriERPAciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(101)")
                        .HasMaxLength(101);

                    // StokYeriERPId is a nullable int with no foreign key, and it is not unique,
                    // so two StokYeri rows can carry the same ERP id.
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

            // Each StokYeriOzellik belongs to one StokYeri, which cascades to it, and may also
            // name a Bolum. SiraNo is not unique per StokYeri.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeriOzellik", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<bool>("Aktif")
                        .HasColumnType("bit");

                    // Birim and Deger are the nullable strings in this table. Null here is a valid
                    // stored value, not an error.
                    b.Property<string>("Birim")
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    b.Property<int?>("BolumId")
                        .HasColumnType("int");

                    b.Property<string>("Deger")
                        .HasColumnType("nvarchar(max)");

                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    b.Property<int>("StokYeriId")
                        .HasColumnType("int");

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.HasIndex("BolumId");

                    b.HasIndex("StokYeriId");

                    b.ToTable("StokYeriOzellik");
                });

            // No foreign key in this model points at Sube. Here AmbarAdi and IsYeriAdi are
            // nullable, unlike the required name columns of similar meaning on other tables.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Sube", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("AmbarAdi")
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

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

            // Surucu is referenced by MalCikisFisi and SevkiyatPlaniFisi through NoAction links,
            // so a Surucu still named on either cannot be deleted.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Each row belongs to one DepoTransferFisSatiri and is deleted with it. UretimSarfId
            // is a required int with no foreign key.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.UretimSarfDepoTransferFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // KayitId and TasarimId are plain ints with no foreign keys. Deleting a RaporTasarimi
            // does not touch the YazdirmaGorevi rows that carry its Id.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int>("KayitId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    // Parametreler is required nvarchar(max). Null is refused, and its contents
                    // are not constrained by the database.
                    b.Property<string>("Parametreler")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("TasarimId")
                        .HasColumnType("int");

                    // Yazdirildi is the second key column of the (YaziciPC, Yazdirildi) index, so
                    // it helps a seek only after YaziciPC is fixed.
                    b.Property<bool>("Yazdirildi")
                        .HasColumnType("bit");

                    b.Property<string>("YaziciPC")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // This index serves lookups by YaziciPC alone, or by YaziciPC together with
                    // Yazdirildi. A filter on Yazdirildi alone cannot seek on it, because YaziciPC
                    // leads.
                    b.HasIndex("YaziciPC", "Yazdirildi");

                    b.ToTable("YazdirmaGorevi");
                });

            // YaziciTerminal is referenced optionally by RaporTasarimi. With the default delete
            // behaviour, a terminal still named there cannot be deleted at the database.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YaziciTerminal", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // This link is required and cascades. A BarkodSablonAlani cannot exist without
                    // its BarkodSablonu and is deleted with it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", "BarkodSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("BarkodSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", b =>
                {
                    // Bolum references itself through UstBolum, and no collection leads back to
                    // it. Because of the optional default delete behaviour, a Bolum that is still
                    // another Bolum's UstBolum cannot be deleted at the database. The schema does
                    // not rule out a cycle, including a Bolum being its own UstBolum, so walking
                    // UstBolum upward is not guaranteed to end.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "UstBolum")
                        .WithMany()
                        .HasForeignKey("UstBolumId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    // No OnDelete is given, so the default for an optional link applies. EF sets
                    // DegistirenId to null only on rows it has loaded; the constraint in the
                    // database is NO ACTION. Deleting a Kullanici still named as Degistiren on a
                    // row EF is not tracking therefore fails. The same holds for every Degistiren
                    // and Tamamlayan link below.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Deleting a DepoTransferFisi makes the database remove its Satirlar, and
                    // through them their Kontroller, SeriLotlar and UretimSarflar. In this model
                    // only those three tables reference DepoTransferFisSatiri, and all three
                    // cascade, so no other table can block this chain.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The creator link is required and NoAction. A Kullanici who created any
                    // DepoTransferFisSatiri cannot be deleted: the delete fails with a foreign key
                    // error instead of removing the lines. OlusturanId can never be null, so the
                    // block cannot be cleared by nulling it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    // Kontrol rows go with their line: deleting a DepoTransferFisSatiri, or its
                    // DepoTransferFisi, removes them.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // This is a one-to-one link. MalCikisFisi.DepoTransferFisi is the navigation
                    // back, and the filtered unique index above holds the "one" side. No OnDelete
                    // is given, so the default for an optional link applies. EF nulls
                    // MalCikisFisiId only on DepoTransferFisi rows it is tracking. The database
                    // constraint itself is NO ACTION, so deleting a MalCikisFisi that an untracked
                    // DepoTransferFisi still points at fails.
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
                    // SeriLot rows cascade from their DepoTransferFisSatiri. Their own NoAction
                    // links to StokYeri do not stop the line's deletion.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This table has two foreign keys to StokYeri. SQL Server refuses more than
                    // one cascading path from the same parent table to the same child table, so
                    // neither link cascades. A StokYeri named as SELNOTIACikisStokYeri or
                    // SELNOTIAGirisStokYeri on any row here cannot be deleted until those rows are
                    // removed or their ids are set to null.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIACikisStokYeri")
                        .WithMany("CikisDepoTransferiFisSatiriSeriLotlar")
                        .HasForeignKey("SELNOTIACikisStokYeriId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // Both StokYeri links are optional. A row with a null SELNOTIAGirisStokYeriId is
                    // absent from that StokYeri's GirisDepoTransferiFisSatiriSeriLotlar
                    // collection, but it is still held in the composite index.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAGirisStokYeri")
                        .WithMany("GirisDepoTransferiFisSatiriSeriLotlar")
                        .HasForeignKey("SELNOTIAGirisStokYeriId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonAlani", b =>
                {
                    // IzlemeNumarasiSablonu Alanlar are required and cascading, so removing a
                    // template removes its fields and, through them, their day counters.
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

                    // Unlike every other Olusturan link, this one cascades. Deleting a Kullanici
                    // deletes each IzlemeNumarasiSablonu that user created, and through the
                    // cascades below also its Alanlar and their
                    // IzlemeNumarasiSablonuGunlukSonNumara rows. The same Kullanici remains
                    // undeletable while any NoAction Olusturan reference elsewhere still names
                    // them.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonuGunlukSonNumara", b =>
                {
                    // Day counters go with their Alan. Deleting an Alan, its template or the
                    // Kullanici who created that template drops the stored SonNumara values too.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.IzlemeNumarasiSablonAlani", "IzlemeNumarasiSablonAlani")
                        .WithMany("IzlemeNumarasiSablonuGunlukSonNumaralar")
                        .HasForeignKey("IzlemeNumarasiSablonAlaniId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    // KullaniciDuzen rows cascade from Kullanici. Kullanici has no navigation to
                    // them, so they are reached only from this side.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                        .WithMany()
                        .HasForeignKey("KullaniciId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    // KullaniciParametre rows cascade with their Kullanici and are reachable
                    // through Kullanici.Parametreler.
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

                    // Deleting a MalCikisFisi cascades to its Satirlar, and from each line to its
                    // Kontroller and SeriLotlar. The delete still fails in three cases: a
                    // MalCikisHazirlikFisSatiri or MalCikisYuklemeFisSatiri references one of
                    // those lines, a DepoTransferFisi in the database holds this MalCikisFisiId,
                    // or a line is referenced from elsewhere through a NoAction link.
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

                    // WithOne() has no name, so SevkiyatPlaniFisSatiri has no navigation back to
                    // its MalCikisFisSatiri; the link can only be followed from this side.
                    // NoAction means a SevkiyatPlaniFisSatiri cannot be deleted while a
                    // MalCikisFisSatiri still points at it. That holds for a direct delete and for
                    // the cascade from its SevkiyatPlaniFisiAltGrup.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithOne()
                        .HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b =>
                {
                    // MalCikisFisSatiriSeriLot rows cascade from their line, and so also from its
                    // MalCikisFisi.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This link is optional and NoAction. A StokYeri named here cannot be deleted
                    // while the row exists.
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

                    // This is a one-to-one link, and SevkiyatPlaniFisiAltGrup has no navigation
                    // back to it. Because of NoAction, deleting a SevkiyatPlaniFisi fails while
                    // any MalCikisFisi still references one of its AltGruplar, even though those
                    // AltGruplar would otherwise cascade away. SevkiyatPlaniFisiAltGrupId has to
                    // be cleared first.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", "SevkiyatPlaniFisiAltGrup")
                        .WithOne()
                        .HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "SevkiyatPlaniFisiAltGrupId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // This link is optional and NoAction. A SevkiyatPlaniFisi with MalCikisFisleri
                    // pointing at it cannot be deleted until SevkiyatPlaniFisiId is set to null on
                    // them.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "SevkiyatPlaniFisi")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SevkiyatPlaniFisiId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // The Surucu link is NoAction, and the same Surucu can appear on many
                    // MalCikisFisi rows, through Surucu.MalCikisFisleri.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SurucuId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    // Siparisler cascade from MalCikisFisi, so deleting the header removes them in
                    // the same delete.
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

                    // Hazirlik lines cascade from their MalCikisHazirlikFisi. Removing them this
                    // way is what frees the MalCikisFisSatiri rows they block.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This link is required and NoAction. While a MalCikisHazirlikFisSatiri points
                    // at a MalCikisFisSatiri, that line cannot be deleted, and neither can its
                    // MalCikisFisi through the Satirlar cascade. The reverse direction does
                    // cascade: deleting the MalCikisHazirlikFisi removes these rows.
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

                    // Tamamlayan is optional with the default delete behaviour, so a Kullanici
                    // still named as Tamamlayan on an untracked row cannot be deleted.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Yukleme lines cascade from their MalCikisYuklemeFisi, which releases their
                    // NoAction hold on MalCikisFisSatiri.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The same rule applies to MalCikisYuklemeFisSatiri. Loading rows pointing at
                    // a MalCikisFisSatiri have to be removed before that line or its MalCikisFisi
                    // can be deleted. MalCikisFisSatiriId is required, so setting it to null is
                    // not an option.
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

                    // MalKabul lines cascade from MalKabulFisi, and their Kontroller and
                    // SeriLotlar cascade from them in turn.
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
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This link is NoAction. A StokYeri named on a MalKabulFisSatiriSeriLot cannot
                    // be deleted while the row exists.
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
                    // Siparisler cascade from MalKabulFisi.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "MalKabulFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("MalKabulFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.RaporTasarimi", b =>
                {
                    // The default printer link is optional. With the default delete behaviour, EF
                    // nulls it only on tracked rows, and the database refuses to delete a
                    // YaziciTerminal that is still referenced.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.YaziciTerminal", "VarsayilanYaziciTerminal")
                        .WithMany()
                        .HasForeignKey("VarsayilanYaziciTerminalId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", "SeriLotSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("SeriLotSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b =>
                {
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

                    // FisAltGrubuId is required and cascades, so a SevkiyatPlaniFisSatiri cannot
                    // exist without its group and goes with it. If a MalCikisFisSatiri still
                    // references the line, that NoAction link stops the group's delete.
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
                    // Kontrol rows cascade from their SevkiyatPlaniFisSatiri, so they also go when
                    // the AltGrup or the whole SevkiyatPlaniFisi is deleted.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b =>
                {
                    // This link is NoAction. A StokYeri named on a SevkiyatPlaniFisSatiriSeriLot
                    // cannot be deleted while the row exists.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAStokYeri")
                        .WithMany("SevkiyatPlaniFisSatiriSeriLotlar")
                        .HasForeignKey("SELNOTIAStokYeriId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // SeriLot rows cascade from their SevkiyatPlaniFisSatiri, and that line's own
                    // deletion can be blocked by a MalCikisFisSatiri.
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

                    // Unlike on MalCikisFisi, Surucu has no collection back to SevkiyatPlaniFisi,
                    // so this link is reached only from the plan's side.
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

                    // This is the first step of the chain SevkiyatPlaniFisi → AltGruplar →
                    // Satirlar → Kontroller and SeriLotlar, all cascading. The whole delete fails
                    // in three cases: a MalCikisFisi still holds SevkiyatPlaniFisiId or one of the
                    // AltGrup ids, or a MalCikisFisSatiri still points at one of the lines.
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
                    // StokYeri's Bolum link is optional, and no collection on Bolum leads back to
                    // it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "Bolum")
                        .WithMany()
                        .HasForeignKey("BolumId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeriOzellik", b =>
                {
                    // This BolumId is separate from the owning StokYeri's BolumId, and nothing in
                    // the schema keeps the two equal.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "Bolum")
                        .WithMany()
                        .HasForeignKey("BolumId");

                    // The null navigation name means StokYeriOzellik has no property back to its
                    // StokYeri; only StokYeri.Ozellikler reaches this link. Deleting a StokYeri
                    // removes its Ozellik rows. That delete still fails while any SeriLot row
                    // names the StokYeri through one of its NoAction links.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", null)
                        .WithMany("Ozellikler")
                        .HasForeignKey("StokYeriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.UretimSarfDepoTransferFisSatiri", b =>
                {
                    // UretimSarflar cascade from their DepoTransferFisSatiri and so also from the
                    // DepoTransferFisi.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("UretimSarflar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // The creator of a YazdirmaGorevi is required and NoAction, so a Kullanici who
                    // created print jobs cannot be deleted while those rows exist.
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
