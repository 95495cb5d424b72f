/*
 * An Entity Framework Core context that maps the application's warehouse document, line, tracking,
 * box, pallet, user and settings entities to one database and shapes their keys, indexes and
 * delete rules. The constructor turns off automatic change detection and sets queries to
 * no-tracking, so entities are loaded detached and callers must attach, add or mark them before
 * SaveChanges writes anything. ThrowIfChangeTrackerNotEmpty and UntrackAllEntities work on that
 * tracker state: the first refuses to go on while any entity is attached, and the second drops
 * every attached entity without saving. OnModelCreating first applies rules shared by types that
 * implement IFirmaDonem or derive from KayitBilgisi, then sets the per-type relationships and
 * indexes.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using Microsoft.EntityFrameworkCore;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data;

public class SELNOTIADbContext : DbContext
{
    /// <summary>
    /// Each set is an expression-bodied property that calls Set&lt;T&gt;() on every access, and its
    /// presence puts T into the model. Types such as SevkiyatPlaniFisSatiriBilesen and
    /// SevkiyatPlaniFisSatiriSeriLot have no property here but still join the model through the
    /// modelBuilder.Entity calls in OnModelCreating, and are reached with Set&lt;T&gt;().
    /// </summary>
    public DbSet<AmbarOnceligi> AmbarOnceligi => Set<AmbarOnceligi>();
    public DbSet<PaketlemeFisi> PaketlemeFisi => Set<PaketlemeFisi>();
    public DbSet<PaketlemeFisSatiri> PaketlemeFisSatiri => Set<PaketlemeFisSatiri>();
    public DbSet<PaketlemeFisSatiriIzleme> PaketlemeFisSatiriIzleme => Set<PaketlemeFisSatiriIzleme>();
    public DbSet<BarkodSablonu> BarkodSablonu => Set<BarkodSablonu>();
    public DbSet<BarkodSablonAlani> BarkodSablonAlani => Set<BarkodSablonAlani>();
    public DbSet<Bolum> Bolum => Set<Bolum>();
    public DbSet<DepoTransferFisi> DepoTransferFisi => Set<DepoTransferFisi>();
    public DbSet<DepoTransferFisSatiri> DepoTransferFisSatiri => Set<DepoTransferFisSatiri>();
    public DbSet<DepoTransferFisSatiriKontrol> DepoTransferFisSatiriKontrol => Set<DepoTransferFisSatiriKontrol>();
    public DbSet<DepoTransferFisSatiriUretimSarf> DepoTransferFisSatiriUretimSarf => Set<DepoTransferFisSatiriUretimSarf>();
    public DbSet<DepoTransferiFisSatiriSeriLot> DepoTransferiFisSatiriSeriLot => Set<DepoTransferiFisSatiriSeriLot>();
    public DbSet<ExcelAktarimAyari> ExcelAktarimAyari => Set<ExcelAktarimAyari>();
    public DbSet<ExcelAktarimAyarAlani> ExcelAktarimAyarAlani => Set<ExcelAktarimAyarAlani>();
    public DbSet<GenelNumaraSablonu> GenelNumaraSablonu => Set<GenelNumaraSablonu>();
    public DbSet<GenelNumaraSablonuGunlukSonNumara> GenelNumaraSablonuGunlukSonNumara => Set<GenelNumaraSablonuGunlukSonNumara>();
    public DbSet<GenelNumaraSablonAlani> GenelNumaraSablonAlani => Set<GenelNumaraSablonAlani>();
    public DbSet<FisSatiriKilidi> FisSatiriKilidi => Set<FisSatiriKilidi>();
    public DbSet<FisTaslagi> FisTaslagi => Set<FisTaslagi>();
    public DbSet<Il> Il => Set<Il>();
    public DbSet<Ilce> Ilce => Set<Ilce>();
    public DbSet<Kullanici> Kullanici => Set<Kullanici>();
    public DbSet<KullaniciDuzen> KullaniciDuzen => Set<KullaniciDuzen>();
    public DbSet<KullaniciLog> KullaniciLog => Set<KullaniciLog>();
    public DbSet<KullaniciParametre> KullaniciParametre => Set<KullaniciParametre>();
    public DbSet<MalzemeBilesen> MalzemeBilesen => Set<MalzemeBilesen>();
    public DbSet<MalzemeBilesenBarkod> MalzemeBilesenBarkod => Set<MalzemeBilesenBarkod>();
    public DbSet<MalzemeParametre> MalzemeParametre => Set<MalzemeParametre>();
    public DbSet<Koli> Koli => Set<Koli>();
    public DbSet<MalCikisFisSatiri> MalCikisFisSatiri => Set<MalCikisFisSatiri>();
    public DbSet<MalCikisFisSatiriKontrol> MalCikisFisSatiriKontrol => Set<MalCikisFisSatiriKontrol>();
    public DbSet<MalCikisFisSatiriBilesen> MalCikisFisSatiriBilesen => Set<MalCikisFisSatiriBilesen>();
    public DbSet<MalCikisFisSatiriSeriLot> MalCikisFisSatiriSeriLot => Set<MalCikisFisSatiriSeriLot>();
    public DbSet<MalCikisFisi> MalCikisFisi => Set<MalCikisFisi>();
    public DbSet<MalCikisHazirlikFisi> MalCikisHazirlikFisi => Set<MalCikisHazirlikFisi>();
    public DbSet<MalCikisHazirlikFisSatiri> MalCikisHazirlikFisSatiri => Set<MalCikisHazirlikFisSatiri>();
    public DbSet<MalCikisHazirlikFisSatiriKontrol> MalCikisHazirlikFisSatiriKontrol => Set<MalCikisHazirlikFisSatiriKontrol>();
    public DbSet<MalCikisYuklemeFisSatiri> MalCikisYuklemeFisSatiri => Set<MalCikisYuklemeFisSatiri>();
    public DbSet<MalCikisYuklemeFisSatiriKontrol> MalCikisYuklemeFisSatiriKontrol => Set<MalCikisYuklemeFisSatiriKontrol>();
    public DbSet<MalCikisYuklemeFisi> MalCikisYuklemeFisi => Set<MalCikisYuklemeFisi>();
    public DbSet<MalKabulFisSatiri> MalKabulFisSatiri => Set<MalKabulFisSatiri>();
    public DbSet<MalKabulFisSatiriKontrol> MalKabulFisSatiriKontrol => Set<MalKabulFisSatiriKontrol>();
    public DbSet<MalKabulFisSatiriSeriLot> MalKabulFisSatiriSeriLot => Set<MalKabulFisSatiriSeriLot>();
    public DbSet<MalKabulFisi> MalKabulFisi => Set<MalKabulFisi>();
    public DbSet<MalzemeIzlemeHareketi> MalzemeIzlemeHareketi => Set<MalzemeIzlemeHareketi>();
    public DbSet<MalKabulFisiERPSiparis> MalKabulFisiERPSiparis => Set<MalKabulFisiERPSiparis>();
    public DbSet<Palet> Palet => Set<Palet>();
    public DbSet<QRCodeSablonu> QRCodeSablonu => Set<QRCodeSablonu>();
    public DbSet<RaporTasarimi> RaporTasarimi => Set<RaporTasarimi>();
    public DbSet<Rol> Rol => Set<Rol>();
    public DbSet<RolYetki> RolYetki => Set<RolYetki>();
    public DbSet<RutPlani> RutPlani => Set<RutPlani>();
    public DbSet<RutPlaniLokasyon> RutPlaniLokasyon => Set<RutPlaniLokasyon>();
    public DbSet<SatinAlmaIadeFisSatiri> SatinAlmaIadeFisSatiri => Set<SatinAlmaIadeFisSatiri>();
    public DbSet<SatinAlmaIadeFisSatiriKontrol> SatinAlmaIadeFisSatiriKontrol => Set<SatinAlmaIadeFisSatiriKontrol>();
    public DbSet<SatinAlmaIadeFisSatiriSeriLot> SatinAlmaIadeFisSatiriSeriLot => Set<SatinAlmaIadeFisSatiriSeriLot>();
    public DbSet<SatinAlmaIadeFisi> SatinAlmaIadeFisi => Set<SatinAlmaIadeFisi>();
    public DbSet<SatisIadeFisSatiri> SatisIadeFisSatiri => Set<SatisIadeFisSatiri>();
    public DbSet<SatisIadeFisSatiriKontrol> SatisIadeFisSatiriKontrol => Set<SatisIadeFisSatiriKontrol>();
    public DbSet<SatisIadeFisSatiriSeriLot> SatisIadeFisSatiriSeriLot => Set<SatisIadeFisSatiriSeriLot>();
    public DbSet<SatisIadeFisi> SatisIadeFisi => Set<SatisIadeFisi>();
    public DbSet<SayimFisSatiriIzleme> SayimFisSatiriIzleme => Set<SayimFisSatiriIzleme>();
    public DbSet<SayimFisSatiriKontrol> SayimFisSatiriKontrol => Set<SayimFisSatiriKontrol>();
    public DbSet<SayimFisSatiri> SayimFisSatiri => Set<SayimFisSatiri>();
    public DbSet<SayimFisi> SayimFisi => Set<SayimFisi>();
    public DbSet<SayimEmri> SayimEmri => Set<SayimEmri>();
    public DbSet<SayimEmriStokYeri> SayimEmriStokYeri => Set<SayimEmriStokYeri>();
    public DbSet<SayimEmriSatiri> SayimEmriSatiri => Set<SayimEmriSatiri>();
    public DbSet<SayimEmriSatiriIzleme> SayimEmriSatiriIzleme => Set<SayimEmriSatiriIzleme>();
    public DbSet<SayimEmriSatiriIzlemeKaynak> SayimEmriSatiriIzlemeKaynak => Set<SayimEmriSatiriIzlemeKaynak>();
    public DbSet<SeriLotSablonu> SeriLotSablonu => Set<SeriLotSablonu>();
    public DbSet<SeriLotSablonAlani> SeriLotSablonAlani => Set<SeriLotSablonAlani>();
    public DbSet<SeriLotSablonGunlukSonNumara> SeriLotSablonGunlukSonNumara => Set<SeriLotSablonGunlukSonNumara>();
    public DbSet<SevkiyatPlaniFisSatiri> SevkiyatPlaniFisSatiri => Set<SevkiyatPlaniFisSatiri>();
    public DbSet<SevkiyatPlaniFisiAltGrup> SevkiyatPlaniFisiAltGrup => Set<SevkiyatPlaniFisiAltGrup>();
    public DbSet<SevkiyatPlaniFisSatiriKontrol> SevkiyatPlaniFisSatiriKontrol => Set<SevkiyatPlaniFisSatiriKontrol>();
    public DbSet<SevkiyatPlaniFisi> SevkiyatPlaniFisi => Set<SevkiyatPlaniFisi>();
    public DbSet<SistemParametre> SistemParametre => Set<SistemParametre>();
    public DbSet<Sube> Sube => Set<Sube>();
    public DbSet<Surucu> Surucu => Set<Surucu>();
    public DbSet<StokYeri> StokYeri => Set<StokYeri>();
    public DbSet<StokYeriOzellik> StokYeriOzellik => Set<StokYeriOzellik>();
    public DbSet<KaliteKontrolFormu> KaliteKontrolFormu => Set<KaliteKontrolFormu>();
    public DbSet<KaliteKontrolFormAlani> KaliteKontrolFormAlani => Set<KaliteKontrolFormAlani>();
    public DbSet<KaliteKontrolFormAlanSecenegi> KaliteKontrolFormAlanSecenegi => Set<KaliteKontrolFormAlanSecenegi>();
    public DbSet<KaliteKontrolFormGirisi> KaliteKontrolFormGirisi => Set<KaliteKontrolFormGirisi>();
    public DbSet<KaliteKontrolFormGirisiDeger> KaliteKontrolFormGirisiDeger => Set<KaliteKontrolFormGirisiDeger>();
    public DbSet<KaliteKontrolFormGirisiBaglanti> KaliteKontrolFormGirisiBaglanti => Set<KaliteKontrolFormGirisiBaglanti>();
    public DbSet<Ulke> Ulke => Set<Ulke>();
    public DbSet<YaziciTerminal> YaziciTerminal => Set<YaziciTerminal>();
    public DbSet<YazdirmaGorevi> YazdirmaGorevi => Set<YazdirmaGorevi>();

    /// <summary>
    /// The options, including provider and connection, come from the caller, typically dependency
    /// injection; the tracker settings below apply to each new instance.
    /// </summary>
    public SELNOTIADbContext(DbContextOptions<SELNOTIADbContext> options) : base(options)
    {
        // With detection off, SaveChanges does not scan tracked entities for edited properties, so
        // a change to an Unchanged entity is only written if the caller sets its state, calls
        // Update, or calls DetectChanges first.
        ChangeTracker.AutoDetectChangesEnabled = false;
        // Related entities are never loaded on first access of a navigation; they arrive only
        // through Include or explicit loading.
        ChangeTracker.LazyLoadingEnabled = false;
        // Queries return entities the tracker does not hold, so two queries for the same row give
        // two separate objects, and saving a queried entity needs Attach, Update or Add first.
        ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;
    }

    /// <summary>
    /// A guard for callers that are about to discard or reuse the context: it returns normally when
    /// nothing is attached and throws InvalidOperationException otherwise.
    /// </summary>
    public void ThrowIfChangeTrackerNotEmpty()
    {
        // Any state other than Detached counts, including Unchanged, so merely attaching an entity
        // trips the guard; the result therefore does not depend on change detection, which is off
        // here.
        if (ChangeTracker.Entries().Any(x => x.State != EntityState.Detached))
            throw new InvalidOperationException("İşleme devam etmek kaydedilmemiş verilerin kaybolmasına sebep olacaktır");
    }

    /// <summary>
    /// Drops every attached entity, so pending Added, Modified and Deleted work is thrown away
    /// rather than saved; calling ThrowIfChangeTrackerNotEmpty afterwards returns normally.
    /// </summary>
    public void UntrackAllEntities()
    {
        // ToList takes a snapshot first because detaching an entry removes it from the tracker,
        // and changing that collection while enumerating it directly would fail.
        foreach (var entityEntry in ChangeTracker.Entries().ToList())
        {
            if (entityEntry.State != EntityState.Detached)
            {
                entityEntry.State = EntityState.Detached;
            }
        }
    }

    /// <summary>
    /// The base conventions have already built the model from the DbSet types and the types their
    /// navigations reach, so the loop below sees those types; per-type calls after it override or
    /// extend what the loop set.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<KullaniciLog>(entity =>
        {
            // Islem is stored through a conversion to string, so the column is text and the index
            // on Islem and KaynakId further down is over that text.
            entity.Property(x => x.Islem).HasConversion<string>();
        });

        // The loop visits only entity types already in the model when it runs, so a type that
        // first enters the model through a later Entity<T>() call is not visited.
        foreach (var entityType in modelBuilder.Model.GetEntityTypes())
        {
            // Index: ERPVeritabani, FirmaNo, DonemNo
            if (typeof(IFirmaDonem).IsAssignableFrom(entityType.ClrType))
            {
                // The properties are named by string, so every IFirmaDonem type must have
                // ERPVeritabani, FirmaNo and DonemNo properties, or model building fails.
                // entityType.Name is the full CLR name, so for SayimFisi the index is named
                // "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SayimFisi_Firma_Donem".
                modelBuilder.Entity(entityType.ClrType)
                    .HasIndex("ERPVeritabani", "FirmaNo", "DonemNo")
                    .HasDatabaseName("IX_" + entityType.Name + "_Firma_Donem");
            }

            // The navigation is named by string, so every KayitBilgisi type must expose an
            // Olusturan navigation or model building fails; WithMany() gives the referenced side
            // no collection, and NoAction means deleting that referenced row never removes or
            // clears these records, so the database refuses the delete while any record still
            // points at it.
            if (typeof(KayitBilgisi).IsAssignableFrom(entityType.ClrType))
            {
                modelBuilder.Entity(entityType.ClrType)
                    .HasOne("Olusturan").WithMany()
                    .OnDelete(DeleteBehavior.NoAction);
            }
        }

        // The composite key allows one row per ERPVeritabani, FirmaNo, DonemNo and Parametre;
        // inserting the same four values twice fails on save.
        modelBuilder.Entity<SistemParametre>().HasKey(x => new { x.ERPVeritabani, x.FirmaNo, x.DonemNo, x.Parametre });
        // Key of KullaniciId plus Parametre gives each user at most one value per parameter.
        modelBuilder.Entity<KullaniciParametre>().HasKey(x => new { x.KullaniciId, x.Parametre });
        // Unique index: a user can hold only one FisTaslagi for a given Tur and FisNo, and a
        // second insert with the same three values is rejected by the database.
        modelBuilder.Entity<FisTaslagi>().HasIndex(x => new { x.KullaniciId, x.Tur, x.FisNo }).IsUnique();
        // The unique index lets the database reject a second FisSatiriKilidi row for the same Tur
        // and MalCikisFisSatiriId, even when two contexts insert it at the same moment, so at most
        // one such row exists per pair.
        modelBuilder.Entity<FisSatiriKilidi>().HasIndex(x => new { x.Tur, x.MalCikisFisSatiriId }).IsUnique();

        // Same pattern as SistemParametre with MalzemeId added, giving one row per parameter for
        // each material within ERPVeritabani, FirmaNo and DonemNo.
        modelBuilder.Entity<MalzemeParametre>().HasKey(x => new { x.ERPVeritabani, x.FirmaNo, x.DonemNo, x.MalzemeId, x.Parametre });

        // Each role holds a permission value at most once, because RolId and Islem together form
        // the key.
        modelBuilder.Entity<RolYetki>().HasKey(x => new { x.RolId, x.Islem });
        // Islem is stored as text capped at 100 characters; the cap keeps the key column bounded,
        // and a converted value longer than that fails on save.
        modelBuilder.Entity<RolYetki>().Property(x => x.Islem).HasConversion<string>().HasMaxLength(100);
        // Deleting a Rol deletes all of its RolYetki rows along with it.
        modelBuilder.Entity<RolYetki>().HasOne(x => x.Rol).WithMany(x => x.Yetkiler).HasForeignKey(x => x.RolId).OnDelete(DeleteBehavior.Cascade);
        // Restrict stops a Rol from being deleted while any Kullanici still references it, so a
        // role with users fails to delete as a whole even though its permissions would otherwise
        // cascade.
        modelBuilder.Entity<Kullanici>().HasOne(x => x.Rol).WithMany().HasForeignKey(x => x.RolId).OnDelete(DeleteBehavior.Restrict);

        // This type has two references to the same location type, one for entry and one for exit,
        // each with its own inverse collection; both use NoAction, so deleting a location never
        // cascades into these rows and is refused while either reference points at it.
        modelBuilder.Entity<DepoTransferiFisSatiriSeriLot>().HasOne(x => x.SELNOTIAGirisStokYeri).WithMany(x => x.GirisDepoTransferiFisSatiriSeriLotlar).HasForeignKey(x => x.SELNOTIAGirisStokYeriId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<DepoTransferiFisSatiriSeriLot>().HasOne(x => x.SELNOTIACikisStokYeri).WithMany(x => x.CikisDepoTransferiFisSatiriSeriLotlar).HasForeignKey(x => x.SELNOTIACikisStokYeriId).OnDelete(DeleteBehavior.NoAction);

        // No HasForeignKey is given here, so EF Core picks the foreign key by convention, matching
        // a property by name or else creating a shadow property.
        modelBuilder.Entity<MalCikisFisi>().HasOne(x => x.Surucu).WithMany(x => x.MalCikisFisleri).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<MalCikisFisi>().HasOne(x => x.SevkiyatPlaniFisi).WithMany(x => x.MalCikisFisleri).OnDelete(DeleteBehavior.NoAction);
        // One-to-one with the key on MalCikisFisi: EF Core puts a unique index on
        // SevkiyatPlaniFisiAltGrupId, so each sub-group can be linked to at most one MalCikisFisi.
        modelBuilder.Entity<MalCikisFisi>().HasOne(x => x.SevkiyatPlaniFisiAltGrup).WithOne().HasForeignKey<MalCikisFisi>(x => x.SevkiyatPlaniFisiAltGrupId).OnDelete(DeleteBehavior.NoAction);

        // Also one-to-one, so a SevkiyatPlaniFisSatiri can be referenced by at most one
        // MalCikisFisSatiri through the unique index on SevkiyatPlaniFisSatiriId.
        modelBuilder.Entity<MalCikisFisSatiri>().HasOne(x => x.SevkiyatPlaniFisSatiri).WithOne().HasForeignKey<MalCikisFisSatiri>(x => x.SevkiyatPlaniFisSatiriId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<MalCikisFisSatiriSeriLot>().HasOne(x => x.SELNOTIAStokYeri).WithMany(x => x.MalCikisFisSatiriSeriLotlar).HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<MalCikisFisSatiriBilesen>().HasOne(x => x.MalzemeBilesen).WithMany().HasForeignKey(x => x.MalzemeBilesenId).OnDelete(DeleteBehavior.NoAction);

        // Both kinds of child line point at a MalCikisFisSatiri with a convention-chosen key, and
        // NoAction means a MalCikisFisSatiri that still has such lines cannot be deleted.
        modelBuilder.Entity<MalCikisHazirlikFisSatiri>().HasOne(x => x.MalCikisFisSatiri).WithMany(x => x.HazirlikFisSatirlari).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<MalCikisYuklemeFisSatiri>().HasOne(x => x.MalCikisFisSatiri).WithMany(x => x.YuklemeFisSatirlari).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<MalKabulFisSatiriSeriLot>().HasOne(x => x.SELNOTIAStokYeri).WithMany(x => x.MalKabulFisSatiriSeriLotlar).HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);

        // Unlike MalCikisFisi, this link to Surucu has no inverse collection, so
        // Surucu.MalCikisFisleri never lists these records.
        modelBuilder.Entity<SevkiyatPlaniFisi>().HasOne(x => x.Surucu).WithMany().OnDelete(DeleteBehavior.NoAction);

        // HasOne without a navigation creates only the constraint on SevkiyatPlaniFisiId;
        // DepoTransferFisi has no property to load the related SevkiyatPlaniFisi, so queries must
        // join on the id.
        modelBuilder.Entity<DepoTransferFisi>().HasOne<SevkiyatPlaniFisi>().WithMany().HasForeignKey(x => x.SevkiyatPlaniFisiId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<SevkiyatPlaniFisi>().HasOne(x => x.RutPlani).WithMany().HasForeignKey(x => x.RutPlaniId).OnDelete(DeleteBehavior.NoAction);

        // IsRequired makes SayimEmriId mandatory, and with NoAction a SayimEmri that still has
        // SayimFisi rows cannot be deleted.
        modelBuilder.Entity<SayimFisi>().HasOne(x => x.SayimEmri).WithMany().HasForeignKey(x => x.SayimEmriId).OnDelete(DeleteBehavior.NoAction).IsRequired();

        modelBuilder.Entity<SayimEmriStokYeri>().HasOne(x => x.SELNOTIAStokYeri).WithMany().HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);
        // Unique on SayimEmriId and SELNOTIAStokYeriId: a location can be added to a given
        // SayimEmri only once.
        modelBuilder.Entity<SayimEmriStokYeri>().HasIndex(x => new { x.SayimEmriId, x.SELNOTIAStokYeriId }).IsUnique();

        modelBuilder.Entity<SayimFisSatiriIzleme>().HasOne(x => x.SELNOTIAStokYeri).WithMany(x => x.SayimFisSatiriIzlemeler).HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<SayimEmriSatiriIzleme>().HasOne(x => x.SELNOTIAStokYeri).WithMany().HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<SevkiyatPlaniFisSatiriBilesen>().HasOne(x => x.MalzemeBilesen).WithMany().HasForeignKey(x => x.MalzemeBilesenId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<SevkiyatPlaniFisSatiriSeriLot>().HasOne(x => x.SELNOTIAStokYeri).WithMany(x => x.SevkiyatPlaniFisSatiriSeriLotlar).HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<SatinAlmaIadeFisi>().HasOne(x => x.Surucu).WithMany().OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<SatinAlmaIadeFisSatiriSeriLot>().HasOne(x => x.SELNOTIAStokYeri).WithMany(x => x.SatinAlmaIadeFisSatiriSeriLotlar).HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<SatisIadeFisi>().HasOne(x => x.Surucu).WithMany().OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<SatisIadeFisSatiriSeriLot>().HasOne(x => x.SELNOTIAStokYeri).WithMany(x => x.SatisIadeFisSatiriSeriLotlar).HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);

        // The form entry points at its field definition without an inverse, and NoAction blocks
        // deleting a field that still has stored values.
        modelBuilder.Entity<KaliteKontrolFormGirisiDeger>().HasOne(x => x.KaliteKontrolFormAlani).WithMany().OnDelete(DeleteBehavior.NoAction);
        // KaliteKontrolFormGirisiBaglanti carries a separate reference for each of seven document
        // or line types, each with its own KaliteKontrolGirisleri collection on that side; all use
        // NoAction, so deleting any of them is refused while a link row still refers to it.
        modelBuilder.Entity<KaliteKontrolFormGirisiBaglanti>().HasOne(x => x.MalKabulFisi).WithMany(x => x.KaliteKontrolGirisleri).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<KaliteKontrolFormGirisiBaglanti>().HasOne(x => x.MalKabulFisSatiri).WithMany(x => x.KaliteKontrolGirisleri).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<KaliteKontrolFormGirisiBaglanti>().HasOne(x => x.MalCikisFisi).WithMany(x => x.KaliteKontrolGirisleri).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<KaliteKontrolFormGirisiBaglanti>().HasOne(x => x.MalCikisFisSatiri).WithMany(x => x.KaliteKontrolGirisleri).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<KaliteKontrolFormGirisiBaglanti>().HasOne(x => x.SevkiyatPlaniFisi).WithMany(x => x.KaliteKontrolGirisleri).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<KaliteKontrolFormGirisiBaglanti>().HasOne(x => x.DepoTransferFisi).WithMany(x => x.KaliteKontrolGirisleri).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<KaliteKontrolFormGirisiBaglanti>().HasOne(x => x.DepoTransferFisSatiri).WithMany(x => x.KaliteKontrolGirisleri).OnDelete(DeleteBehavior.NoAction);

        // The geographic tables are linked without inverse collections and without cascades, so
        // deleting an Il still used by an Ilce, RutPlani or RutPlaniLokasyon is refused.
        modelBuilder.Entity<Ilce>().HasOne(x => x.Il).WithMany().HasForeignKey(x => x.IlId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<RutPlani>().HasOne(x => x.Ulke).WithMany().HasForeignKey(x => x.UlkeId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<RutPlani>().HasOne(x => x.Il).WithMany().HasForeignKey(x => x.IlId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<RutPlani>().HasOne(x => x.Ilce).WithMany().HasForeignKey(x => x.IlceId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<RutPlaniLokasyon>().HasOne(x => x.Ulke).WithMany().HasForeignKey(x => x.UlkeId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<RutPlaniLokasyon>().HasOne(x => x.Il).WithMany().HasForeignKey(x => x.IlId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<RutPlaniLokasyon>().HasOne(x => x.Ilce).WithMany().HasForeignKey(x => x.IlceId).OnDelete(DeleteBehavior.NoAction);

        // Role names are unique, so creating or renaming a Rol to an existing Ad fails on save.
        modelBuilder.Entity<Rol>().HasIndex(x => x.Ad).IsUnique();

        // These indexes on KontrolNo and UretimSarfId are not unique, so duplicates are allowed;
        // they only speed up lookups by that value.
        modelBuilder.Entity<DepoTransferFisSatiriKontrol>().HasIndex(x => x.KontrolNo);
        modelBuilder.Entity<DepoTransferFisSatiriUretimSarf>().HasIndex(x => x.UretimSarfId);
        modelBuilder.Entity<MalKabulFisSatiriKontrol>().HasIndex(x => x.KontrolNo);
        modelBuilder.Entity<MalCikisFisSatiriKontrol>().HasIndex(x => x.KontrolNo);
        modelBuilder.Entity<SevkiyatPlaniFisSatiriKontrol>().HasIndex(x => x.KontrolNo);
        modelBuilder.Entity<MalCikisHazirlikFisSatiriKontrol>().HasIndex(x => x.KontrolNo);
        modelBuilder.Entity<MalCikisYuklemeFisSatiriKontrol>().HasIndex(x => x.KontrolNo);
        modelBuilder.Entity<SatinAlmaIadeFisSatiriKontrol>().HasIndex(x => x.KontrolNo);
        modelBuilder.Entity<SatisIadeFisSatiriKontrol>().HasIndex(x => x.KontrolNo);

        // The column order matters for lookups: an index on SELNOTIAStokYeriId, MalzemeId and
        // CikisIzlemeNumarasi serves a search by location, or by location and material, but not a
        // search by material alone.
        modelBuilder.Entity<DepoTransferiFisSatiriSeriLot>().HasIndex(x => new { x.SELNOTIAGirisStokYeriId, x.SELNOTIACikisStokYeriId, x.MalzemeId, x.GirisCikisIzlemeNumarasi });
        modelBuilder.Entity<MalCikisFisSatiriSeriLot>().HasIndex(x => new { x.SELNOTIAStokYeriId, x.MalzemeId, x.CikisIzlemeNumarasi });
        modelBuilder.Entity<MalKabulFisSatiriSeriLot>().HasIndex(x => new { x.SELNOTIAStokYeriId, x.MalzemeId, x.GirisIzlemeNumarasi });
        // These unique indexes cover ERPVeritabani and FirmaNo but not DonemNo, so for example two
        // AmbarOnceligi rows with the same ERPVeritabani, FirmaNo and AmbarNo are refused whatever
        // DonemNo they carry.
        modelBuilder.Entity<MalzemeBilesen>().HasIndex(x => new { x.ERPVeritabani, x.FirmaNo, x.AnaMalzemeId, x.BilesenMalzemeKodu }).IsUnique();
        modelBuilder.Entity<MalzemeBilesenBarkod>().HasIndex(x => new { x.ERPVeritabani, x.FirmaNo, x.Barkod }).IsUnique();
        modelBuilder.Entity<AmbarOnceligi>().HasIndex(x => new { x.ERPVeritabani, x.FirmaNo, x.AmbarNo }).IsUnique();

        // A non-unique index over the first four key columns of MalzemeParametre, matching the
        // order of the composite key.
        modelBuilder.Entity<MalzemeParametre>().HasIndex(x => new { x.ERPVeritabani, x.FirmaNo, x.DonemNo, x.MalzemeId });
        modelBuilder.Entity<SayimFisSatiriIzleme>().HasIndex(x => new { x.SELNOTIAStokYeriId, x.MalzemeId, x.IzlemeNumarasi});
        modelBuilder.Entity<SevkiyatPlaniFisSatiriSeriLot>().HasIndex(x => new { x.SELNOTIAStokYeriId, x.MalzemeId, x.CikisIzlemeNumarasi });
        modelBuilder.Entity<SatinAlmaIadeFisSatiriSeriLot>().HasIndex(x => new { x.SELNOTIAStokYeriId, x.MalzemeId, x.CikisIzlemeNumarasi });
        modelBuilder.Entity<SatisIadeFisSatiriSeriLot>().HasIndex(x => new { x.SELNOTIAStokYeriId, x.MalzemeId, x.GirisIzlemeNumarasi });

        // SetNull on every box and pallet link: deleting a document clears the matching id on its
        // Koli and Palet rows instead of deleting them, which requires those id columns to accept
        // null.
        modelBuilder.Entity<Koli>().HasOne(x => x.MalCikisHazirlikFisi).WithMany(y => y.Koliler).HasForeignKey(x => x.MalCikisHazirlikFisiId).OnDelete(DeleteBehavior.SetNull);
        modelBuilder.Entity<Koli>().HasOne(x => x.MalCikisYuklemeFisi).WithMany(y => y.Koliler).HasForeignKey(x => x.MalCikisYuklemeFisiId).OnDelete(DeleteBehavior.SetNull);
        modelBuilder.Entity<Koli>().HasOne(x => x.MalCikisFisi).WithMany(y => y.Koliler).HasForeignKey(x => x.MalCikisFisiId).OnDelete(DeleteBehavior.SetNull);

        modelBuilder.Entity<Palet>().HasOne(x => x.MalCikisHazirlikFisi).WithMany(y => y.Paletler).HasForeignKey(x => x.MalCikisHazirlikFisiId).OnDelete(DeleteBehavior.SetNull);
        modelBuilder.Entity<Palet>().HasOne(x => x.MalCikisYuklemeFisi).WithMany(y => y.Paletler).HasForeignKey(x => x.MalCikisYuklemeFisiId).OnDelete(DeleteBehavior.SetNull);
        modelBuilder.Entity<Palet>().HasOne(x => x.MalCikisFisi).WithMany(y => y.Paletler).HasForeignKey(x => x.MalCikisFisiId).OnDelete(DeleteBehavior.SetNull);

        modelBuilder.Entity<Koli>().HasOne(x => x.DepoTransferFisi).WithMany(y => y.Koliler).HasForeignKey(x => x.DepoTransferFisiId).OnDelete(DeleteBehavior.SetNull);
        modelBuilder.Entity<Palet>().HasOne(x => x.DepoTransferFisi).WithMany(y => y.Paletler).HasForeignKey(x => x.DepoTransferFisiId).OnDelete(DeleteBehavior.SetNull);

        // The seri-lot rows keep NoAction to the boxes and pallets they record, so a Koli or Palet
        // still named as CikisKoli, CikisPalet, GirisKoli or GirisPalet cannot be deleted.
        modelBuilder.Entity<DepoTransferiFisSatiriSeriLot>().HasOne(x => x.CikisKoli).WithMany().HasForeignKey(x => x.CikisKoliId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<DepoTransferiFisSatiriSeriLot>().HasOne(x => x.CikisPalet).WithMany().HasForeignKey(x => x.CikisPaletId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<DepoTransferiFisSatiriSeriLot>().HasOne(x => x.GirisKoli).WithMany().HasForeignKey(x => x.GirisKoliId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<DepoTransferiFisSatiriSeriLot>().HasOne(x => x.GirisPalet).WithMany().HasForeignKey(x => x.GirisPaletId).OnDelete(DeleteBehavior.NoAction);

        // The same SetNull rule applies to PaketlemeFisi: deleting it frees its Koli and Palet
        // rows by clearing PaketlemeFisiId.
        modelBuilder.Entity<Koli>().HasOne(x => x.PaketlemeFisi).WithMany(y => y.Koliler).HasForeignKey(x => x.PaketlemeFisiId).OnDelete(DeleteBehavior.SetNull);
        modelBuilder.Entity<Palet>().HasOne(x => x.PaketlemeFisi).WithMany(y => y.Paletler).HasForeignKey(x => x.PaketlemeFisiId).OnDelete(DeleteBehavior.SetNull);

        // Cascades chain here: deleting a PaketlemeFisi deletes its Satirlar, their Izlemeler go
        // with them through the next rule, and each MalzemeIzlemeHareketi tied to one of those
        // Izlemeler goes as well, while its Koli and Palet rows only lose their PaketlemeFisiId.
        modelBuilder.Entity<PaketlemeFisSatiri>().HasOne(x => x.Fis).WithMany(x => x.Satirlar).HasForeignKey(x => x.FisId).OnDelete(DeleteBehavior.Cascade);

        modelBuilder.Entity<PaketlemeFisSatiriIzleme>().HasOne(x => x.PaketlemeFisSatiri).WithMany(x => x.Izlemeler).HasForeignKey(x => x.PaketlemeFisSatiriId).OnDelete(DeleteBehavior.Cascade);
        // The location, box and pallet on a packing tracking row use NoAction, so they cannot be
        // deleted while such a row refers to them.
        modelBuilder.Entity<PaketlemeFisSatiriIzleme>().HasOne(x => x.SELNOTIAStokYeri).WithMany().HasForeignKey(x => x.SELNOTIAStokYeriId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<PaketlemeFisSatiriIzleme>().HasOne(x => x.Koli).WithMany().HasForeignKey(x => x.KoliId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<PaketlemeFisSatiriIzleme>().HasOne(x => x.Palet).WithMany().HasForeignKey(x => x.PaletId).OnDelete(DeleteBehavior.NoAction);

        modelBuilder.Entity<KullaniciLog>().HasIndex(x => new { x.Islem, x.KaynakId });
        // Supports looking up print jobs by YaziciPC together with the Yazdirildi flag.
        modelBuilder.Entity<YazdirmaGorevi>().HasIndex(x => new { x.YaziciPC, x.Yazdirildi });

        // Each source row owns its movement record: one-to-one links put a unique index on the
        // foreign key in MalzemeIzlemeHareketi, and Cascade deletes the movement when the source
        // row is deleted.
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.MalKabulFisSatiriSeriLot).WithOne(x => x.MalzemeIzlemeHareketi).HasForeignKey<MalzemeIzlemeHareketi>(x => x.MalKabulFisSatiriSeriLotId).OnDelete(DeleteBehavior.Cascade);
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.MalCikisFisSatiriSeriLot).WithOne(x => x.MalzemeIzlemeHareketi).HasForeignKey<MalzemeIzlemeHareketi>(x => x.MalCikisFisSatiriSeriLotId).OnDelete(DeleteBehavior.Cascade);
        // This link is one-to-many, so a single DepoTransferiFisSatiriSeriLot may own several
        // movement rows, and all of them are deleted with it.
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.DepoTransferiFisSatiriSeriLot).WithMany(x => x.MalzemeIzlemeHareketleri).HasForeignKey(x => x.DepoTransferiFisSatiriSeriLotId).OnDelete(DeleteBehavior.Cascade);
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.SatisIadeFisSatiriSeriLot).WithOne(x => x.MalzemeIzlemeHareketi).HasForeignKey<MalzemeIzlemeHareketi>(x => x.SatisIadeFisSatiriSeriLotId).OnDelete(DeleteBehavior.Cascade);
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.SatinAlmaIadeFisSatiriSeriLot).WithOne(x => x.MalzemeIzlemeHareketi).HasForeignKey<MalzemeIzlemeHareketi>(x => x.SatinAlmaIadeFisSatiriSeriLotId).OnDelete(DeleteBehavior.Cascade);
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.SayimEmriSatiriIzleme).WithOne(x => x.MalzemeIzlemeHareketi).HasForeignKey<MalzemeIzlemeHareketi>(x => x.SayimEmriSatiriIzlemeId).OnDelete(DeleteBehavior.Cascade);
        // Unlike the neighbouring links, this one uses NoAction, so a SayimEmriSatiriIzlemeKaynak
        // that still has a movement row cannot be deleted, whereas deleting a
        // SayimEmriSatiriIzleme removes its movement.
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.SayimEmriSatiriIzlemeKaynak).WithOne(x => x.MalzemeIzlemeHareketi).HasForeignKey<MalzemeIzlemeHareketi>(x => x.SayimEmriSatiriIzlemeKaynakId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.PaketlemeFisSatiriIzleme).WithOne(x => x.MalzemeIzlemeHareketi).HasForeignKey<MalzemeIzlemeHareketi>(x => x.PaketlemeFisSatiriIzlemeId).OnDelete(DeleteBehavior.Cascade);
        // Boxes and pallets named on a movement row cannot be deleted while that row exists, since
        // these links do not cascade.
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.Koli).WithMany().HasForeignKey(x => x.KoliId).OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<MalzemeIzlemeHareketi>().HasOne(x => x.Palet).WithMany().HasForeignKey(x => x.PaletId).OnDelete(DeleteBehavior.NoAction);
    }
}
