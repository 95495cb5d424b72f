using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
	public partial class GenelNumaraSablonuPaletKutuEklendi : Migration
		{
		/// <summary>
		/// Describes the whole schema as it stands once this migration has been applied. EF Core
		/// reads it as the migration's target model. Nothing here issues SQL, so editing it alone
		/// changes no table.
		/// </summary>
		protected override void BuildTargetModel(ModelBuilder modelBuilder)
			{
			// Model-wide settings. Identity is the default key strategy, and each key below
			// repeats it. MaxIdentifierLength 128 matches SQL Server's limit for object names; EF
			// shortens generated index and constraint names that would run longer. ProductVersion
			// records the EF Core tooling that wrote this model.
			modelBuilder.HasAnnotation("ProductVersion", "3.1.32").HasAnnotation("Relational:MaxIdentifierLength", 128).HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b => {
				// The key is filled by a SQL Server IDENTITY column on insert and read back by EF.
				// Leave Id at 0 for new rows. A nonzero Id makes EF send it, and SQL Server
				// rejects the insert while IDENTITY_INSERT is off. Every int Id in this model
				// follows the same rule.
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("BarkodSablonuId").HasColumnType("int");
				b.Property<int>("BaslangicIndeksi").HasColumnType("int");
				// IsRequired strings are NOT NULL. With SQL Server's default settings, a value
				// longer than the column is rejected with a truncation error rather than cut, and
				// that rule holds for every length in this model.
				b.Property<string>("Format").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<string>("Once").IsRequired().HasColumnType("nvarchar(10)").HasMaxLength(10);
				b.Property<string>("Sonra").IsRequired().HasColumnType("nvarchar(10)").HasMaxLength(10);
				b.Property<short>("Tur").HasColumnType("smallint");
				b.Property<int>("Uzunluk").HasColumnType("int");
				b.Property<short>("VeriTuru").HasColumnType("smallint");
				b.HasKey("Id");
				b.HasIndex("BarkodSablonuId");
				b.ToTable("BarkodSablonAlani");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.HasKey("Id");
				b.ToTable("BarkodSablonu");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Ad").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<string>("AmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short?>("AmbarNo").HasColumnType("smallint");
				// decimal(18,2) keeps two decimal places, so any finer digits of a coordinate are
				// lost. One hundredth of a degree of latitude spans about 1.1 km.
				b.Property<decimal>("Boylam").HasColumnType("decimal(18,2)");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<decimal>("Enlem").HasColumnType("decimal(18,2)");
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<int?>("UstBolumId").HasColumnType("int");
				b.HasKey("Id");
				b.HasIndex("UstBolumId");
				b.ToTable("Bolum");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Birim").IsRequired().HasColumnType("nvarchar(11)").HasMaxLength(11);
				b.Property<int>("BirimId").HasColumnType("int");
				b.Property<int>("BirimSetiId").HasColumnType("int");
				b.Property<double>("Carpan1").HasColumnType("float");
				b.Property<double>("Carpan2").HasColumnType("float");
				b.Property<string>("CikisAmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("CikisAmbarNo").HasColumnType("smallint");
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<bool>("FisAltSatiri").HasColumnType("bit");
				b.Property<int>("FisId").HasColumnType("int");
				b.Property<string>("GirisAmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("GirisAmbarNo").HasColumnType("smallint");
				// Width 24 matches CikisIzlemeNumarasi and GirisIzlemeNumarasi on the other
				// tables. Values copied between them fit only while all these widths stay equal.
				b.Property<string>("GirisCikisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<string>("Guid").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<string>("HareketOzelKodu").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<string>("HareketOzelKodu2").IsRequired().HasColumnType("nvarchar(40)").HasMaxLength(40);
				b.Property<short>("Izleme").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<string>("MalzemeAciklamasi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("MalzemeAciklamasi2").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("MalzemeAciklamasi3").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<int>("MalzemeId").HasColumnType("int");
				b.Property<string>("MalzemeKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<string>("SatirAciklamasi").IsRequired().HasColumnType("nvarchar(251)").HasMaxLength(251);
				// smallint caps SiraNo at 32767. Preparation and loading lines use int for their
				// SiraNo instead.
				b.Property<short>("SiraNo").HasColumnType("smallint");
				// ERP ids such as this one are plain ints with no foreign key. The database does
				// not check them against any table here.
				b.Property<int?>("StokFisSatiriERPId").HasColumnType("int");
				b.Property<bool>("StokYeriTakibi").HasColumnType("bit");
				b.Property<int?>("VaryantId").HasColumnType("int");
				b.Property<string>("VaryantKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<bool>("Varyantli").HasColumnType("bit");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("FisId");
				b.HasIndex("OlusturanId");
				b.ToTable("DepoTransferFisSatiri");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("DepoTransferFisSatiriId").HasColumnType("int");
				b.Property<string>("KontrolNo").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<DateTime>("Tarih").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("DepoTransferFisSatiriId");
				// A plain index, not unique: the same KontrolNo may appear on several rows. It
				// only speeds lookups by control number. The other Kontrol tables follow the same
				// pattern.
				b.HasIndex("KontrolNo");
				b.ToTable("DepoTransferFisSatiriKontrol");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriUretimSarf", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("DepoTransferFisSatiriId").HasColumnType("int");
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<int>("UretimId").HasColumnType("int");
				b.Property<string>("UretimNo").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<int>("UretimSarfId").HasColumnType("int");
				b.Property<double>("UretimSarfMiktari").HasColumnType("float");
				b.HasKey("Id");
				b.HasIndex("DepoTransferFisSatiriId");
				// UretimSarfId is indexed but has no foreign key, so the database never checks
				// that it points at an existing row. UretimId carries no index at all.
				b.HasIndex("UretimSarfId");
				b.ToTable("DepoTransferFisSatiriUretimSarf");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("BelgeNo").IsRequired().HasColumnType("nvarchar(33)").HasMaxLength(33);
				b.Property<int>("CariId").HasColumnType("int");
				b.Property<string>("CariKod").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("CariUnvan").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("CikisAmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("CikisAmbarNo").HasColumnType("smallint");
				b.Property<string>("CikisIsyeriAdi").IsRequired().HasColumnType("nvarchar(61)").HasMaxLength(61);
				b.Property<short>("CikisIsyeriNo").HasColumnType("smallint");
				b.Property<bool>("CikisOnayi").HasColumnType("bit");
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("DorseNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("DovizTuruGenel").HasColumnType("smallint");
				b.Property<short>("DovizTuruSatirlar").HasColumnType("smallint");
				b.Property<short>("Durum").HasColumnType("smallint");
				b.Property<bool>("EIrsaliye").HasColumnType("bit");
				b.Property<bool>("ERPStokFisiIslendi").HasColumnType("bit");
				b.Property<string>("ERPStokFisiNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<string>("FisNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<DateTime>("FisTarihi").HasColumnType("datetime2");
				b.Property<string>("GirisAmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("GirisAmbarNo").HasColumnType("smallint");
				b.Property<string>("GirisIsyeriAdi").IsRequired().HasColumnType("nvarchar(61)").HasMaxLength(61);
				b.Property<short>("GirisIsyeriNo").HasColumnType("smallint");
				b.Property<bool>("GirisOnayi").HasColumnType("bit");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<int?>("MalCikisFisiId").HasColumnType("int");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<bool>("OnayYapilsin").HasColumnType("bit");
				b.Property<string>("OzelKod").IsRequired().HasColumnType("nvarchar(10)").HasMaxLength(10);
				b.Property<string>("Plaka").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<int?>("StokFisiERPId").HasColumnType("int");
				b.Property<string>("SurucuAd").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuSoyad").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuTCNo").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<int?>("TasiyiciId").HasColumnType("int");
				b.Property<string>("TasiyiciKodu").IsRequired().HasColumnType("nvarchar(13)").HasMaxLength(13);
				b.Property<string>("TeslimAlan").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("TeslimEden").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				// Unique only among rows where MalCikisFisiId is set. On SQL Server a plain unique
				// index treats NULL as a value, so a second transfer slip with no MalCikisFisi
				// would collide with the first. The filter lets any number of slips stay unlinked
				// while each MalCikisFisi is claimed by at most one slip. This index backs the
				// one-to-one link configured further down. The filter is raw SQL, so renaming the
				// column means editing this text as well.
				b.HasIndex("MalCikisFisiId")
					.IsUnique()
					.HasFilter("[MalCikisFisiId] IS NOT NULL");
				b.HasIndex("OlusturanId");
				b.ToTable("DepoTransferFisi");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("AmbarTransferiCikisSeriLotHareketiId").HasColumnType("int");
				b.Property<int>("AmbarTransferiGirisSeriLotHareketiId").HasColumnType("int");
				b.Property<int>("BirimId").HasColumnType("int");
				b.Property<int>("DepoTransferFisSatiriId").HasColumnType("int");
				b.Property<int>("ERPCikisStokYeriId").HasColumnType("int");
				b.Property<string>("ERPCikisStokYeriKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<int>("ERPGirisStokYeriId").HasColumnType("int");
				b.Property<string>("ERPGirisStokYeriKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<string>("GirisCikisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<int>("GirisSeriLotHareketiId").HasColumnType("int");
				b.Property<int>("GirisStokFisSatiriId").HasColumnType("int");
				b.Property<int>("MalzemeId").HasColumnType("int");
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<int?>("SELNOTIACikisStokYeriId").HasColumnType("int");
				b.Property<int?>("SELNOTIAGirisStokYeriId").HasColumnType("int");
				b.Property<int>("SeriLotId").HasColumnType("int");
				b.Property<string>("SeriLotKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<short>("SeriLotTuru").HasColumnType("smallint");
				// Not nullable, so every lot row needs an expiry date. datetime2 accepts
				// DateTime.MinValue (0001-01-01), which the older datetime type would reject, so
				// an unset C# date still saves.
				b.Property<DateTime>("SonKullanmaTarihi").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("DepoTransferFisSatiriId");
				// SELNOTIACikisStokYeriId gets its own index because it is only the second column of
				// the composite index below. SELNOTIAGirisStokYeriId gets none, since EF treats a
				// composite index that leads with a foreign key column as covering that key.
				// Reordering the composite index changes which single-column indexes EF generates.
				b.HasIndex("SELNOTIACikisStokYeriId");
				// Column order decides when SQL Server can seek this index. It seeks on
				// SELNOTIAGirisStokYeriId, optionally followed by the next columns in order. A filter
				// on MalzemeId or GirisCikisIzlemeNumarasi alone cannot seek it. Example: Giris =
				// 5, Cikis = 7, MalzemeId = 100 seeks three columns deep.
				b.HasIndex("SELNOTIAGirisStokYeriId", "SELNOTIACikisStokYeriId", "MalzemeId", "GirisCikisIzlemeNumarasi");
				b.ToTable("DepoTransferiFisSatiriSeriLot");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonAlani", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Deger").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int>("GenelNumaraSablonuId").HasColumnType("int");
				b.Property<short>("SiraNo").HasColumnType("smallint");
				b.Property<short>("Tur").HasColumnType("smallint");
				b.HasKey("Id");
				b.HasIndex("GenelNumaraSablonuId");
				b.ToTable("GenelNumaraSablonAlani");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonu", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<short>("Tur").HasColumnType("smallint");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				b.ToTable("GenelNumaraSablonu");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonuGunlukSonNumara", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				// Carries its own FirmaNo, DonemNo, ERPVeritabani and Tur. Nothing in the schema
				// ties these to the values on the parent template.
				b.Property<short>("Ay").HasColumnType("smallint");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<int>("GenelNumaraSablonAlaniId").HasColumnType("int");
				b.Property<short>("Gun").HasColumnType("smallint");
				// SonNumara is text up to 100 characters, not a number. A counter kept here has to
				// be parsed and formatted again on each use. Yil, Ay and Gun are separate
				// smallints, each holding up to 32767.
				b.Property<string>("SonNumara").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<short>("Tur").HasColumnType("smallint");
				b.Property<short>("Yil").HasColumnType("smallint");
				b.HasKey("Id");
				// The only index is on the template field. Lookups by date or firm narrow within
				// that field's rows.
				b.HasIndex("GenelNumaraSablonAlaniId");
				b.ToTable("GenelNumaraSablonuGunlukSonNumara");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<bool>("Aktif").HasColumnType("bit");
				// DonemNo and FirmaNo are nullable on Kullanici, while every document table
				// requires them. A user row may exist without a firm or period set.
				b.Property<short?>("DonemNo").HasColumnType("smallint");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short?>("FirmaNo").HasColumnType("smallint");
				b.Property<string>("KullaniciAdi").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<string>("Parola").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<string>("Rol").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("Tur").HasColumnType("smallint");
				b.HasKey("Id");
				b.ToTable("Kullanici");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				// Unlike KullaniciParametre, this table has a generated Id and no unique
				// constraint over KullaniciId and Tur. One user can hold several rows of the same
				// Tur, and readers have to choose among them.
				b.Property<string>("Deger").IsRequired().HasColumnType("nvarchar(max)");
				b.Property<int>("KullaniciId").HasColumnType("int");
				b.Property<string>("Tur").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.HasKey("Id");
				b.HasIndex("KullaniciId");
				b.ToTable("KullaniciDuzen");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b => {
				// No generated key. KullaniciId and Parametre together form the primary key, so a
				// user holds at most one value per parameter name, and inserting the same pair
				// again is a duplicate key. The key is 4 bytes plus up to 200 bytes for
				// nvarchar(100), well under SQL Server's 900-byte clustered key limit.
				b.Property<int>("KullaniciId").HasColumnType("int");
				// Not marked IsRequired, yet as a primary key column it is still NOT NULL in SQL
				// Server.
				b.Property<string>("Parametre").HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<string>("Deger").IsRequired().HasColumnType("nvarchar(max)");
				b.HasKey("KullaniciId", "Parametre");
				b.ToTable("KullaniciParametre");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kutu", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<string>("Numara").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				b.ToTable("Kutu");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("Aciklama2").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("Aciklama3").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("AmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("AmbarNo").HasColumnType("smallint");
				b.Property<string>("Birim").IsRequired().HasColumnType("nvarchar(11)").HasMaxLength(11);
				b.Property<double>("BirimFiyat").HasColumnType("float");
				b.Property<double>("BirimFiyatDoviz").HasColumnType("float");
				b.Property<int>("BirimId").HasColumnType("int");
				b.Property<int>("BirimSetiId").HasColumnType("int");
				b.Property<double>("Carpan1").HasColumnType("float");
				b.Property<double>("Carpan2").HasColumnType("float");
				b.Property<string>("CikisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<double>("DagitilanIndirimTutari").HasColumnType("float");
				b.Property<double>("DagitilanMaliyetTutari").HasColumnType("float");
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<double>("DovizKuru").HasColumnType("float");
				b.Property<double>("DovizKuruRaporlama").HasColumnType("float");
				b.Property<DateTime>("DovizKuruTarihi").HasColumnType("datetime2");
				b.Property<short>("DovizTuru").HasColumnType("smallint");
				b.Property<bool>("FisAltSatiri").HasColumnType("bit");
				b.Property<int>("FisId").HasColumnType("int");
				b.Property<string>("Guid").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<string>("HareketOzelKodu").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<string>("HareketOzelKodu2").IsRequired().HasColumnType("nvarchar(40)").HasMaxLength(40);
				b.Property<int?>("IrsaliyeSatiriERPId").HasColumnType("int");
				b.Property<short>("Izleme").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<double>("KdvMatrahi").HasColumnType("float");
				b.Property<double>("KdvMatrahiDoviz").HasColumnType("float");
				b.Property<double>("KdvOrani").HasColumnType("float");
				b.Property<double>("KdvTutari").HasColumnType("float");
				b.Property<double>("KdvTutariDoviz").HasColumnType("float");
				b.Property<string>("Kod").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<double>("NetTutar").HasColumnType("float");
				b.Property<double>("NetTutarDoviz").HasColumnType("float");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<double>("Oran").HasColumnType("float");
				b.Property<double>("PlanlamaMiktari").HasColumnType("float");
				b.Property<string>("SatirAciklamasi").IsRequired().HasColumnType("nvarchar(251)").HasMaxLength(251);
				b.Property<int?>("SatisElemaniId").HasColumnType("int");
				b.Property<string>("SatisElemaniKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<int?>("SevkiyatPlaniFisSatiriId").HasColumnType("int");
				b.Property<int?>("SiparisERPId").HasColumnType("int");
				b.Property<double>("SiparisMiktari").HasColumnType("float");
				b.Property<int?>("SiparisSatiriERPId").HasColumnType("int");
				b.Property<short>("SiraNo").HasColumnType("smallint");
				b.Property<bool>("StokYeriTakibi").HasColumnType("bit");
				b.Property<double>("ToplamHazirlananMiktar").HasColumnType("float");
				b.Property<double>("ToplamIndirilenMiktar").HasColumnType("float");
				b.Property<double>("ToplamYuklenenMiktar").HasColumnType("float");
				b.Property<short>("Tur").HasColumnType("smallint");
				b.Property<double>("Tutar").HasColumnType("float");
				b.Property<double>("TutarDoviz").HasColumnType("float");
				b.Property<int>("UrunId").HasColumnType("int");
				b.Property<int?>("VaryantId").HasColumnType("int");
				b.Property<string>("VaryantKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<bool>("Varyantli").HasColumnType("bit");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("FisId");
				b.HasIndex("OlusturanId");
				// Same filtered-unique pattern as on DepoTransferFisi. Any number of dispatch
				// lines may have no SevkiyatPlaniFisSatiri, but a given plan line can be bound to
				// only one MalCikisFisSatiri. Binding it to a second line fails with a duplicate
				// key error. The bracketed column name in the filter has to follow any rename.
				b.HasIndex("SevkiyatPlaniFisSatiriId")
					.IsUnique()
					.HasFilter("[SevkiyatPlaniFisSatiriId] IS NOT NULL");
				b.ToTable("MalCikisFisSatiri");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("KontrolNo").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int>("MalCikisFisSatiriId").HasColumnType("int");
				b.Property<DateTime>("Tarih").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("KontrolNo");
				b.HasIndex("MalCikisFisSatiriId");
				b.ToTable("MalCikisFisSatiriKontrol");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("BirimId").HasColumnType("int");
				b.Property<string>("CikisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<int>("GirisSeriLotHareketiId").HasColumnType("int");
				b.Property<int>("GirisStokFisSatiriId").HasColumnType("int");
				b.Property<int?>("KutuId").HasColumnType("int");
				b.Property<int>("MalCikisFisSatiriId").HasColumnType("int");
				b.Property<int>("MalzemeId").HasColumnType("int");
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<int?>("PaletId").HasColumnType("int");
				b.Property<int?>("SELNOTIAStokYeriId").HasColumnType("int");
				b.Property<int>("SeriLotId").HasColumnType("int");
				b.Property<string>("SeriLotKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<short>("SeriLotTuru").HasColumnType("smallint");
				// Same non-nullable datetime2 expiry date as on transfer lots. A row whose date is
				// never set stores 0001-01-01.
				b.Property<DateTime>("SonKullanmaTarihi").HasColumnType("datetime2");
				b.Property<int>("StokYeriId").HasColumnType("int");
				b.Property<string>("StokYeriKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.HasKey("Id");
				b.HasIndex("KutuId");
				b.HasIndex("MalCikisFisSatiriId");
				b.HasIndex("PaletId");
				// Leads with SELNOTIAStokYeriId, which is why that foreign key has no single-column
				// index here. Queries must fix the stock location before MalzemeId and
				// CikisIzlemeNumarasi can narrow the seek.
				b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi");
				b.ToTable("MalCikisFisSatiriSeriLot");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("AmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("AmbarNo").HasColumnType("smallint");
				b.Property<string>("BelgeNo").IsRequired().HasColumnType("nvarchar(33)").HasMaxLength(33);
				b.Property<double>("BrutTutar").HasColumnType("float");
				b.Property<double>("BrutTutarDoviz").HasColumnType("float");
				b.Property<int>("CariId").HasColumnType("int");
				b.Property<string>("CariKod").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("CariUnvan").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("DorseNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<double>("DovizKuru").HasColumnType("float");
				b.Property<double>("DovizKuruRaporlama").HasColumnType("float");
				b.Property<short>("DovizTuru").HasColumnType("smallint");
				b.Property<short>("DovizTuruGenel").HasColumnType("smallint");
				b.Property<short>("DovizTuruSatirlar").HasColumnType("smallint");
				b.Property<short>("Durum").HasColumnType("smallint");
				b.Property<bool>("EIrsaliye").HasColumnType("bit");
				b.Property<bool>("ERPFisiIslendi").HasColumnType("bit");
				b.Property<string>("ERPIrsaliyeNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FaturaTuru").HasColumnType("smallint");
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<string>("FisNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<DateTime>("FisTarihi").HasColumnType("datetime2");
				b.Property<string>("GenelAciklama1").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama2").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama3").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama4").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama5").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama6").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int?>("IrsaliyeERPId").HasColumnType("int");
				b.Property<short>("Islem").HasColumnType("smallint");
				b.Property<string>("IsyeriAdi").IsRequired().HasColumnType("nvarchar(61)").HasMaxLength(61);
				b.Property<short>("IsyeriNo").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<bool>("KdvDahil").HasColumnType("bit");
				b.Property<string>("MusteriSiparisNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<double>("NetTutar").HasColumnType("float");
				b.Property<double>("NetTutarDoviz").HasColumnType("float");
				b.Property<int?>("OdemeTahsilatPlaniId").HasColumnType("int");
				b.Property<string>("OdemeTahsilatPlaniKodu").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<string>("OzelKod").IsRequired().HasColumnType("nvarchar(10)").HasMaxLength(10);
				b.Property<string>("Plaka").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<int?>("SatisElemaniId").HasColumnType("int");
				b.Property<string>("SatisElemaniKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<string>("SevkiyatAdresiAciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int?>("SevkiyatAdresiId").HasColumnType("int");
				b.Property<string>("SevkiyatAdresiKod").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<int?>("SevkiyatHesabiId").HasColumnType("int");
				b.Property<string>("SevkiyatHesabiKod").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("SevkiyatHesabiUnvan").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<int?>("SevkiyatPlaniFisiAltGrupId").HasColumnType("int");
				b.Property<int?>("SevkiyatPlaniFisiId").HasColumnType("int");
				b.Property<string>("SevkiyatPlaniKodu").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("SurucuAd").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<int?>("SurucuId").HasColumnType("int");
				b.Property<string>("SurucuSoyad").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuTCNo").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<int?>("TasiyiciId").HasColumnType("int");
				b.Property<string>("TasiyiciKodu").IsRequired().HasColumnType("nvarchar(13)").HasMaxLength(13);
				b.Property<string>("TicariIslemGrubuKodu").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<double>("ToplamEkIndirim").HasColumnType("float");
				b.Property<double>("ToplamIndirim").HasColumnType("float");
				b.Property<double>("ToplamIndirimDoviz").HasColumnType("float");
				b.Property<double>("ToplamKdv").HasColumnType("float");
				b.Property<double>("ToplamKdvDoviz").HasColumnType("float");
				b.Property<double>("ToplamTutar").HasColumnType("float");
				b.Property<short>("Tur").HasColumnType("smallint");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				// Each SevkiyatPlaniFisiAltGrup produces at most one MalCikisFisi. Rows with no
				// sub-group are left out by the filter, so a slip made outside a shipment plan
				// never collides. SevkiyatPlaniFisiId has only a plain index, because many slips
				// may share one plan.
				b.HasIndex("SevkiyatPlaniFisiAltGrupId")
					.IsUnique()
					.HasFilter("[SevkiyatPlaniFisiAltGrupId] IS NOT NULL");
				b.HasIndex("SevkiyatPlaniFisiId");
				b.HasIndex("SurucuId");
				b.ToTable("MalCikisFisi");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("MalCikisFisiId").HasColumnType("int");
				b.Property<int>("SiparisERPId").HasColumnType("int");
				b.Property<string>("SiparisNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.HasKey("Id");
				b.HasIndex("MalCikisFisiId");
				b.ToTable("MalCikisFisiERPSiparis");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<int>("FisId").HasColumnType("int");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				// Width 17 matches MalCikisFisi.FisNo, so a copied dispatch slip number always
				// fits. Narrowing either column breaks that copy with a truncation error.
				b.Property<string>("MalCikisFisNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<int>("MalCikisFisSatiriId").HasColumnType("int");
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				// Width 51, while SevkiyatPlaniFisi.SevkiyatPlaniKodu is 17, so any plan code
				// copied here fits. The same holds for loading lines and MalCikisFisi.
				b.Property<string>("SevkiyatPlaniKodu").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int>("SiraNo").HasColumnType("int");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("FisId");
				b.HasIndex("MalCikisFisSatiriId");
				b.HasIndex("OlusturanId");
				b.ToTable("MalCikisHazirlikFisSatiri");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiriKontrol", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("KontrolNo").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int>("MalCikisHazirlikFisSatiriId").HasColumnType("int");
				b.Property<DateTime>("Tarih").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("KontrolNo");
				b.HasIndex("MalCikisHazirlikFisSatiriId");
				b.ToTable("MalCikisHazirlikFisSatiriKontrol");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("BelgeNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<short>("Durum").HasColumnType("smallint");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				// FisNo here is nullable nvarchar(max), unlike the required nvarchar(17) FisNo on
				// receipt, dispatch and transfer slips. SQL Server cannot use an nvarchar(max)
				// column as an index key, so it can be neither indexed nor made unique without
				// changing its type.
				b.Property<string>("FisNo").HasColumnType("nvarchar(max)");
				b.Property<DateTime>("FisTarihi").HasColumnType("datetime2");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<DateTime?>("TamamlamaTarihi").HasColumnType("datetime2");
				b.Property<int?>("TamamlayanId").HasColumnType("int");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				b.HasIndex("TamamlayanId");
				b.ToTable("MalCikisHazirlikFisi");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("CikisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<int>("FisId").HasColumnType("int");
				b.Property<string>("HareketOzelKodu").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<string>("HareketOzelKodu2").IsRequired().HasColumnType("nvarchar(40)").HasMaxLength(40);
				b.Property<int>("KayitStatusu").HasColumnType("int");
				// Width 17 matches MalCikisFisi.FisNo, as it does on preparation lines.
				b.Property<string>("MalCikisFisNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<int>("MalCikisFisSatiriId").HasColumnType("int");
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<string>("SatirAciklamasi").IsRequired().HasColumnType("nvarchar(251)").HasMaxLength(251);
				b.Property<string>("SevkiyatPlaniKodu").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int>("SiraNo").HasColumnType("int");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("FisId");
				b.HasIndex("MalCikisFisSatiriId");
				b.HasIndex("OlusturanId");
				b.ToTable("MalCikisYuklemeFisSatiri");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiriKontrol", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("KontrolNo").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int>("MalCikisYuklemeFisSatiriId").HasColumnType("int");
				b.Property<DateTime>("Tarih").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("KontrolNo");
				b.HasIndex("MalCikisYuklemeFisSatiriId");
				b.ToTable("MalCikisYuklemeFisSatiriKontrol");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("BelgeNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("DorseNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("Durum").HasColumnType("smallint");
				b.Property<bool>("ERPFisiIslendi").HasColumnType("bit");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				// Same as on the preparation slip: FisNo is nullable and unbounded, so it cannot
				// serve as an index key or a unique number in the database.
				b.Property<string>("FisNo").HasColumnType("nvarchar(max)");
				b.Property<DateTime>("FisTarihi").HasColumnType("datetime2");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<string>("OzelKod").IsRequired().HasColumnType("nvarchar(10)").HasMaxLength(10);
				b.Property<string>("Plaka").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuAd").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<int?>("SurucuId").HasColumnType("int");
				b.Property<string>("SurucuSoyad").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuTCNo").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<DateTime?>("TamamlamaTarihi").HasColumnType("datetime2");
				b.Property<int?>("TamamlayanId").HasColumnType("int");
				b.Property<int?>("TasiyiciId").HasColumnType("int");
				b.Property<string>("TasiyiciKodu").IsRequired().HasColumnType("nvarchar(13)").HasMaxLength(13);
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				b.HasIndex("TamamlayanId");
				b.ToTable("MalCikisYuklemeFisi");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("Aciklama2").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("Aciklama3").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("AmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("AmbarNo").HasColumnType("smallint");
				b.Property<string>("Birim").IsRequired().HasColumnType("nvarchar(11)").HasMaxLength(11);
				b.Property<double>("BirimFiyat").HasColumnType("float");
				b.Property<double>("BirimFiyatDoviz").HasColumnType("float");
				b.Property<int>("BirimId").HasColumnType("int");
				b.Property<int>("BirimSetiId").HasColumnType("int");
				b.Property<double>("Carpan1").HasColumnType("float");
				b.Property<double>("Carpan2").HasColumnType("float");
				b.Property<double>("DagitilanIndirimTutari").HasColumnType("float");
				b.Property<double>("DagitilanMaliyetTutari").HasColumnType("float");
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<double>("DovizKuru").HasColumnType("float");
				b.Property<double>("DovizKuruRaporlama").HasColumnType("float");
				b.Property<DateTime>("DovizKuruTarihi").HasColumnType("datetime2");
				b.Property<short>("DovizTuru").HasColumnType("smallint");
				b.Property<bool>("FisAltSatiri").HasColumnType("bit");
				b.Property<int>("FisId").HasColumnType("int");
				b.Property<string>("GirisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<string>("Guid").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<string>("HareketOzelKodu").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<string>("HareketOzelKodu2").IsRequired().HasColumnType("nvarchar(40)").HasMaxLength(40);
				b.Property<int?>("IrsaliyeSatiriERPId").HasColumnType("int");
				b.Property<short>("Izleme").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<double>("KdvMatrahi").HasColumnType("float");
				b.Property<double>("KdvMatrahiDoviz").HasColumnType("float");
				b.Property<double>("KdvOrani").HasColumnType("float");
				b.Property<double>("KdvTutari").HasColumnType("float");
				b.Property<double>("KdvTutariDoviz").HasColumnType("float");
				b.Property<string>("Kod").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<double>("NetTutar").HasColumnType("float");
				b.Property<double>("NetTutarDoviz").HasColumnType("float");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<double>("Oran").HasColumnType("float");
				b.Property<double>("PlanlamaMiktari").HasColumnType("float");
				b.Property<string>("SatirAciklamasi").IsRequired().HasColumnType("nvarchar(251)").HasMaxLength(251);
				b.Property<int?>("SatisElemaniId").HasColumnType("int");
				b.Property<string>("SatisElemaniKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<int?>("SiparisERPId").HasColumnType("int");
				b.Property<double>("SiparisMiktari").HasColumnType("float");
				b.Property<int?>("SiparisSatiriERPId").HasColumnType("int");
				b.Property<short>("SiraNo").HasColumnType("smallint");
				b.Property<bool>("StokYeriTakibi").HasColumnType("bit");
				b.Property<short>("Tur").HasColumnType("smallint");
				b.Property<double>("Tutar").HasColumnType("float");
				b.Property<double>("TutarDoviz").HasColumnType("float");
				b.Property<int>("UrunId").HasColumnType("int");
				b.Property<int?>("VaryantId").HasColumnType("int");
				b.Property<string>("VaryantKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<bool>("Varyantli").HasColumnType("bit");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("FisId");
				b.HasIndex("OlusturanId");
				b.ToTable("MalKabulFisSatiri");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriKontrol", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("KontrolNo").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int>("MalKabulFisSatiriId").HasColumnType("int");
				b.Property<DateTime>("Tarih").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("KontrolNo");
				b.HasIndex("MalKabulFisSatiriId");
				b.ToTable("MalKabulFisSatiriKontrol");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("BirimId").HasColumnType("int");
				b.Property<string>("GirisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<int>("GirisSeriLotHareketiId").HasColumnType("int");
				b.Property<int>("GirisStokFisSatiriId").HasColumnType("int");
				b.Property<int>("MalKabulFisSatiriId").HasColumnType("int");
				b.Property<int>("MalzemeId").HasColumnType("int");
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<int?>("SELNOTIAStokYeriId").HasColumnType("int");
				b.Property<int>("SeriLotId").HasColumnType("int");
				b.Property<string>("SeriLotKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<short>("SeriLotTuru").HasColumnType("smallint");
				b.Property<DateTime>("SonKullanmaTarihi").HasColumnType("datetime2");
				b.Property<int>("StokYeriId").HasColumnType("int");
				b.Property<string>("StokYeriKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.HasKey("Id");
				b.HasIndex("MalKabulFisSatiriId");
				// Same layout as on the dispatch lot table. The leading SELNOTIAStokYeriId covers the
				// foreign key, and a lookup by GirisIzlemeNumarasi alone cannot seek this index.
				b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "GirisIzlemeNumarasi");
				b.ToTable("MalKabulFisSatiriSeriLot");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("AmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("AmbarNo").HasColumnType("smallint");
				b.Property<string>("BelgeNo").IsRequired().HasColumnType("nvarchar(33)").HasMaxLength(33);
				b.Property<double>("BrutTutar").HasColumnType("float");
				b.Property<double>("BrutTutarDoviz").HasColumnType("float");
				b.Property<int>("CariId").HasColumnType("int");
				b.Property<string>("CariKod").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("CariUnvan").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("DorseNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<double>("DovizKuru").HasColumnType("float");
				b.Property<double>("DovizKuruRaporlama").HasColumnType("float");
				b.Property<short>("DovizTuru").HasColumnType("smallint");
				b.Property<short>("DovizTuruGenel").HasColumnType("smallint");
				b.Property<short>("DovizTuruSatirlar").HasColumnType("smallint");
				b.Property<short>("Durum").HasColumnType("smallint");
				b.Property<bool>("EIrsaliye").HasColumnType("bit");
				b.Property<bool>("ERPFisiIslendi").HasColumnType("bit");
				b.Property<string>("ERPIrsaliyeNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<string>("FisNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<DateTime>("FisTarihi").HasColumnType("datetime2");
				b.Property<string>("GenelAciklama1").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama2").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama3").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama4").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama5").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama6").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int?>("IrsaliyeERPId").HasColumnType("int");
				b.Property<short>("Islem").HasColumnType("smallint");
				b.Property<string>("IsyeriAdi").IsRequired().HasColumnType("nvarchar(61)").HasMaxLength(61);
				b.Property<short>("IsyeriNo").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<bool>("KdvDahil").HasColumnType("bit");
				b.Property<double>("NetTutar").HasColumnType("float");
				b.Property<double>("NetTutarDoviz").HasColumnType("float");
				b.Property<int?>("OdemeTahsilatPlaniId").HasColumnType("int");
				b.Property<string>("OdemeTahsilatPlaniKodu").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<string>("OzelKod").IsRequired().HasColumnType("nvarchar(10)").HasMaxLength(10);
				b.Property<string>("Plaka").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<int?>("SatisElemaniId").HasColumnType("int");
				b.Property<string>("SatisElemaniKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<string>("SurucuAd").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<int?>("SurucuId").HasColumnType("int");
				b.Property<string>("SurucuSoyad").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuTCNo").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<int?>("TasiyiciId").HasColumnType("int");
				b.Property<string>("TasiyiciKodu").IsRequired().HasColumnType("nvarchar(13)").HasMaxLength(13);
				b.Property<string>("TicariIslemGrubuKodu").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<double>("ToplamEkIndirim").HasColumnType("float");
				b.Property<double>("ToplamIndirim").HasColumnType("float");
				b.Property<double>("ToplamIndirimDoviz").HasColumnType("float");
				b.Property<double>("ToplamKdv").HasColumnType("float");
				b.Property<double>("ToplamKdvDoviz").HasColumnType("float");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				b.ToTable("MalKabulFisi");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisiERPSiparis", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("MalKabulFisiId").HasColumnType("int");
				b.Property<int>("SiparisERPId").HasColumnType("int");
				b.Property<string>("SiparisNo").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.HasKey("Id");
				b.HasIndex("MalKabulFisiId");
				b.ToTable("MalKabulFisiERPSiparis");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Palet", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<string>("Numara").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				b.ToTable("Palet");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.QRCodeSablonu", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<short>("No").HasColumnType("smallint");
				b.Property<string>("RaporAdi").IsRequired().HasColumnType("nvarchar(500)").HasMaxLength(500);
				b.Property<string>("Sablon").IsRequired().HasColumnType("nvarchar(max)");
				b.HasKey("Id");
				b.ToTable("QRCodeSablonu");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.RaporTasarimi", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Ad").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				// Nullable, so a design row may exist with no stored bytes.
				b.Property<byte[]>("Data").HasColumnType("varbinary(max)");
				b.Property<int>("Tur").HasColumnType("int");
				b.Property<int?>("VarsayilanYaziciTerminalId").HasColumnType("int");
				b.Property<string>("Yazici").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.HasKey("Id");
				b.HasIndex("VarsayilanYaziciTerminalId");
				b.ToTable("RaporTasarimi");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Deger").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int>("SeriLotSablonuId").HasColumnType("int");
				b.Property<short>("SiraNo").HasColumnType("smallint");
				b.Property<short>("Tur").HasColumnType("smallint");
				b.HasKey("Id");
				b.HasIndex("SeriLotSablonuId");
				b.ToTable("SeriLotSablonAlani");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<short>("Ay").HasColumnType("smallint");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<short>("Gun").HasColumnType("smallint");
				b.Property<int>("SeriLotSablonAlaniId").HasColumnType("int");
				b.Property<string>("SonNumara").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<short>("Yil").HasColumnType("smallint");
				b.HasKey("Id");
				b.HasIndex("SeriLotSablonAlaniId");
				b.ToTable("SeriLotSablonGunlukSonNumara");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				b.ToTable("SeriLotSablonu");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("Aciklama2").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("Aciklama3").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("AmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("AmbarNo").HasColumnType("smallint");
				b.Property<string>("Birim").IsRequired().HasColumnType("nvarchar(11)").HasMaxLength(11);
				b.Property<double>("BirimFiyat").HasColumnType("float");
				b.Property<double>("BirimFiyatDoviz").HasColumnType("float");
				b.Property<int>("BirimId").HasColumnType("int");
				b.Property<int>("BirimSetiId").HasColumnType("int");
				b.Property<double>("Carpan1").HasColumnType("float");
				b.Property<double>("Carpan2").HasColumnType("float");
				b.Property<string>("CikisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<double>("DagitilanIndirimTutari").HasColumnType("float");
				b.Property<double>("DagitilanMaliyetTutari").HasColumnType("float");
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<double>("DovizKuru").HasColumnType("float");
				b.Property<double>("DovizKuruRaporlama").HasColumnType("float");
				b.Property<DateTime>("DovizKuruTarihi").HasColumnType("datetime2");
				b.Property<short>("DovizTuru").HasColumnType("smallint");
				// Required: a plan line belongs to a SevkiyatPlaniFisiAltGrup, not directly to the
				// plan. The plan is reached through FisAltGrubu.Fis.
				b.Property<int>("FisAltGrubuId").HasColumnType("int");
				b.Property<bool>("FisAltSatiri").HasColumnType("bit");
				b.Property<string>("Guid").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<string>("HareketOzelKodu").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<string>("HareketOzelKodu2").IsRequired().HasColumnType("nvarchar(40)").HasMaxLength(40);
				b.Property<short>("Izleme").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<double>("KdvMatrahi").HasColumnType("float");
				b.Property<double>("KdvMatrahiDoviz").HasColumnType("float");
				b.Property<double>("KdvOrani").HasColumnType("float");
				b.Property<double>("KdvTutari").HasColumnType("float");
				b.Property<double>("KdvTutariDoviz").HasColumnType("float");
				b.Property<string>("Kod").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<double>("NetTutar").HasColumnType("float");
				b.Property<double>("NetTutarDoviz").HasColumnType("float");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<double>("Oran").HasColumnType("float");
				b.Property<double>("PlanlamaMiktari").HasColumnType("float");
				b.Property<double>("PlanlananAgirlik").HasColumnType("float");
				b.Property<double>("PlanlananHacim").HasColumnType("float");
				b.Property<string>("SatirAciklamasi").IsRequired().HasColumnType("nvarchar(251)").HasMaxLength(251);
				b.Property<int?>("SatisElemaniId").HasColumnType("int");
				b.Property<string>("SatisElemaniKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<double>("SevkEdilenAgirlik").HasColumnType("float");
				b.Property<double>("SevkEdilenHacim").HasColumnType("float");
				b.Property<double>("SevkEdilenMiktar").HasColumnType("float");
				b.Property<double>("SiparisMiktari").HasColumnType("float");
				b.Property<int?>("SiparisSatiriERPId").HasColumnType("int");
				b.Property<short>("SiraNo").HasColumnType("smallint");
				b.Property<bool>("StokYeriTakibi").HasColumnType("bit");
				b.Property<short>("Tur").HasColumnType("smallint");
				b.Property<double>("Tutar").HasColumnType("float");
				b.Property<double>("TutarDoviz").HasColumnType("float");
				b.Property<int>("UrunId").HasColumnType("int");
				b.Property<int?>("VaryantId").HasColumnType("int");
				b.Property<string>("VaryantKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<bool>("Varyantli").HasColumnType("bit");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("FisAltGrubuId");
				b.HasIndex("OlusturanId");
				b.ToTable("SevkiyatPlaniFisSatiri");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriKontrol", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("KontrolNo").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<int>("SevkiyatPlaniFisSatiriId").HasColumnType("int");
				b.Property<DateTime>("Tarih").HasColumnType("datetime2");
				b.HasKey("Id");
				b.HasIndex("KontrolNo");
				b.HasIndex("SevkiyatPlaniFisSatiriId");
				b.ToTable("SevkiyatPlaniFisSatiriKontrol");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int>("BirimId").HasColumnType("int");
				b.Property<string>("CikisIzlemeNumarasi").IsRequired().HasColumnType("nvarchar(24)").HasMaxLength(24);
				b.Property<int>("GirisSeriLotHareketiId").HasColumnType("int");
				b.Property<int>("GirisStokFisSatiriId").HasColumnType("int");
				b.Property<int>("MalzemeId").HasColumnType("int");
				b.Property<double>("Miktar").HasColumnType("float");
				b.Property<int?>("SELNOTIAStokYeriId").HasColumnType("int");
				b.Property<int>("SeriLotId").HasColumnType("int");
				b.Property<string>("SeriLotKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<short>("SeriLotTuru").HasColumnType("smallint");
				b.Property<int>("SevkiyatPlaniFisSatiriId").HasColumnType("int");
				b.Property<DateTime>("SonKullanmaTarihi").HasColumnType("datetime2");
				b.Property<int>("StokYeriId").HasColumnType("int");
				b.Property<string>("StokYeriKodu").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.HasKey("Id");
				b.HasIndex("SevkiyatPlaniFisSatiriId");
				// Leads with SELNOTIAStokYeriId and so also serves as that foreign key's index. Keep
				// the stock location first, or EF will add a separate index for it.
				b.HasIndex("SELNOTIAStokYeriId", "MalzemeId", "CikisIzlemeNumarasi");
				b.ToTable("SevkiyatPlaniFisSatiriSeriLot");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("AmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("AmbarNo").HasColumnType("smallint");
				b.Property<double>("AracIstiapHaddiM3").HasColumnType("float");
				b.Property<double>("AracIstiapHaddiTon").HasColumnType("float");
				b.Property<short>("CikisDurumu").HasColumnType("smallint");
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<short>("DonemNo").HasColumnType("smallint");
				b.Property<string>("DorseNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("Durum").HasColumnType("smallint");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<DateTime>("FisTarihi").HasColumnType("datetime2");
				b.Property<string>("IsyeriAdi").IsRequired().HasColumnType("nvarchar(61)").HasMaxLength(61);
				b.Property<short>("IsyeriNo").HasColumnType("smallint");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<bool>("MalCikisFisleriOlusturuldu").HasColumnType("bit");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<string>("Plaka").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SevkiyatPlaniKodu").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("SurucuAd").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<int?>("SurucuId").HasColumnType("int");
				b.Property<string>("SurucuSoyad").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuTCNo").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.Property<DateTime?>("TamamlamaTarihi").HasColumnType("datetime2");
				b.Property<int?>("TamamlayanId").HasColumnType("int");
				b.Property<int?>("TasiyiciId").HasColumnType("int");
				b.Property<string>("TasiyiciKodu").IsRequired().HasColumnType("nvarchar(13)").HasMaxLength(13);
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				b.HasIndex("SurucuId");
				b.HasIndex("TamamlayanId");
				b.ToTable("SevkiyatPlaniFisi");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("BelgeNo").IsRequired().HasColumnType("nvarchar(33)").HasMaxLength(33);
				b.Property<double>("BrutTutar").HasColumnType("float");
				b.Property<double>("BrutTutarDoviz").HasColumnType("float");
				b.Property<int>("CariId").HasColumnType("int");
				b.Property<string>("CariKod").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("CariUnvan").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				b.Property<double>("DovizKuru").HasColumnType("float");
				b.Property<double>("DovizKuruRaporlama").HasColumnType("float");
				b.Property<short>("DovizTuru").HasColumnType("smallint");
				b.Property<short>("DovizTuruGenel").HasColumnType("smallint");
				b.Property<short>("DovizTuruSatirlar").HasColumnType("smallint");
				b.Property<int>("FisId").HasColumnType("int");
				b.Property<string>("GenelAciklama1").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama2").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama3").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama4").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama5").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("GenelAciklama6").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<bool>("KdvDahil").HasColumnType("bit");
				b.Property<double>("NetTutar").HasColumnType("float");
				b.Property<double>("NetTutarDoviz").HasColumnType("float");
				b.Property<int?>("OdemeTahsilatPlaniId").HasColumnType("int");
				b.Property<string>("OdemeTahsilatPlaniKodu").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<string>("OzelKod").IsRequired().HasColumnType("nvarchar(10)").HasMaxLength(10);
				b.Property<int?>("SatisElemaniId").HasColumnType("int");
				b.Property<string>("SatisElemaniKodu").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<string>("SevkiyatAdresiAciklama").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<int?>("SevkiyatAdresiId").HasColumnType("int");
				b.Property<string>("SevkiyatAdresiKod").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<int?>("SevkiyatHesabiId").HasColumnType("int");
				b.Property<string>("SevkiyatHesabiKod").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("SevkiyatHesabiUnvan").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				// Non-nullable, so every sub-group carries an ERP order id.
				b.Property<int>("SiparisERPId").HasColumnType("int");
				b.Property<string>("SiparisNo").IsRequired().HasColumnType("nvarchar(25)").HasMaxLength(25);
				b.Property<string>("TicariIslemGrubuKodu").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<double>("ToplamEkIndirim").HasColumnType("float");
				b.Property<double>("ToplamIndirim").HasColumnType("float");
				b.Property<double>("ToplamIndirimDoviz").HasColumnType("float");
				b.Property<double>("ToplamKdv").HasColumnType("float");
				b.Property<double>("ToplamKdvDoviz").HasColumnType("float");
				b.Property<double>("ToplamTutar").HasColumnType("float");
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("FisId");
				b.HasIndex("OlusturanId");
				b.ToTable("SevkiyatPlaniFisiAltGrup");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SistemParametre", b => {
				// The parameter name itself is the key, so each name appears once. Whether names
				// differing only in letter case count as the same key follows the database
				// collation.
				b.Property<string>("Parametre").HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<string>("Deger").IsRequired().HasColumnType("nvarchar(max)");
				b.HasKey("Parametre");
				b.ToTable("SistemParametre");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<bool>("Aktif").HasColumnType("bit");
				b.Property<string>("AmbarAdi").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("AmbarNo").HasColumnType("smallint");
				b.Property<int?>("BolumId").HasColumnType("int");
				// Same decimal(18,2) coordinates as on Bolum, with two decimal places.
				b.Property<decimal>("Boylam").HasColumnType("decimal(18,2)");
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<decimal>("Enlem").HasColumnType("decimal(18,2)");
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<string>("Kod").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<string>("StokYeriERPAciklama").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.Property<int?>("StokYeriERPId").HasColumnType("int");
				b.Property<string>("StokYeriERPKod").IsRequired().HasColumnType("nvarchar(101)").HasMaxLength(101);
				b.HasKey("Id");
				b.HasIndex("BolumId");
				b.ToTable("StokYeri");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeriOzellik", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(250)").HasMaxLength(250);
				b.Property<bool>("Aktif").HasColumnType("bit");
				// Birim and Deger are nullable here, unlike most strings in this model.
				b.Property<string>("Birim").HasColumnType("nvarchar(20)").HasMaxLength(20);
				b.Property<int?>("BolumId").HasColumnType("int");
				b.Property<string>("Deger").HasColumnType("nvarchar(max)");
				b.Property<short>("SiraNo").HasColumnType("smallint");
				b.Property<int>("StokYeriId").HasColumnType("int");
				b.Property<short>("Tur").HasColumnType("smallint");
				b.HasKey("Id");
				b.HasIndex("BolumId");
				b.HasIndex("StokYeriId");
				b.ToTable("StokYeriOzellik");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Sube", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				// AmbarAdi and IsYeriAdi are nullable on Sube, while CariKod and CariUnvan are
				// required.
				b.Property<string>("AmbarAdi").HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<short>("AmbarNo").HasColumnType("smallint");
				b.Property<int>("CariId").HasColumnType("int");
				b.Property<string>("CariKod").IsRequired().HasColumnType("nvarchar(17)").HasMaxLength(17);
				b.Property<string>("CariUnvan").IsRequired().HasColumnType("nvarchar(201)").HasMaxLength(201);
				b.Property<string>("ERPVeritabani").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.Property<short>("FirmaNo").HasColumnType("smallint");
				b.Property<string>("IsYeriAdi").HasColumnType("nvarchar(61)").HasMaxLength(61);
				b.Property<short>("IsYeriNo").HasColumnType("smallint");
				b.HasKey("Id");
				b.ToTable("Sube");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("DorseNo").IsRequired().HasColumnType("nvarchar(51)").HasMaxLength(51);
				b.Property<string>("Plaka").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuAd").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuSoyad").IsRequired().HasColumnType("nvarchar(31)").HasMaxLength(31);
				b.Property<string>("SurucuTCNo").IsRequired().HasColumnType("nvarchar(16)").HasMaxLength(16);
				b.HasKey("Id");
				b.ToTable("Surucu");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<int?>("DegistirenId").HasColumnType("int");
				b.Property<DateTime?>("DegistirmeTarihi").HasColumnType("datetime2");
				// KayitId and TasarimId are plain ints. Neither is tied by a foreign key to
				// RaporTasarimi or to any record table, so a job can name a design that no longer
				// exists.
				b.Property<int>("KayitId").HasColumnType("int");
				b.Property<int>("KayitStatusu").HasColumnType("int");
				b.Property<int>("OlusturanId").HasColumnType("int");
				b.Property<DateTime>("OlusturmaTarihi").HasColumnType("datetime2");
				b.Property<string>("Parametreler").IsRequired().HasColumnType("nvarchar(max)");
				b.Property<int>("TasarimId").HasColumnType("int");
				b.Property<bool>("Yazdirildi").HasColumnType("bit");
				b.Property<string>("YaziciPC").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.HasKey("Id");
				b.HasIndex("DegistirenId");
				b.HasIndex("OlusturanId");
				// Serves lookups by YaziciPC and then the printed flag, in that order. A filter on
				// Yazdirildi alone cannot seek this index.
				b.HasIndex("YaziciPC", "Yazdirildi");
				b.ToTable("YazdirmaGorevi");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YaziciTerminal", b => {
				b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);
				b.Property<string>("Aciklama").IsRequired().HasColumnType("nvarchar(100)").HasMaxLength(100);
				b.Property<string>("Ad").IsRequired().HasColumnType("nvarchar(50)").HasMaxLength(50);
				b.HasKey("Id");
				b.ToTable("YaziciTerminal");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonAlani", b => {
				// Cascade: deleting a BarkodSablonu removes its Alanlar.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.BarkodSablonu", "BarkodSablonu")
					.WithMany("Alanlar")
					.HasForeignKey("BarkodSablonuId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", b => {
				// Self-reference: a Bolum can hang under another Bolum through UstBolumId, and
				// null marks a top-level one. No collection of children is mapped. With no delete
				// action, a parent cannot be deleted in the database while children point at it.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "UstBolum")
					.WithMany()
					.HasForeignKey("UstBolumId");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", b => {
				// The Degistiren links on every table here are optional and carry no database
				// delete action. A Kullanici named as last modifier cannot be deleted while such
				// rows exist, unless EF has them loaded and nulls DegistirenId.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// Cascade: deleting a DepoTransferFisi deletes its lines. Through further
				// cascades, it also deletes their Kontroller, UretimSarflar and SeriLotlar.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "Fis")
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

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriKontrol", b => {
				// Cascade from the line: control rows never outlive the transfer line they belong
				// to.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
					.WithMany("Kontroller")
					.HasForeignKey("DepoTransferFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiriUretimSarf", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
					.WithMany("UretimSarflar")
					.HasForeignKey("DepoTransferFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// One-to-one with the foreign key on DepoTransferFisi. No delete action is set, so
				// deleting a MalCikisFisi that a transfer slip points at fails in the database.
				// The exception is when EF has the slip loaded and clears MalCikisFisiId itself.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "MalCikisFisi")
					.WithOne("DepoTransferFisi")
					.HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisi", "MalCikisFisiId");
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
					.WithMany()
					.HasForeignKey("OlusturanId")
					.OnDelete(DeleteBehavior.NoAction)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferiFisSatiriSeriLot", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.DepoTransferFisSatiri", "DepoTransferFisSatiri")
					.WithMany("SeriLotlar")
					.HasForeignKey("DepoTransferFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				// Both stock-location links are NoAction. If both foreign keys from this table to
				// StokYeri cascaded, SQL Server would see two cascade paths into the same rows and
				// refuse to create the constraints. A StokYeri cannot be deleted while any
				// transfer lot row names it as source or target.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIACikisStokYeri")
					.WithMany("CikisDepoTransferiFisSatiriSeriLotlar")
					.HasForeignKey("SELNOTIACikisStokYeriId")
					.OnDelete(DeleteBehavior.NoAction);
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAGirisStokYeri")
					.WithMany("GirisDepoTransferiFisSatiriSeriLotlar")
					.HasForeignKey("SELNOTIAGirisStokYeriId")
					.OnDelete(DeleteBehavior.NoAction);
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonAlani", b => {
				// Cascade: deleting a GenelNumaraSablonu removes its Alanlar and, through them,
				// their daily last-number rows.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonu", "GenelNumaraSablonu")
					.WithMany("Alanlar")
					.HasForeignKey("GenelNumaraSablonuId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonu", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// Cascade runs down a chain. Deleting the creating Kullanici removes the template,
				// which removes its GenelNumaraSablonAlani rows, which remove their
				// GenelNumaraSablonuGunlukSonNumara rows. Example: one template with three fields,
				// each holding two daily rows, takes 1 + 3 + 6 = 10 rows with the user.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
					.WithMany()
					.HasForeignKey("OlusturanId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonuGunlukSonNumara", b => {
				// Cascade: deleting a template field removes every
				// GenelNumaraSablonuGunlukSonNumara row kept for it.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.GenelNumaraSablonAlani", "GenelNumaraSablonAlani")
					.WithMany("GenelNumaraSablonuGunlukSonNumaralar")
					.HasForeignKey("GenelNumaraSablonAlaniId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciDuzen", b => {
				// Cascade: deleting a Kullanici removes their KullaniciDuzen rows. No collection
				// is mapped on Kullanici for them.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
					.WithMany()
					.HasForeignKey("KullaniciId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.KullaniciParametre", b => {
				// Cascade: deleting a Kullanici removes their KullaniciParametre rows. Those rows
				// are reached through Kullanici.Parametreler.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Kullanici")
					.WithMany("Parametreler")
					.HasForeignKey("KullaniciId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kutu", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// Cascade: deleting a Kullanici deletes every Kutu that user created. That delete
				// is still refused while a MalCikisFisSatiriSeriLot row points at one of those
				// boxes, because KutuId carries no database delete action. EF clears KutuId only
				// on lot rows it has loaded.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
					.WithMany()
					.HasForeignKey("OlusturanId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// Cascade: deleting a MalCikisFisi deletes its lines and, through them, their
				// Kontroller and SeriLotlar. Preparation or loading lines still pointing at those
				// lines stop it, as does a DepoTransferFisi linked to the slip.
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
				// One-to-one with no inverse navigation, so SevkiyatPlaniFisSatiri holds no
				// property pointing back. NoAction means a plan line cannot be deleted while a
				// dispatch line is bound to it. That also blocks the cascade from its AltGrup and
				// from the SevkiyatPlaniFisi above.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
					.WithOne()
					.HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "SevkiyatPlaniFisSatiriId")
					.OnDelete(DeleteBehavior.NoAction);
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriKontrol", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
					.WithMany("Kontroller")
					.HasForeignKey("MalCikisFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiriSeriLot", b => {
				// Optional, with no delete action in the database. Nothing relates KutuId to
				// PaletId, so a lot line can sit in a Kutu, a Palet, both or neither. Deleting a
				// Kutu that lines still point at fails unless EF has those lines loaded and nulls
				// KutuId.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kutu", "Kutu")
					.WithMany("MalCikisFisSatiriSeriLotlar")
					.HasForeignKey("KutuId");
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisSatiri", "MalCikisFisSatiri")
					.WithMany("SeriLotlar")
					.HasForeignKey("MalCikisFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Palet", "Palet")
					.WithMany("MalCikisFisSatiriSeriLotlar")
					.HasForeignKey("PaletId");
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAStokYeri")
					.WithMany("MalCikisFisSatiriSeriLotlar")
					.HasForeignKey("SELNOTIAStokYeriId")
					.OnDelete(DeleteBehavior.NoAction);
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// NoAction on Olusturan, as on every document table: a user who created a dispatch
				// slip cannot be deleted while it exists.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
					.WithMany()
					.HasForeignKey("OlusturanId")
					.OnDelete(DeleteBehavior.NoAction)
					.IsRequired();
				// One-to-one with no inverse navigation; the unique filtered index above enforces
				// it. NoAction keeps a sub-group from being deleted while a MalCikisFisi points at
				// it, so the cascade from SevkiyatPlaniFisi to AltGruplar fails at that row.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", "SevkiyatPlaniFisiAltGrup")
					.WithOne()
					.HasForeignKey("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "SevkiyatPlaniFisiAltGrupId")
					.OnDelete(DeleteBehavior.NoAction);
				// Optional and NoAction. A SevkiyatPlaniFisi with dispatch slips cannot be
				// deleted, and the slips have no cascade either. Both the slips and their
				// SevkiyatPlaniFisiAltGrupId links have to be cleared first.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", "SevkiyatPlaniFisi")
					.WithMany("MalCikisFisleri")
					.HasForeignKey("SevkiyatPlaniFisiId")
					.OnDelete(DeleteBehavior.NoAction);
				// NoAction: a Surucu referenced by a dispatch slip cannot be deleted. SurucuAd,
				// SurucuSoyad and SurucuTCNo on the slip are copies and do not follow later edits
				// to the Surucu row.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
					.WithMany("MalCikisFisleri")
					.HasForeignKey("SurucuId")
					.OnDelete(DeleteBehavior.NoAction);
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisiERPSiparis", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisFisi", "MalCikisFisi")
					.WithMany("Siparisler")
					.HasForeignKey("MalCikisFisiId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", "Fis")
					.WithMany("Satirlar")
					.HasForeignKey("FisId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				// Required and NoAction. A MalCikisFisSatiri cannot be deleted while a preparation
				// line points at it. Neither can its MalCikisFisi, because that slip's cascade
				// reaches the line and is refused. Preparation lines have to go first.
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

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiriKontrol", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisSatiri", "MalCikisHazirlikFisSatiri")
					.WithMany("Kontroller")
					.HasForeignKey("MalCikisHazirlikFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisHazirlikFisi", b => {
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

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", "Fis")
					.WithMany("Satirlar")
					.HasForeignKey("FisId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				// Same rule for loading lines. While a MalCikisYuklemeFisSatiri references a
				// dispatch line, neither that line nor its MalCikisFisi can be deleted, since the
				// cascade from the slip stops here.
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

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiriKontrol", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisSatiri", "MalCikisYuklemeFisSatiri")
					.WithMany("Kontroller")
					.HasForeignKey("MalCikisYuklemeFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalCikisYuklemeFisi", b => {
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

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", b => {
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

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriKontrol", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
					.WithMany("Kontroller")
					.HasForeignKey("MalKabulFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiriSeriLot", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisSatiri", "MalKabulFisSatiri")
					.WithMany("SeriLotlar")
					.HasForeignKey("MalKabulFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAStokYeri")
					.WithMany("MalKabulFisSatiriSeriLotlar")
					.HasForeignKey("SELNOTIAStokYeriId")
					.OnDelete(DeleteBehavior.NoAction);
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
					.WithMany()
					.HasForeignKey("OlusturanId")
					.OnDelete(DeleteBehavior.NoAction)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisiERPSiparis", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.MalKabulFisi", "MalKabulFisi")
					.WithMany("Siparisler")
					.HasForeignKey("MalKabulFisiId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.Palet", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// Same as Kutu: deleting the creating Kullanici deletes their Palet rows. It is
				// refused in the database while a MalCikisFisSatiriSeriLot row still holds a
				// PaletId for one of them, unless EF has that row loaded and sets PaletId to null
				// first.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
					.WithMany()
					.HasForeignKey("OlusturanId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.RaporTasarimi", b => {
				// Optional default printer. A YaziciTerminal cannot be deleted in the database
				// while designs name it, unless EF has those designs loaded and clears the link.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.YaziciTerminal", "VarsayilanYaziciTerminal")
					.WithMany()
					.HasForeignKey("VarsayilanYaziciTerminalId");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", b => {
				// Cascade: deleting a SeriLotSablonu removes its Alanlar, and with them their
				// daily last-number rows.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", "SeriLotSablonu")
					.WithMany("Alanlar")
					.HasForeignKey("SeriLotSablonuId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonGunlukSonNumara", b => {
				// Cascade: deleting a SeriLotSablonAlani removes its daily last-number rows, and
				// deleting a SeriLotSablonu removes its fields through the link above.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonAlani", "SeriLotSablonAlani")
					.WithMany("SeriLotSablonGunlukSonNumaralar")
					.HasForeignKey("SeriLotSablonAlaniId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SeriLotSablonu", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// Unlike GenelNumaraSablonu, Kutu and Palet, the creator link here is NoAction. A
				// user who created a lot template cannot be deleted while that template exists.
				// Switching this to Cascade would also remove the template's fields and daily
				// numbers.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
					.WithMany()
					.HasForeignKey("OlusturanId")
					.OnDelete(DeleteBehavior.NoAction)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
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

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriKontrol", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
					.WithMany("Kontroller")
					.HasForeignKey("SevkiyatPlaniFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiriSeriLot", b => {
				// NoAction: a StokYeri named on a plan lot row cannot be deleted, while deleting
				// the plan line itself cascades into these rows.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", "SELNOTIAStokYeri")
					.WithMany("SevkiyatPlaniFisSatiriSeriLotlar")
					.HasForeignKey("SELNOTIAStokYeriId")
					.OnDelete(DeleteBehavior.NoAction);
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri", "SevkiyatPlaniFisSatiri")
					.WithMany("SeriLotlar")
					.HasForeignKey("SevkiyatPlaniFisSatiriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Olusturan")
					.WithMany()
					.HasForeignKey("OlusturanId")
					.OnDelete(DeleteBehavior.NoAction)
					.IsRequired();
				// Maps no collection on Surucu, unlike MalCikisFisi, which fills
				// Surucu.MalCikisFisleri. A Surucu still named on a plan cannot be deleted.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Surucu", "Surucu")
					.WithMany()
					.HasForeignKey("SurucuId")
					.OnDelete(DeleteBehavior.NoAction);
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Tamamlayan")
					.WithMany()
					.HasForeignKey("TamamlayanId");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisiAltGrup", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Kullanici", "Degistiren")
					.WithMany()
					.HasForeignKey("DegistirenId");
				// Cascade: deleting a SevkiyatPlaniFisi deletes its AltGruplar, their Satirlar,
				// and those lines' Kontroller and SeriLotlar. Any MalCikisFisi or
				// MalCikisFisSatiri still bound into that chain makes the whole delete fail.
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

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri", b => {
				// Optional: a StokYeri may belong to no Bolum. No collection is mapped on Bolum,
				// and a Bolum cannot be deleted while stock locations still name it, unless EF has
				// them loaded and nulls BolumId.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "Bolum")
					.WithMany()
					.HasForeignKey("BolumId");
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeriOzellik", b => {
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.Bolum", "Bolum")
					.WithMany()
					.HasForeignKey("BolumId");
				// No navigation on this side, so the link is reached only through
				// StokYeri.Ozellikler. Deleting a StokYeri deletes its Ozellikler rows. BolumId
				// above is a separate optional link with no delete action.
				b.HasOne("SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri")
					.WithMany("Ozellikler")
					.HasForeignKey("StokYeriId")
					.OnDelete(DeleteBehavior.Cascade)
					.IsRequired();
				});

			modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Models.YazdirmaGorevi", b => {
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
