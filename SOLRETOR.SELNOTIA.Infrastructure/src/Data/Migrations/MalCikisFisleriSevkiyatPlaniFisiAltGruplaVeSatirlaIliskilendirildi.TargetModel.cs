/*
 * Describes to EF Core, entity by entity, the relational model this migration targets. A first
 * pass gives each entity its columns, with SQL Server types, lengths and nullability, plus its key
 * and indexes; a second pass over the same entity names adds foreign keys and delete rules.
 * Entities are addressed by string name, so this description holds whatever the CLR classes look
 * like. The MalCikis, MalKabul, DepoTransfer and SevkiyatPlani document families each own line
 * rows, and their Kontrol and SeriLot rows cascade away with the line. MalCikisFisi and
 * MalCikisFisSatiri reach SevkiyatPlaniFisiAltGrup and SevkiyatPlaniFisSatiri one-to-one through
 * filtered unique indexes, and those links never cascade.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class MalCikisFisleriSevkiyatPlaniFisiAltGruplaVeSatirlaIliskilendirildi : Migration
    {
        /// <summary>
        /// EF Core reads this as the model state the migration leads to. Each call only records
        /// metadata on the ModelBuilder and sends nothing to the database. Column types are given
        /// explicitly on each property, so the SQL Server schema follows these strings rather than
        /// any defaults inferred from the CLR types.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Model-wide settings come first. The product version tag is recorded. A 128-character
            // identifier limit matches SQL Server, so EF Core shortens any generated key, index or
            // constraint name that is longer than that. Identity columns are made the default
            // strategy for integer keys that the store generates.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.32")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // BarkodSablonAlani rows are children of BarkodSablonu through BarkodSablonuId. This
            // first block fixes only the columns, the key and the index; the cascade relationship
            // that makes BarkodSablonuId a real foreign key is declared in the second pass near
            // the end of the method.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // Identity key: SQL Server picks the value on insert and EF Core reads it back
                    // into the entity, so a new row is added with Id left at 0. An explicit
                    // non-zero Id would be sent in the INSERT, and an identity column refuses that
                    // unless IDENTITY_INSERT is enabled. Every Id block below follows this
                    // pattern.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Non-nullable int, so every BarkodSablonAlani must name a BarkodSablonu. A
                    // number with no matching parent row makes the insert fail on the foreign key
                    // declared later, and 0 (the C# default) fails the same way because identity
                    // values start above it.
                    b.Property<int>("BarkodSablonuId")
                        .HasColumnType("int");

                    // BaslangicIndeksi and Uzunluk are plain int columns with no check constraint
                    // in this model. The database therefore stores any value from -2147483648 to
                    // 2147483647, negatives and zero included.
                    b.Property<int>("BaslangicIndeksi")
                        .HasColumnType("int");

                    // Required nvarchar(10): NULL is refused. A value longer than 10 characters
                    // fails in SQL Server with a truncation error, because EF Core does not cut
                    // strings down to HasMaxLength. Sonra below follows the same rule.
                    b.Property<string>("Once")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    b.Property<string>("Sonra")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasMaxLength(10);

                    // C# short maps to smallint, so the codes stored in Tur and VeriTuru must fit
                    // -32768..32767.
                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.Property<int>("Uzunluk")
                        .HasColumnType("int");

                    b.Property<short>("VeriTuru")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    // Non-unique index on the foreign key column. Fetching all BarkodSablonAlani
                    // rows of one BarkodSablonu, and the cascade delete from it, can then seek
                    // instead of scanning the table.
                    b.HasIndex("BarkodSablonuId");

                    b.ToTable("BarkodSablonAlani");
                });

            // BarkodSablonu carries only Aciklama beside its key. Its Alanlar collection is filled
            // from the BarkodSablonAlani rows that point at it, and those rows are deleted
            // together with it.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", b =>
                {
                    // Same identity pattern as above. Because nothing but BarkodSablonAlani points
                    // at this key, the cascade declared later is the only thing that reacts when a
                    // row here is deleted.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.HasKey("Id");

                    b.ToTable("BarkodSablonu");
                });

            // DepoTransferFisSatiri rows are the lines of a DepoTransferFisi, linked through
            // FisId. Each line is the parent of DepoTransferFisSatiriKontrol,
            // DepoTransferiFisSatiriSeriLot and UretimSarfDepoTransferFisSatiri rows, all of which
            // are deleted with it. Olusturan and Degistiren point at Kullanici.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Birim is a required nvarchar(11) stored next to BirimId. The model declares
                    // no relationship for BirimId or BirimSetiId, so nothing in the database ties
                    // the text to those numbers.
                    b.Property<string>("Birim")
                        .IsRequired()
                        .HasColumnType("nvarchar(11)")
                        .HasMaxLength(11);

                    b.Property<int>("BirimId")
                        .HasColumnType("int");

                    b.Property<int>("BirimSetiId")
                        .HasColumnType("int");

                    // C# double maps to SQL Server float, the 8-byte approximate type, so a value
                    // written from C# comes back bit-for-bit identical. The same holds for every
                    // double column in this model.
                    b.Property<double>("Carpan1")
                        .HasColumnType("float");

                    b.Property<double>("Carpan2")
                        .HasColumnType("float");

                    // CikisAmbarAdi and CikisAmbarNo sit beside their Giris counterparts below. No
                    // relationship covers the numbers, so the database does not tie the names to
                    // the numbers.
                    b.Property<string>("CikisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("CikisAmbarNo")
                        .HasColumnType("smallint");

                    // Nullable foreign key to Kullanici as Degistiren; NULL means no Kullanici is
                    // linked. DegistirmeTarihi is the matching nullable datetime2. The schema
                    // treats the two independently, so either can be set without the other.
                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // bool maps to a non-nullable bit, so the column always holds 0 or 1. A row
                    // added from C# without touching the property stores 0 (false).
                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    // Required foreign key to the DepoTransferFisi header. Deleting the header
                    // cascades to its lines and, from each line, on to its Kontrol, SeriLot and
                    // UretimSarf rows.
                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<string>("GirisAmbarAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<short>("GirisAmbarNo")
                        .HasColumnType("smallint");

                    // GirisCikisIzlemeNumarasi is required text capped at 24 characters. It has no
                    // index, so looking a line up by it means scanning the table.
                    b.Property<string>("GirisCikisIzlemeNumarasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(24)")
                        .HasMaxLength(24);

                    // Guid is stored as nvarchar(100) text, not as uniqueidentifier. It has no
                    // index or uniqueness rule, so the database allows the same value on several
                    // lines. MalCikisFisSatiri, MalKabulFisSatiri and SevkiyatPlaniFisSatiri store
                    // their Guid the same way.
                    b.Property<string>("Guid")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // HareketOzelKodu is capped at 16 characters and HareketOzelKodu2 at 40. Both
                    // are required, so a line must carry text for each, and NULL is rejected.
                    b.Property<string>("HareketOzelKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(16)")
                        .HasMaxLength(16);

                    b.Property<string>("HareketOzelKodu2")
                        .IsRequired()
                        .HasColumnType("nvarchar(40)")
                        .HasMaxLength(40);

                    // Izleme is a smallint code next to the StokYeriTakibi and Varyantli bits. The
                    // schema sets no rule linking any of them.
                    b.Property<short>("Izleme")
                        .HasColumnType("smallint");

                    // KayitStatusu is a plain int with no default or constraint, so whatever value
                    // the application assigns is stored unchanged. The same column recurs on every
                    // audited document and line entity.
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

                    // MalzemeId and VaryantId are plain columns with no relationship. VaryantId is
                    // nullable while Varyantli is a separate bit, and the schema does not require
                    // the two to agree.
                    b.Property<int>("MalzemeId")
                        .HasColumnType("int");

                    b.Property<string>("MalzemeKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(25)")
                        .HasMaxLength(25);

                    // Miktar is a non-nullable float, so each line stores a quantity, 0 when
                    // unset; zero and negative values are accepted because there is no check
                    // constraint.
                    b.Property<double>("Miktar")
                        .HasColumnType("float");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    // A non-nullable DateTime maps to datetime2, whose range starts at year 1. An
                    // unset value (DateTime.MinValue, 0001-01-01) is therefore stored without
                    // error, where the older datetime type would reject anything before 1753.
                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("SatirAciklamasi")
                        .IsRequired()
                        .HasColumnType("nvarchar(251)")
                        .HasMaxLength(251);

                    // SiraNo is smallint here, so it tops out at 32767. MalCikisHazirlikFisSatiri
                    // and MalCikisYuklemeFisSatiri keep their SiraNo as int instead.
                    b.Property<short>("SiraNo")
                        .HasColumnType("smallint");

                    // Nullable int with no relationship. NULL marks a line without a
                    // StokFisSatiriERPId, and nothing in this model checks a non-null number
                    // against another table.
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

                    // EF Core indexes each foreign key column by convention, which gives one
                    // non-unique index per relationship: Degistiren, the header and Olusturan.
                    // Columns without a relationship, such as MalzemeId, get none.
                    b.HasIndex("DegistirenId");

                    b.HasIndex("FisId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisSatiri");
                });

            // DepoTransferFisSatiriKontrol rows hang off one DepoTransferFisSatiri and go when it
            // is deleted. Each row stores a KontrolNo and a Tarih.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // This is a required foreign key, so a Kontrol row cannot exist without its
                    // line. Inserting one with a DepoTransferFisSatiriId that matches no line
                    // fails.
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

                    // KontrolNo has its own non-unique index, so rows can be found by KontrolNo
                    // across all lines, and the same KontrolNo may appear more than once. The
                    // MalCikis, MalKabul, Hazirlik, Yukleme and SevkiyatPlani Kontrol tables index
                    // it the same way.
                    b.HasIndex("KontrolNo");

                    b.ToTable("DepoTransferFisSatiriKontrol");
                });

            // DepoTransferFisi is the header of DepoTransferFisSatiri lines. It holds Cikis and
            // Giris sides (ambar and isyeri name and number, plus an onay bit for each), together
            // with ERP and transport columns. Its only relationships are its audit links to
            // Kullanici.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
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
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    // CariId is a non-nullable int with no relationship, so every header stores a
                    // number, 0 when unset. CariKod and CariUnvan beside it are independent
                    // required text.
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

                    b.Property<bool>("CikisOnayi")
                        .HasColumnType("bit");

                    b.Property<int?>("DegistirenId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("DegistirmeTarihi")
                        .HasColumnType("datetime2");

                    // DonemNo and FirmaNo are smallint. Together with ERPVeritabani they appear on
                    // every document header, and also on Kullanici, where DonemNo and FirmaNo are
                    // nullable.
                    b.Property<short>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("DorseNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    // Durum is a smallint code with no check constraint. Any value in
                    // -32768..32767 is accepted.
                    b.Property<short>("Durum")
                        .HasColumnType("smallint");

                    b.Property<bool>("EIrsaliye")
                        .HasColumnType("bit");

                    // ERPStokFisiIslendi is a bit and StokFisiERPId a nullable int. The schema
                    // sets no rule between them, so a row can hold the flag true with a NULL id,
                    // or the reverse.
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

                    // OnayYapilsin is a third bit beside CikisOnayi and GirisOnayi. Each defaults
                    // to 0 when a new entity leaves it unset.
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

                    // TasiyiciId is nullable and has no relationship anywhere in this model, so it
                    // gets neither an index nor a foreign key. TasiyiciKodu beside it is required
                    // text of up to 13 characters.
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

                    // Only DegistirenId and OlusturanId are indexed, because they alone carry
                    // relationships. CariId, TasiyiciId and StokFisiERPId stay unindexed.
                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("DepoTransferFisi");
                });

            // DepoTransferiFisSatiriSeriLot rows belong to one DepoTransferFisSatiri and are
            // removed with it. The entity and table name is spelled DepoTransferiFisSatiriSeriLot,
            // so raw SQL must use exactly that spelling.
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

                    // GirisSeriLotHareketiId, GirisStokFisSatiriId, SeriLotId, StokYeriId,
                    // MalzemeId and BirimId are non-nullable ints with no relationship. Every row
                    // must carry a number for each of them (0 if nothing is set), and the database
                    // does not check that any of them exists.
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

                    // SonKullanmaTarihi is non-nullable, so every SeriLot row stores a date. A row
                    // created in C# without one stores DateTime.MinValue, which datetime2 accepts.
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

            // Kullanici is the principal of every Olusturan, Degistiren and Tamamlayan link, and
            // it owns KullaniciDuzen and KullaniciParametre rows. Deleting one cascades to those
            // two tables and to the MalCikisYuklemeFisSatiri rows it created. The database refuses
            // the delete while the Kullanici is still Olusturan of any other row, and also while
            // it is Degistiren or Tamamlayan of a row that EF Core has not loaded and nulled.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("Aktif")
                        .HasColumnType("bit");

                    // DonemNo and FirmaNo are nullable here, unlike the non-nullable copies on
                    // document headers, so a Kullanici can exist with neither set.
                    b.Property<short?>("DonemNo")
                        .HasColumnType("smallint");

                    b.Property<string>("ERPVeritabani")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short?>("FirmaNo")
                        .HasColumnType("smallint");

                    // KullaniciAdi is required nvarchar(50) and has no index, so the database
                    // itself does not stop two Kullanici rows from sharing the same KullaniciAdi.
                    b.Property<string>("KullaniciAdi")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<string>("Parola")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Rol is required text of up to 50 characters rather than a foreign key. The
                    // database keeps no list of allowed values.
                    b.Property<string>("Rol")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<short>("Tur")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.ToTable("Kullanici");
                });

            // KullaniciDuzen rows belong to one Kullanici through a cascade relationship that has
            // no collection on Kullanici, so they are reached by querying on KullaniciId. Tur is
            // nvarchar(50) here, not a smallint code.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Deger is nvarchar(max): it is required but has no length cap, so it can hold
                    // text of any size up to the SQL Server limit for max types.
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

            // KullaniciParametre has no Id. A row is identified by its Kullanici and its Parametre
            // together, and it is reached from Kullanici through the Parametreler collection.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    b.Property<int>("KullaniciId")
                        .HasColumnType("int");

                    // Parametre has no IsRequired, yet as part of the primary key it becomes NOT
                    // NULL in SQL Server. The key is therefore 4 bytes of int plus up to 200 bytes
                    // of text.
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    // Composite primary key with KullaniciId first. Kullanici 7 can hold Parametre
                    // "A" and "B", but a second "A" row for 7 violates the key, while Kullanici 8
                    // may also have "A". Because KullaniciId leads, the key also serves lookups of
                    // all parameters of one Kullanici, so no separate foreign key index is
                    // declared.
                    b.HasKey("KullaniciId", "Parametre");

                    b.ToTable("KullaniciParametre");
                });

            // MalCikisFisSatiri rows are lines of a MalCikisFisi. They own Kontrol and SeriLot
            // rows, which cascade. MalCikisHazirlikFisSatiri and MalCikisYuklemeFisSatiri rows
            // point at them without cascade, and each line may point at one
            // SevkiyatPlaniFisSatiri.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Aciklama allows 51 characters while Aciklama2 and Aciklama3 allow 201. All
                    // three are required, so each must hold text even when it has nothing to say.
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

                    // Price, Kdv and total columns come in pairs, a plain one and a Doviz one,
                    // with DovizTuru, DovizKuru and DovizKuruTarihi beside them. Every one of them
                    // is a stored value; the schema computes none of them.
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

                    b.Property<DateTime>("DovizKuruTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    // FisId is the required link to the header. A line whose FisId names no
                    // MalCikisFisi cannot be saved.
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
                    // with no relationship. NULL is allowed, and any non-null number is stored
                    // unchecked.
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

                    // Miktar, PlanlamaMiktari and SiparisMiktari are three independent floats. No
                    // constraint relates them, so Miktar may exceed SiparisMiktari as far as the
                    // database is concerned.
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

                    // Nullable link to a SevkiyatPlaniFisSatiri; NULL means the line is not linked
                    // to one. Together with the filtered unique index below, this makes the link
                    // one-to-one.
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

                    // ToplamHazirlananMiktar, ToplamIndirilenMiktar and ToplamYuklenenMiktar are
                    // stored floats, not computed columns. The schema does not derive them from
                    // the Hazirlik or Yukleme line rows that point at this line.
                    b.Property<double>("ToplamHazirlananMiktar")
                        .HasColumnType("float");

                    b.Property<double>("ToplamIndirilenMiktar")
                        .HasColumnType("float");

                    b.Property<double>("ToplamYuklenenMiktar")
                        .HasColumnType("float");

                    // Tur is a smallint code here, while UrunId below is a non-nullable int with
                    // no relationship, so 0 is stored when no product id is set.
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

                    // Filtered unique index: among rows whose SevkiyatPlaniFisSatiriId is not
                    // NULL, each value appears at most once, while any number of rows may hold
                    // NULL. For example, two lines with NULL both insert, but a second line with 5
                    // fails with a duplicate key error when one already has 5. This index backs
                    // the WithOne relationship declared later.
                    b.HasIndex("SevkiyatPlaniFisSatiriId")
                        .IsUnique()
                        .HasFilter("[SevkiyatPlaniFisSatiriId] IS NOT NULL");

                    b.ToTable("MalCikisFisSatiri");
                });

            // MalCikisFisSatiriKontrol rows record a KontrolNo and a Tarih against one
            // MalCikisFisSatiri and are deleted with it.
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

                    // Required foreign key to the line, indexed below next to KontrolNo so that
                    // both lookup directions can seek.
                    b.Property<int>("MalCikisFisSatiriId")
                        .HasColumnType("int");

                    b.Property<DateTime>("Tarih")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.HasIndex("KontrolNo");

                    b.HasIndex("MalCikisFisSatiriId");

                    b.ToTable("MalCikisFisSatiriKontrol");
                });

            // MalCikisFisSatiriSeriLot has the same columns as the other SeriLot tables, differing
            // only in its parent key MalCikisFisSatiriId. Through that key it is cascaded away
            // with the line.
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

            // MalCikisFisi is the header of MalCikisFisSatiri lines and of MalCikisFisiERPSiparis
            // rows. It may also point at a SevkiyatPlaniFisi (many headers per plan), at one
            // SevkiyatPlaniFisiAltGrup (no other header may share it) and at a Surucu. None of
            // these three links cascades.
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

                    // AmbarNo and IsyeriNo are smallint numbers stored beside required name
                    // columns of 51 and 61 characters. As on the other headers, nothing ties the
                    // names to the numbers.
                    b.Property<short>("AmbarNo")
                        .HasColumnType("smallint");

                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    // BrutTutar, NetTutar and the Toplam columns are stored floats with Doviz
                    // counterparts. The database does not sum them from the lines.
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

                    // DovizTuru, DovizTuruGenel and DovizTuruSatirlar are three separate smallint
                    // columns with no constraint tying them together. SevkiyatPlaniFisiAltGrup and
                    // MalKabulFisi carry the same trio.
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

                    // GenelAciklama1 to GenelAciklama6 are six required nvarchar(51) columns, and
                    // each one rejects NULL on its own.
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

                    // IrsaliyeERPId is a nullable int and ERPIrsaliyeNo required text. They sit
                    // next to the ERPFisiIslendi bit, and no rule links the three.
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

                    // KdvDahil is a bit, and the schema does not recompute any amount column when
                    // it changes.
                    b.Property<bool>("KdvDahil")
                        .HasColumnType("bit");

                    // MusteriSiparisNo and ToplamTutar exist on MalCikisFisi but not on
                    // MalKabulFisi, whose otherwise similar column set ends at ToplamKdvDoviz.
                    b.Property<string>("MusteriSiparisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<double>("NetTutar")
                        .HasColumnType("float");

                    b.Property<double>("NetTutarDoviz")
                        .HasColumnType("float");

                    // OdemeTahsilatPlaniId, SatisElemaniId, SevkiyatAdresiId and SevkiyatHesabiId
                    // are nullable ints with no relationship. Each is paired with required code or
                    // text columns that the schema does not check against them.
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

                    // SevkiyatPlaniFisiAltGrupId and SevkiyatPlaniFisiId are both nullable, so a
                    // MalCikisFisi can stand alone, belong to a plan, or belong to a plan
                    // subgroup. The schema does not check that the subgroup's FisId equals
                    // SevkiyatPlaniFisiId, so nothing in the database makes them agree.
                    b.Property<int?>("SevkiyatPlaniFisiAltGrupId")
                        .HasColumnType("int");

                    b.Property<int?>("SevkiyatPlaniFisiId")
                        .HasColumnType("int");

                    // SevkiyatPlaniKodu is nvarchar(51) here and on the Hazirlik and Yukleme
                    // lines, but nvarchar(17) on SevkiyatPlaniFisi. A code of 18 to 51 characters
                    // therefore fits these tables but not the plan header.
                    b.Property<string>("SevkiyatPlaniKodu")
                        .IsRequired()
                        .HasColumnType("nvarchar(51)")
                        .HasMaxLength(51);

                    b.Property<string>("SurucuAd")
                        .IsRequired()
                        .HasColumnType("nvarchar(31)")
                        .HasMaxLength(31);

                    // SurucuId is nullable and, unlike on MalKabulFisi, has a relationship to
                    // Surucu, which is why it is indexed below.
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

                    // Filtered unique index on SevkiyatPlaniFisiAltGrupId: a subgroup can be
                    // referenced by at most one MalCikisFisi, while headers holding NULL are
                    // unlimited. If subgroup 12 already has a MalCikisFisi, saving a second one
                    // for 12 fails.
                    b.HasIndex("SevkiyatPlaniFisiAltGrupId")
                        .IsUnique()
                        .HasFilter("[SevkiyatPlaniFisiAltGrupId] IS NOT NULL");

                    // SevkiyatPlaniFisiId keeps a plain non-unique index, because a plan may have
                    // many MalCikisFisi rows through MalCikisFisleri.
                    b.HasIndex("SevkiyatPlaniFisiId");

                    b.HasIndex("SurucuId");

                    b.ToTable("MalCikisFisi");
                });

            // MalCikisFisiERPSiparis rows list a SiparisERPId and a SiparisNo against one
            // MalCikisFisi and are deleted with it. There is no uniqueness rule, so the same
            // SiparisERPId may be listed twice for one header.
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

            // MalCikisHazirlikFisSatiri rows sit between two parents: they belong to a
            // MalCikisHazirlikFisi (cascade) and point at a required MalCikisFisSatiri (no
            // cascade). Deleting the Hazirlik header removes them, while deleting the
            // MalCikisFisSatiri is refused as long as any of them still points at it.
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

                    // FisId links to the MalCikisHazirlikFisi and MalCikisFisSatiriId to the
                    // goods-out line, and both are required. A row therefore needs both parents to
                    // exist before it can be saved.
                    b.Property<int>("FisId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    // MalCikisFisNo is stored as text alongside MalCikisFisSatiriId. The database
                    // does not keep it in step with the FisNo of the MalCikisFisi.
                    b.Property<string>("MalCikisFisNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(17)")
                        .HasMaxLength(17);

                    b.Property<int>("MalCikisFisSatiriId")
                        .HasColumnType("int");

                    // Miktar is the only quantity on this row. It is a float with no check, and
                    // the database does not compare it with the Miktar of the MalCikisFisSatiri.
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

                    // SiraNo is an int here, unlike the smallint SiraNo of the document lines, so
                    // values above 32767 are accepted.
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

            // MalCikisHazirlikFisi is a header with Olusturan, Degistiren and Tamamlayan links to
            // Kullanici and a Satirlar collection of MalCikisHazirlikFisSatiri rows. It has no
            // Cari, Ambar or amount columns.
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

                    // BelgeNo allows 51 characters here and on MalCikisYuklemeFisi, against 33 on
                    // the other headers.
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

                    // FisNo is nvarchar(max) without IsRequired, so it is nullable and unbounded
                    // here, whereas MalCikisFisi and MalKabulFisi hold a required nvarchar(17). A
                    // max-length column cannot be an index key column in SQL Server, so FisNo
                    // cannot be indexed as declared.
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

                    // TamamlamaTarihi and TamamlayanId are both nullable, so a header may have
                    // neither. The schema does not require the two to be set together.
                    b.Property<DateTime?>("TamamlamaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<int?>("TamamlayanId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // TamamlayanId gets an index because it carries an optional relationship to
                    // Kullanici, just as DegistirenId and OlusturanId do.
                    b.HasIndex("TamamlayanId");

                    b.ToTable("MalCikisHazirlikFisi");
                });

            // MalCikisYuklemeFisSatiri mirrors MalCikisHazirlikFisSatiri and adds
            // CikisIzlemeNumarasi, HareketOzelKodu and SatirAciklamasi text. It belongs to a
            // MalCikisYuklemeFisi and points, without cascade, at a MalCikisFisSatiri.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                    // Required pointer to the MalCikisFisSatiri that this row refers to. While the
                    // pointer exists, that line and its header cannot be deleted.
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

            // MalCikisYuklemeFisi extends the Hazirlik-style header with Plaka, DorseNo, the
            // Surucu and Tasiyici columns, OzelKod and an ERPFisiIslendi bit. Its SurucuId is a
            // plain nullable column here, with no relationship and therefore no index.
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

                    // FisNo is the same nullable, unbounded nvarchar(max) as on
                    // MalCikisHazirlikFisi.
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

                    // Unlike on MalCikisFisi and SevkiyatPlaniFisi, this SurucuId is not a foreign
                    // key, so it may hold a number that matches no Surucu.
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

            // MalKabulFisSatiri has the MalCikisFisSatiri column set minus
            // SevkiyatPlaniFisSatiriId and the three Toplam...Miktar columns. It uses
            // GirisIzlemeNumarasi where the MalCikis line has CikisIzlemeNumarasi, and it owns
            // Kontrol and SeriLot rows that cascade with it.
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

                    // FisAltSatiri is a bit beside the FisId link. It does not create a
                    // parent-child relationship between lines, because the model declares no
                    // self-reference.
                    b.Property<bool>("FisAltSatiri")
                        .HasColumnType("bit");

                    b.Property<int>("FisId")
                        .HasColumnType("int");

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

            // MalKabulFisSatiriKontrol rows follow the other Kontrol tables: they carry a required
            // link to their line, are deleted with it, and have separate non-unique indexes on
            // KontrolNo and on the line id.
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

            // MalKabulFisSatiriSeriLot rows belong to one MalKabulFisSatiri and cascade with it.
            // Their id columns other than the parent key have no relationships.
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

            // MalKabulFisi matches the MalCikisFisi header but has no SevkiyatPlani,
            // SevkiyatAdresi, SevkiyatHesabi, MusteriSiparisNo or ToplamTutar columns. Its
            // SurucuId is nullable with no relationship, so only Degistiren and Olusturan are
            // indexed.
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

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("MalKabulFisi");
                });

            // MalKabulFisiERPSiparis rows list orders against one MalKabulFisi, are removed with
            // it, and carry no uniqueness rule.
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

            // RaporTasarimi is standalone: nothing references it by foreign key, YazdirmaGorevi
            // included, whose TasarimId is a plain int.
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

                    // Data is a byte[] mapped to varbinary(max) and is not required, so a row may
                    // hold NULL Data. Loading the entity reads the whole array unless the query
                    // projects the column away.
                    b.Property<byte[]>("Data")
                        .HasColumnType("varbinary(max)");

                    // Tur is an int here, not a smallint as on the other Tur columns, so it takes
                    // the full int range.
                    b.Property<int>("Tur")
                        .HasColumnType("int");

                    b.Property<string>("Yazici")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("RaporTasarimi");
                });

            // SeriLotSablonAlani rows are children of SeriLotSablonu (cascade) and parents of
            // SeriLotSablonGunlukSonNumara rows (cascade), so deleting a SeriLotSablonu removes
            // both levels.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Deger is required text of up to 100 characters. Like SiraNo and Tur, it has
                    // no uniqueness rule within one SeriLotSablonu.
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

            // SeriLotSablonGunlukSonNumara stores a SonNumara next to SeriLotSablonAlaniId, Yil,
            // Ay, Gun, FirmaNo, DonemNo and ERPVeritabani. Only SeriLotSablonAlaniId is indexed
            // and no combination is unique, so two rows with identical values in all of these
            // columns are both accepted.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Yil, Ay and Gun are separate smallint columns rather than one date. The
                    // database does not reject impossible combinations such as Ay 13 or Gun 31
                    // with Ay 2.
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

                    // SonNumara is required text capped at 100 characters. Any numeric meaning is
                    // not enforced by the column type.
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

            // SeriLotSablonu has audit links to Kullanici and an Alanlar collection. No other
            // entity in this model references it.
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

            // SevkiyatPlaniFisSatiri lines attach to a SevkiyatPlaniFisiAltGrup through
            // FisAltGrubuId, not directly to SevkiyatPlaniFisi; the plan header is reached through
            // the subgroup's FisId. At most one MalCikisFisSatiri can be linked to each line.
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

                    b.Property<DateTime>("DovizKuruTarihi")
                        .HasColumnType("datetime2");

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    // Required foreign key to the subgroup. Deleting the subgroup cascades here
                    // and on to each line's Kontrol and SeriLot rows.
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

                    // PlanlananAgirlik, PlanlananHacim and the three SevkEdilen columns are stored
                    // floats that only this entity carries. The schema keeps no link between them
                    // and Miktar.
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

                    b.Property<double>("SiparisMiktari")
                        .HasColumnType("float");

                    // Only SiparisSatiriERPId is stored on the line. The order id itself sits on
                    // the subgroup as a non-nullable SiparisERPId.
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

                    // Index on FisAltGrubuId, so all lines of one subgroup, and the cascade from
                    // it, are found by a seek.
                    b.HasIndex("FisAltGrubuId");

                    b.HasIndex("OlusturanId");

                    b.ToTable("SevkiyatPlaniFisSatiri");
                });

            // SevkiyatPlaniFisSatiriKontrol rows follow the common Kontrol pattern and are deleted
            // with their SevkiyatPlaniFisSatiri.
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

            // SevkiyatPlaniFisSatiriSeriLot rows belong to one SevkiyatPlaniFisSatiri and cascade
            // with it. Because the line itself cascades from its subgroup and plan, they also go
            // when the plan is deleted.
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

            // SevkiyatPlaniFisi is the top of the plan tree: it owns AltGruplar (cascade), and
            // each subgroup owns its Satirlar (cascade). MalCikisFisleri reference the plan
            // without cascade. Deleting a plan is therefore refused while any MalCikisFisi points
            // at it, at one of its subgroups, or any MalCikisFisSatiri points at a line under
            // them.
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

                    // AracIstiapHaddiM3 and AracIstiapHaddiTon are stored floats with no check, so
                    // zero or negative values are accepted.
                    b.Property<double>("AracIstiapHaddiM3")
                        .HasColumnType("float");

                    b.Property<double>("AracIstiapHaddiTon")
                        .HasColumnType("float");

                    b.Property<string>("BelgeNo")
                        .IsRequired()
                        .HasColumnType("nvarchar(33)")
                        .HasMaxLength(33);

                    // CikisDurumu and Durum are two separate smallint codes. The schema does not
                    // relate either one to the other.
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

                    // MalCikisFisleriOlusturuldu is a bit stored independently of the
                    // MalCikisFisleri rows. The schema does not change it when such rows are added
                    // or removed.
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

                    // SevkiyatPlaniKodu is limited to 17 characters here, while the same-named
                    // columns on MalCikisFisi and the Hazirlik and Yukleme lines allow 51.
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

                    // SurucuId is indexed because it has a relationship to Surucu here, unlike on
                    // MalKabulFisi and MalCikisYuklemeFisi.
                    b.HasIndex("SurucuId");

                    b.HasIndex("TamamlayanId");

                    b.ToTable("SevkiyatPlaniFisi");
                });

            // SevkiyatPlaniFisiAltGrup is a required child of SevkiyatPlaniFisi through FisId,
            // with cascade, and the parent of SevkiyatPlaniFisSatiri lines. It carries
            // header-level Cari, Doviz, amount and Sevkiyat columns, and at most one MalCikisFisi
            // may point at it.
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

                    b.Property<short>("DovizTuru")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruGenel")
                        .HasColumnType("smallint");

                    b.Property<short>("DovizTuruSatirlar")
                        .HasColumnType("smallint");

                    // FisId is the required link to the plan header. A subgroup cannot be saved
                    // without an existing SevkiyatPlaniFisi.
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

                    // The subgroup has its own KayitStatusu and audit columns, separate from those
                    // of its plan header.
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

                    // SiparisERPId is a non-nullable int, so each subgroup stores an order id, 0
                    // if none is set. SiparisNo below allows 25 characters, against 17 in the
                    // ERPSiparis tables.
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

            // SistemParametre is keyed by its Parametre string alone: there is one row per name,
            // and inserting a name that already exists fails. Key comparison follows the column
            // collation, so under a case-insensitive collation "X" and "x" collide.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SistemParametre", b =>
                {
                    b.Property<string>("Parametre")
                        .HasColumnType("nvarchar(100)")
                        .HasMaxLength(100);

                    // Deger is required, unbounded text. The table has no other columns, so every
                    // value is stored as a string.
                    b.Property<string>("Deger")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Parametre");

                    b.ToTable("SistemParametre");
                });

            // Surucu holds Plaka, DorseNo, SurucuAd, SurucuSoyad and SurucuTCNo with no audit
            // columns. MalCikisFisi and SevkiyatPlaniFisi point at it without cascade, so a Surucu
            // that is still referenced cannot be deleted.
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

            // UretimSarfDepoTransferFisSatiri ties an UretimSarfId, a BirimId and a Miktar to one
            // DepoTransferFisSatiri and is deleted with it. UretimSarfId has no relationship in
            // this model.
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

            // YazdirmaGorevi rows name a TasarimId and a KayitId, hold Parametreler as required
            // unbounded text, and carry a YaziciPC and a Yazdirildi bit. TasarimId and KayitId are
            // plain ints, not foreign keys, so a row can name a RaporTasarimi that does not exist.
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

                    b.Property<int>("KayitId")
                        .HasColumnType("int");

                    b.Property<int>("KayitStatusu")
                        .HasColumnType("int");

                    b.Property<int>("OlusturanId")
                        .HasColumnType("int");

                    b.Property<DateTime>("OlusturmaTarihi")
                        .HasColumnType("datetime2");

                    b.Property<string>("Parametreler")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("TasarimId")
                        .HasColumnType("int");

                    b.Property<bool>("Yazdirildi")
                        .HasColumnType("bit");

                    // YaziciPC is required text of up to 50 characters. As the leading column of
                    // the composite index below, it is what queries should filter on first.
                    b.Property<string>("YaziciPC")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("DegistirenId");

                    b.HasIndex("OlusturanId");

                    // Composite index with YaziciPC first. A query for one YaziciPC and one
                    // Yazdirildi value, such as YaziciPC 'PC1' with Yazdirildi = 0, seeks on both
                    // columns. A filter on Yazdirildi alone cannot use the index order.
                    b.HasIndex("YaziciPC", "Yazdirildi");

                    b.ToTable("YazdirmaGorevi");
                });

            // YaziciTerminal is standalone, with a required Ad of up to 50 characters and an
            // Aciklama of up to 100. Nothing references it, and Ad has no uniqueness rule.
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

            // Second pass: each block below reopens an entity defined above and adds its
            // relationships. Cascade means that deleting the principal also deletes these rows, in
            // the database and among tracked entities. NoAction leaves the database to refuse the
            // delete while rows still point at the principal.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
                {
                    // Required many-to-one into BarkodSablonu.Alanlar; the cascade removes a
                    // BarkodSablonu's BarkodSablonAlani rows along with it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", "BarkodSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("BarkodSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
                {
                    // Optional link to Kullanici with no OnDelete given, so EF Core's default for
                    // optional relationships, ClientSetNull, applies. The database rule is no
                    // action, and only dependents loaded in the context have DegistirenId set to
                    // NULL when the Kullanici is deleted through it. Every Degistiren and
                    // Tamamlayan link below behaves the same way.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Required cascade into DepoTransferFisi.Satirlar. This is the first step of
                    // the chain from header to line to the Kontrol, SeriLot and UretimSarf rows.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Required link with NoAction, so the database keeps the Kullanici from being
                    // deleted while it is the Olusturan of any line. Most Olusturan links below
                    // use the same rule.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b =>
                {
                    // Cascade from the line into its Kontroller collection. A line deleted
                    // directly, or through its header, takes these rows with it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Header-level audit links follow the same pattern as on the lines: an optional
            // Degistiren under the default rule and a required Olusturan with NoAction.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b =>
                {
                    // Required link into DepoTransferFisSatiri.SeriLotlar; the cascade removes
                    // these SeriLot rows with the line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
                {
                    // Cascade with WithMany() and no inverse collection: deleting a Kullanici
                    // deletes its KullaniciDuzen rows, and those rows can only be loaded by
                    // querying on KullaniciId.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                        .WithMany()
                        .HasForeignKey("KullaniciId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
                {
                    // Cascade into Kullanici.Parametreler. Since KullaniciId is also the leading
                    // key column, the primary key index serves this foreign key.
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

                    // Required cascade into MalCikisFisi.Satirlar, so removing a header removes
                    // its lines. Each line's delete is refused while Hazirlik or Yukleme lines
                    // still point at it, and that in turn blocks the header delete.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // NoAction Olusturan, as on the other document lines. The creator must exist
                    // when the line is saved and cannot be deleted afterwards while the line
                    // remains.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // One-to-one with no navigation back from SevkiyatPlaniFisSatiri, so the
                    // dependent type is named in HasForeignKey to show that MalCikisFisSatiri
                    // holds the key. The link is optional, because the key is nullable, and uses
                    // NoAction, so a SevkiyatPlaniFisSatiri that a MalCikisFisSatiri points at
                    // cannot be deleted.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithOne()
                        .HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b =>
                {
                    // Cascade into MalCikisFisSatiri.Kontroller; these rows go whenever their line
                    // goes, including through the header cascade.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b =>
                {
                    // Cascade into MalCikisFisSatiri.SeriLotlar, parallel to the Kontroller link
                    // above.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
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

                    // One-to-one from MalCikisFisi to SevkiyatPlaniFisiAltGrup, held on the
                    // MalCikisFisi side and backed by the filtered unique index. NoAction means a
                    // subgroup in use cannot be deleted, and neither can its plan, since the
                    // plan's cascade would reach the subgroup.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", "SevkiyatPlaniFisiAltGrup")
                        .WithOne()
                        .HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "SevkiyatPlaniFisiAltGrupId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // Optional many-to-one into SevkiyatPlaniFisi.MalCikisFisleri with NoAction.
                    // This link is separate from the subgroup link above, so a header can carry
                    // one, both or neither.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "SevkiyatPlaniFisi")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SevkiyatPlaniFisiId")
                        .OnDelete(DeleteBehavior.NoAction);

                    // Optional link into Surucu.MalCikisFisleri with NoAction. SevkiyatPlaniFisi's
                    // link to Surucu has no inverse collection, so Surucu.MalCikisFisleri lists
                    // only MalCikisFisi rows.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                        .WithMany("MalCikisFisleri")
                        .HasForeignKey("SurucuId")
                        .OnDelete(DeleteBehavior.NoAction);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
                {
                    // Required cascade into MalCikisFisi.Siparisler; the order rows share the fate
                    // of their header.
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

                    // Required cascade into MalCikisHazirlikFisi.Satirlar; deleting the Hazirlik
                    // header deletes its lines and their Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Required link into MalCikisFisSatiri.HazirlikFisSatirlari with NoAction. The
                    // Hazirlik line must point at an existing MalCikisFisSatiri and keeps that
                    // line from being deleted.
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
                    // Cascade from the Hazirlik line into its Kontroller.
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

                    // Optional Tamamlayan link to Kullanici under the default rule, so
                    // TamamlayanId stays NULL until it is set.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Required cascade into MalCikisYuklemeFisi.Satirlar; the Yukleme header takes
                    // its lines and their Kontroller with it.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", "Fis")
                        .WithMany("Satirlar")
                        .HasForeignKey("FisId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Required NoAction link into MalCikisFisSatiri.YuklemeFisSatirlari, mirroring
                    // the Hazirlik link: while a Yukleme line points at a MalCikisFisSatiri, that
                    // line cannot be deleted.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                        .WithMany("YuklemeFisSatirlari")
                        .HasForeignKey("MalCikisFisSatiriId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // This Olusturan link cascades, unlike the NoAction Olusturan links elsewhere.
                    // Deleting the Kullanici deletes the MalCikisYuklemeFisSatiri rows it created
                    // and, through their own cascade, their Kontrol rows.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                        .WithMany()
                        .HasForeignKey("OlusturanId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiriKontrol", b =>
                {
                    // Cascade from the Yukleme line into its Kontroller.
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

                    // Optional Tamamlayan link, matching the one on MalCikisHazirlikFisi.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                        .WithMany()
                        .HasForeignKey("TamamlayanId");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", b =>
                {
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                        .WithMany()
                        .HasForeignKey("DegistirenId");

                    // Required cascade into MalKabulFisi.Satirlar. No other entity points at a
                    // MalKabulFisSatiri except its own Kontrol and SeriLot children, so nothing
                    // blocks this cascade apart from the Kullanici links.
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
                    // Cascade into MalKabulFisSatiri.Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b =>
                {
                    // Cascade into MalKabulFisSatiri.SeriLotlar.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
                        .WithMany("SeriLotlar")
                        .HasForeignKey("MalKabulFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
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
                    // Required cascade into MalKabulFisi.Siparisler.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "MalKabulFisi")
                        .WithMany("Siparisler")
                        .HasForeignKey("MalKabulFisiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b =>
                {
                    // Required cascade into SeriLotSablonu.Alanlar, the first step of the
                    // SeriLotSablonu chain.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", "SeriLotSablonu")
                        .WithMany("Alanlar")
                        .HasForeignKey("SeriLotSablonuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b =>
                {
                    // Cascade from SeriLotSablonAlani into SeriLotSablonGunlukSonNumaralar
                    // completes the chain from SeriLotSablonu through Alanlar to
                    // GunlukSonNumaralar. Deleting one SeriLotSablonu with 3 Alanlar that each
                    // have 10 rows removes 1 + 3 + 30 rows.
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

                    // Required cascade into SevkiyatPlaniFisiAltGrup.Satirlar. Together with the
                    // AltGruplar cascade further down, deleting a SevkiyatPlaniFisi reaches its
                    // lines and their Kontrol and SeriLot rows. If a MalCikisFisSatiri's NoAction
                    // link holds a line, the whole delete fails.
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
                    // Cascade into SevkiyatPlaniFisSatiri.Kontroller.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                        .WithMany("Kontroller")
                        .HasForeignKey("SevkiyatPlaniFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b =>
                {
                    // Cascade into SevkiyatPlaniFisSatiri.SeriLotlar.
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

                    // Optional Surucu link with WithMany(), so Surucu has no collection for plans.
                    // NoAction keeps a referenced Surucu from being deleted.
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

                    // Required cascade into SevkiyatPlaniFisi.AltGruplar, the top of the plan's
                    // cascade chain.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.UretimSarfDepoTransferFisSatiri", b =>
                {
                    // Cascade into DepoTransferFisSatiri.UretimSarflar; these rows go with the
                    // line.
                    b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                        .WithMany("UretimSarflar")
                        .HasForeignKey("DepoTransferFisSatiriId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // YazdirmaGorevi has only its audit links. Its Olusturan is NoAction like most, and
            // TasarimId and KayitId stay unconstrained.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b =>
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
#pragma warning restore 612, 618
        }
    }
}
