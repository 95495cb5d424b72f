using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class SevkiyatPlaniFisiVeMalCikisHazirlikFisiEklendi : Migration
    {
        /// <summary>
        /// Describes the full schema once this migration is applied, and EF Core reads it as the
        /// migration's target model. Editing it changes what EF Core believes the database looks
        /// like, not the tables themselves.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 128 is SQL Server's limit for names. EF Core shortens derived
            // key, index and constraint names longer than this. IdentityColumn is the model-wide
            // default, so int keys generated on add become IDENTITY columns.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.32")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
            {
                // SQL Server assigns Id on insert, and EF Core reads it back after SaveChanges. A
                // key left at 0 counts as unset. Inserting an explicit nonzero Id fails unless
                // IDENTITY_INSERT is on. Rolled-back inserts leave gaps in the numbers.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("BarkodSablonuId")
                    .HasColumnType("int");

                b.Property<int>("BaslangicIndeksi")
                    .HasColumnType("int");

                // IsRequired makes the column NOT NULL, so saving a null here fails at the
                // database with a DbUpdateException. HasColumnType decides the DDL and
                // HasMaxLength decides parameter sizing, so change both together. An 11-character
                // value sent to nvarchar(10) is rejected, not cut short.
                b.Property<string>("Once")
                    .IsRequired()
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                b.Property<string>("Sonra")
                    .IsRequired()
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                // smallint, which holds -32,768 to 32,767. Every short column in this model has
                // the same range.
                b.Property<short>("Tur")
                    .HasColumnType("smallint");

                b.Property<int>("Uzunluk")
                    .HasColumnType("int");

                b.Property<short>("VeriTuru")
                    .HasColumnType("smallint");

                b.HasKey("Id");

                // FK index on BarkodSablonuId. It serves the Alanlar collection and the cascade
                // delete, which would otherwise scan all fields.
                b.HasIndex("BarkodSablonuId");

                b.ToTable("BarkodSablonAlani");
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", b =>
            {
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

                // SQL Server float with its default precision of 53 bits is exactly System.Double.
                // Values round-trip unchanged between the two.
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

                // DegistirmeTarihi and DegistirenId are both nullable and independent. The schema
                // does not require them to be set together.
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

                b.Property<string>("GirisCikisIzlemeNumarasi")
                    .IsRequired()
                    .HasColumnType("nvarchar(24)")
                    .HasMaxLength(24);

                // Guid is kept as text in nvarchar(100), not uniqueidentifier. It has no index and
                // no unique constraint, so duplicates are not rejected and lookups by it scan the
                // table.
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

                // MalzemeId, BirimId and BirimSetiId are plain ints with no relation in this
                // model. The database does not check that the rows they name exist, and nothing
                // blocks deleting those rows elsewhere.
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

                // datetime2 with the default precision of 7 keeps 100 ns, the same resolution as
                // DateTime ticks, so values round-trip exactly. The DateTime Kind is not stored,
                // and values read back come out as Unspecified.
                b.Property<DateTime>("OlusturmaTarihi")
                    .HasColumnType("datetime2");

                b.Property<string>("SatirAciklamasi")
                    .IsRequired()
                    .HasColumnType("nvarchar(251)")
                    .HasMaxLength(251);

                // smallint, so line order values stop at 32,767, and a larger C# value cannot be
                // stored.
                b.Property<short>("SiraNo")
                    .HasColumnType("smallint");

                // StokFisSatiriERPId is nullable and unconstrained. It may be null or hold any
                // int, and no table here is checked against it.
                b.Property<int?>("StokFisSatiriERPId")
                    .HasColumnType("int");

                b.Property<bool>("StokYeriTakibi")
                    .HasColumnType("bit");

                // VaryantId may be null while Varyantli and VaryantKodu are NOT NULL. The schema
                // does not tie these three together.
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

                // Index behind the Satirlar collection and the cascade from DepoTransferFisi. Each
                // slip delete uses it to find the lines to remove.
                b.HasIndex("FisId");

                b.HasIndex("OlusturanId");

                b.ToTable("DepoTransferFisSatiri");
            });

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

                b.Property<DateTime>("Tarih")
                    .HasColumnType("datetime2");

                b.HasKey("Id");

                b.HasIndex("DepoTransferFisSatiriId");

                // Non-unique, so the same KontrolNo can appear on several check rows and the
                // database does not prevent repeats.
                b.HasIndex("KontrolNo");

                b.ToTable("DepoTransferFisSatiriKontrol");
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // nvarchar(max) and nullable here, while Aciklama on the other slip headers is
                // nvarchar(51) and required. Code shared between slip types must allow null and
                // longer text.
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

                // CikisOnayi and GirisOnayi are NOT NULL bits. Each transfer slip stores both,
                // separately from OnayYapilsin.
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

                // ERPStokFisiIslendi, ERPStokFisiNo and StokFisiERPId are independent columns. The
                // schema does not keep the flag consistent with the other two.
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

                b.HasIndex("OlusturanId");

                b.ToTable("DepoTransferFisi");
            });

            // The type name spells Transferi, unlike DepoTransferFisSatiri. Both the entity string
            // and the table name use this spelling, so renaming one without the other breaks the
            // mapping.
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

                // GirisSeriLotHareketiId, GirisStokFisSatiriId, SeriLotId and StokYeriId carry no
                // foreign keys. The database accepts any int in them.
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

                // Required on every serial/lot row, so a date must be supplied even when none
                // applies. datetime2 accepts DateTime.MinValue, year 1; the older datetime type
                // would reject anything before 1753.
                b.Property<DateTime>("SonKullanmaTarihi")
                    .HasColumnType("datetime2");

                b.Property<int>("StokYeriId")
                    .HasColumnType("int");

                b.Property<string>("StokYeriKodu")
                    .IsRequired()
                    .HasColumnType("nvarchar(101)")
                    .HasMaxLength(101);

                b.HasKey("Id");

                // Only the line key is indexed. It serves the SeriLotlar collection and the
                // cascade delete from DepoTransferFisSatiri.
                b.HasIndex("DepoTransferFisSatiriId");

                b.ToTable("DepoTransferiFisSatiriSeriLot");
            });

            // A user row is referenced from almost every slip and line. Deleting one cascades to
            // its KullaniciDuzen and KullaniciParametre rows, and to the MalCikisHazirlikFisSatiri
            // and SevkiyatPlaniFisSatiri rows it created. The delete is rejected at the database
            // while the user is still Olusturan, Degistiren or Tamamlayan of any other row.
            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<bool>("Aktif")
                    .HasColumnType("bit");

                // DonemNo and FirmaNo are nullable on the user, but required smallint columns on
                // every slip.
                b.Property<short?>("DonemNo")
                    .HasColumnType("smallint");

                b.Property<string>("ERPVeritabani")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<short?>("FirmaNo")
                    .HasColumnType("smallint");

                // Neither indexed nor unique. The schema allows two users with the same
                // KullaniciAdi, and a lookup by name scans the table.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Deger is required and unbounded, so it cannot be indexed. Tur is limited to 50
                // characters.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
            {
                b.Property<int>("KullaniciId")
                    .HasColumnType("int");

                // Parametre is part of the key, so the column is NOT NULL even without IsRequired.
                // It needs a bounded length, because nvarchar(max) cannot be an index key column
                // in SQL Server.
                b.Property<string>("Parametre")
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.Property<string>("Deger")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                // With this composite key, each user can hold at most one Deger per Parametre
                // name. A second insert with the same pair fails with a key violation, so existing
                // rows must be updated instead. The key's index leads with KullaniciId, so it also
                // serves the FK lookup, and no separate index is declared.
                b.HasKey("KullaniciId", "Parametre");

                b.ToTable("KullaniciParametre");
            });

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

                // ToplamHazirlananMiktar, ToplamIndirilenMiktar and ToplamYuklenenMiktar are
                // stored values. The schema does not recompute them from preparation lines, so
                // they change only when code writes them.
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

                b.HasIndex("FisId");

                b.HasIndex("OlusturanId");

                b.ToTable("MalCikisFisSatiri");
            });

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

                b.Property<int?>("SevkiyatPlaniFisiId")
                    .HasColumnType("int");

                // Required even when SevkiyatPlaniFisiId is null, so a slip with no plan still
                // needs a non-null string here. The schema does not check it against the plan's
                // SevkiyatPlaniKodu.
                b.Property<string>("SevkiyatPlaniKodu")
                    .IsRequired()
                    .HasColumnType("nvarchar(51)")
                    .HasMaxLength(51);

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

                // Index behind the NoAction check: deleting a plan makes SQL Server look for issue
                // slips with this SevkiyatPlaniFisiId. It also serves the plan's MalCikisFisleri
                // collection.
                b.HasIndex("SevkiyatPlaniFisiId");

                // Lets the NoAction check on deleting a Surucu, and the driver's MalCikisFisleri
                // collection, find slips without scanning the table.
                b.HasIndex("SurucuId");

                b.ToTable("MalCikisFisi");
            });

            // Links an issue slip to ERP orders. It is many-to-one on MalCikisFisiId, and
            // SiparisERPId is a plain int, not checked.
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

            // Each preparation line belongs to one preparation slip and refers to one required
            // MalCikisFisSatiri. The index on MalCikisFisSatiriId is not unique, so several
            // preparation lines, on one slip or on different slips, may refer to the same issue
            // line. Nothing in the schema caps their summed Miktar against the issue line.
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

                // Nullable and nvarchar(max), so this copy of the issue slip number has no length
                // limit. It cannot be made an index key column, and the database does not check it
                // against MalCikisFisi.FisNo.
                b.Property<string>("MalCikisFisNo")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("MalCikisFisSatiriId")
                    .HasColumnType("int");

                b.Property<double>("Miktar")
                    .HasColumnType("float");

                b.Property<int>("OlusturanId")
                    .HasColumnType("int");

                b.Property<DateTime>("OlusturmaTarihi")
                    .HasColumnType("datetime2");

                // int here, while SiraNo on every other line table is smallint. This one goes up
                // to 2,147,483,647, and the others stop at 32,767.
                b.Property<int>("SiraNo")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("DegistirenId");

                b.HasIndex("FisId");

                // Serves both the HazirlikFisSatirlari collection and the check SQL Server runs
                // when an issue line is deleted. Without it, each such delete would scan every
                // preparation line.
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

                // Only the line key is indexed on this check table. A lookup by KontrolNo has no
                // index to use here.
                b.HasIndex("MalCikisHazirlikFisSatiriId");

                b.ToTable("MalCikisHazirlikFisSatiriKontrol");
            });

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

                // Unlike FisNo on the other slips, which is nvarchar(17) and required, this one
                // may be null and has no length limit. Code reading it must handle null.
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

                // Required, 51 characters. No foreign key ties this slip to a SevkiyatPlaniFisi;
                // the plan is named only by this text.
                b.Property<string>("SevkiyatPlaniKodu")
                    .IsRequired()
                    .HasColumnType("nvarchar(51)")
                    .HasMaxLength(51);

                // Nullable together with TamamlayanId. Nothing forces the two to be filled as a
                // pair.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b =>
            {
                // Serial/lot rows for a receipt line, deleted with that line. Their ERP and
                // location ids are unconstrained ints.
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

                // Nullable varbinary(max), holding up to 2 GB. Loading a RaporTasarimi entity
                // reads the whole Data column, so queries that only need Ad or Yazici should
                // project those columns.
                b.Property<byte[]>("Data")
                    .HasColumnType("varbinary(max)");

                // Tur is int here, while the Tur columns on other tables are smallint. Values
                // above 32,767 fit here but not there.
                b.Property<int>("Tur")
                    .HasColumnType("int");

                b.Property<string>("Yazici")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.HasKey("Id");

                b.ToTable("RaporTasarimi");
            });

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

                // PlanlananAgirlik, PlanlananHacim and the SevkEdilen columns are stored floats.
                // Nothing in the schema derives them from Miktar or checks them against
                // AracIstiapHaddiTon or AracIstiapHaddiM3 on the slip.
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

                // SevkEdilenMiktar and Miktar are float, the same 8-byte binary type as C# double.
                // Sums of decimal fractions are not exact: 0.1 added three times gives
                // 0.30000000000000004, not 0.3. An exact equality test between such totals can
                // fail.
                b.Property<double>("SevkEdilenMiktar")
                    .HasColumnType("float");

                b.Property<int?>("SiparisERPId")
                    .HasColumnType("int");

                b.Property<double>("SiparisMiktari")
                    .HasColumnType("float");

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

                // Index behind the plan slip's Satirlar collection and its cascade delete.
                b.HasIndex("FisId");

                b.HasIndex("OlusturanId");

                b.ToTable("SevkiyatPlaniFisSatiri");
            });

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

                // As on the preparation check table, only the line key is indexed, and KontrolNo
                // lookups go through the table.
                b.HasIndex("SevkiyatPlaniFisSatiriId");

                b.ToTable("SevkiyatPlaniFisSatiriKontrol");
            });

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

                // Serves the SeriLotlar collection and the cascade from SevkiyatPlaniFisSatiri.
                b.HasIndex("SevkiyatPlaniFisSatiriId");

                b.ToTable("SevkiyatPlaniFisSatiriSeriLot");
            });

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

                // AracIstiapHaddiM3 and AracIstiapHaddiTon are NOT NULL floats with no range
                // check. Zero or negative values are accepted.
                b.Property<double>("AracIstiapHaddiM3")
                    .HasColumnType("float");

                b.Property<double>("AracIstiapHaddiTon")
                    .HasColumnType("float");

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

                b.Property<string>("ERPVeritabani")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<short>("FirmaNo")
                    .HasColumnType("smallint");

                b.Property<DateTime>("FisTarihi")
                    .HasColumnType("datetime2");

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

                // A stored bit that nothing in the schema ties to whether any MalCikisFisi refers
                // to this plan. It changes only when code sets it.
                b.Property<bool>("MalCikisFisleriOlusturuldu")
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

                // Capped at 17 characters here, while the copies on MalCikisFisi and
                // MalCikisHazirlikFisi allow 51. A code taken from a plan always fits in those
                // copies. A copy longer than 17 cannot be written back here.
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

                // TamamlamaTarihi and TamamlayanId are nullable and independent. The schema allows
                // one to be set without the other.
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

                b.HasIndex("SurucuId");

                b.HasIndex("TamamlayanId");

                b.ToTable("SevkiyatPlaniFisi");
            });

            // Same shape as the issue and receipt order links, but owned by a plan slip.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SistemParametre", b =>
            {
                // Bounded to 100 characters because it is the primary key; nvarchar(max) cannot be
                // used as a key column.
                b.Property<string>("Parametre")
                    .HasColumnType("nvarchar(100)")
                    .HasMaxLength(100);

                b.Property<string>("Deger")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                // One row per parameter name. Whether two names differing only in case collide
                // depends on the collation of the Parametre column.
                b.HasKey("Parametre");

                b.ToTable("SistemParametre");
            });

            // Driver master row. Slips copy its name, TC number, plate and trailer into their own
            // columns, and no index exists on SurucuTCNo.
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

            // UretimSarfId has no foreign key and is not checked. Rows are deleted with their
            // DepoTransferFisSatiri and are reached through its UretimSarflar collection.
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

            // Print job row. Creator and modifier follow the same NoAction and no-action rules as
            // the slips, so a user with jobs cannot be deleted.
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

                // KayitId has no foreign key, so the database never checks which row, or which
                // table, it points at.
                b.Property<int>("KayitId")
                    .HasColumnType("int");

                b.Property<int>("KayitStatusu")
                    .HasColumnType("int");

                b.Property<int>("OlusturanId")
                    .HasColumnType("int");

                b.Property<DateTime>("OlusturmaTarihi")
                    .HasColumnType("datetime2");

                // TasarimId is a plain int with no relation to RaporTasarimi. Deleting a design is
                // not blocked by print jobs that still name it.
                b.Property<int>("TasarimId")
                    .HasColumnType("int");

                // A bit column, stored as 0 or 1. It is NOT NULL, so every job carries an explicit
                // value.
                b.Property<bool>("Yazdirildi")
                    .HasColumnType("bit");

                b.Property<string>("YaziciPC")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.HasKey("Id");

                // FK index on DegistirenId. It lets the database's no-action check on a user
                // delete find print jobs without scanning.
                b.HasIndex("DegistirenId");

                b.HasIndex("OlusturanId");

                // Composite index with YaziciPC first. A query filtering on YaziciPC, or on
                // YaziciPC and Yazdirildi together, can seek on it. A filter on Yazdirildi alone
                // cannot, so keep the column order if queries change.
                b.HasIndex("YaziciPC", "Yazdirildi");

                b.ToTable("YazdirmaGorevi");
            });

            // Stands alone, with no relation to YazdirmaGorevi. YaziciPC on a print job is plain
            // text, not checked against Ad.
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

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b =>
            {
                // Every field belongs to exactly one template, and deleting a BarkodSablonu
                // deletes all of its fields. Alanlar is the only way the template reaches them.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", "BarkodSablonu")
                    .WithMany("Alanlar")
                    .HasForeignKey("BarkodSablonuId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b =>
            {
                // No OnDelete is written for this optional link, so EF Core's default for optional
                // relationships applies. The database constraint takes no action, so a Kullanici
                // still named as Degistiren on a transfer line cannot be deleted there. The other
                // Degistiren and Tamamlayan links below follow the same rule.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                    .WithMany()
                    .HasForeignKey("DegistirenId");

                // Deleting a DepoTransferFisi deletes its lines. Through the line cascades it also
                // deletes their Kontroller, SeriLotlar and UretimSarflar rows, so the whole slip
                // goes in one statement.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "Fis")
                    .WithMany("Satirlar")
                    .HasForeignKey("FisId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Required creator with NoAction: the database rejects deleting a Kullanici who
                // created any transfer line. Every line must name an existing user when saved.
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
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
                    .WithMany("SeriLotlar")
                    .HasForeignKey("DepoTransferFisSatiriId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b =>
            {
                // Layout rows are deleted with their user. WithMany() names no collection on
                // Kullanici, so they are only reached by querying on KullaniciId.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
                    .WithMany()
                    .HasForeignKey("KullaniciId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b =>
            {
                // A user's parameters are deleted with the user. Parametreler is the collection
                // that loads them.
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

                // Deleting a MalCikisFisi deletes its lines, along with their Kontroller and
                // SeriLotlar rows. The delete still fails if any preparation line refers to one of
                // these lines, as set by the NoAction link on MalCikisHazirlikFisSatiri.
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

                // The key is optional, so a null SevkiyatPlaniFisiId means the issue slip is tied
                // to no plan. With NoAction, the database rejects deleting a SevkiyatPlaniFisi
                // while any MalCikisFisi still holds its Id. The plan's own Satirlar and
                // Siparisler cascade, but its issue slips do not. Clear SevkiyatPlaniFisiId or
                // remove those slips before deleting the plan.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "SevkiyatPlaniFisi")
                    .WithMany("MalCikisFisleri")
                    .HasForeignKey("SevkiyatPlaniFisiId")
                    .OnDelete(DeleteBehavior.NoAction);

                // Optional driver link with NoAction, so a Surucu row cannot be deleted while an
                // issue slip refers to it. SurucuAd, SurucuSoyad, SurucuTCNo, Plaka and DorseNo on
                // the slip are separate columns, not read through this link. Editing the Surucu
                // row does not change them.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                    .WithMany("MalCikisFisleri")
                    .HasForeignKey("SurucuId")
                    .OnDelete(DeleteBehavior.NoAction);
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b =>
            {
                // Order links are deleted with their issue slip. As on the plan, nothing stops one
                // SiparisERPId from appearing twice for the same slip.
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

                // Deleting a preparation slip deletes its lines and their Kontroller rows. The
                // MalCikisFisSatiri rows those lines point at are left as they are.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", "Fis")
                    .WithMany("Satirlar")
                    .HasForeignKey("FisId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // NoAction on a required key means the database rejects deleting a
                // MalCikisFisSatiri while any MalCikisHazirlikFisSatiri still points at it. The
                // rule also applies inside the cascade from MalCikisFisi to its Satirlar. So once
                // a preparation line refers to any line of an issue slip, deleting that slip fails
                // as a whole. Those preparation lines have to be deleted or pointed elsewhere
                // first.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
                    .WithMany("HazirlikFisSatirlari")
                    .HasForeignKey("MalCikisFisSatiriId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Unlike the Olusturan links on the slip headers, this one cascades. Deleting a
                // Kullanici deletes every preparation line that user created, and through the
                // Kontroller cascade, their check rows. This only works on SQL Server while
                // MalCikisHazirlikFisi.Olusturan stays NoAction. If that link cascaded too,
                // Kullanici would reach this table by two cascade paths, and SQL Server refuses to
                // create such a constraint.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                    .WithMany()
                    .HasForeignKey("OlusturanId")
                    .OnDelete(DeleteBehavior.Cascade)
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

                // Must stay NoAction. Preparation lines already cascade from Kullanici through
                // their own Olusturan, and from this slip through Satirlar. A cascade here would
                // open a second path from Kullanici to those lines, which SQL Server rejects as
                // multiple cascade paths. As it is, a user who created any preparation slip cannot
                // be deleted.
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
                // Order links are deleted with their receipt slip. Duplicates of one SiparisERPId
                // per slip are not prevented by the schema.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "MalKabulFisi")
                    .WithMany("Siparisler")
                    .HasForeignKey("MalKabulFisiId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", b =>
            {
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
                    .WithMany()
                    .HasForeignKey("DegistirenId");

                // Deleting a plan slip deletes its lines and, through them, their Kontroller and
                // SeriLotlar rows. It is still blocked while any MalCikisFisi refers to the plan.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "Fis")
                    .WithMany("Satirlar")
                    .HasForeignKey("FisId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // This Olusturan link also cascades, so deleting a Kullanici deletes the plan
                // lines that user created, along with their Kontroller and SeriLotlar rows. It
                // depends on SevkiyatPlaniFisi.Olusturan staying NoAction, for the same two-path
                // reason as on the preparation lines.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                    .WithMany()
                    .HasForeignKey("OlusturanId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriKontrol", b =>
            {
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
                    .WithMany("Kontroller")
                    .HasForeignKey("SevkiyatPlaniFisSatiriId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b =>
            {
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

                // Must stay NoAction. Plan lines cascade both from Kullanici and from this slip,
                // so a cascade here would give SQL Server two delete paths from Kullanici to
                // SevkiyatPlaniFisSatiri, and it would refuse the constraint.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                    .WithMany()
                    .HasForeignKey("OlusturanId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Same NoAction rule for plan slips. WithMany() names no collection on Surucu, so
                // unlike MalCikisFisleri, plan slips cannot be reached from a Surucu object. They
                // can only be reached by querying on SurucuId.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
                    .WithMany()
                    .HasForeignKey("SurucuId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
                    .WithMany()
                    .HasForeignKey("TamamlayanId");
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiERPSiparis", b =>
            {
                // Order links go with their plan slip. No unique constraint covers
                // SevkiyatPlaniFisiId with SiparisERPId, so the same ERP order can be listed twice
                // on one plan.
                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "SevkiyatPlaniFisi")
                    .WithMany("Siparisler")
                    .HasForeignKey("SevkiyatPlaniFisiId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.UretimSarfDepoTransferFisSatiri", b =>
            {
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

                b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
                    .WithMany()
                    .HasForeignKey("OlusturanId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();
            });
        }
    }
}
