/*
 * Defines the EF Core context that exposes the LogoLog, MalzemeGiris, MalzemeCikis and
 * MalzemeIzlemeHareket sets. OnModelCreating first applies the shared configuration, then sets the
 * table, schema, key and column names for MalzemeGiris and MalzemeCikis on the same entity types.
 * Each of those entities therefore carries both sets of settings. EntityMixin is registered last
 * with table-per-hierarchy mapping.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.Logo.ApplicationCore;
using SOLRETOR.Logo.ApplicationCore.Entities;
using SOLRETOR.Logo.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Entities;
using SOLRETOR.SELNOTIA.Infrastructure.Data.Extensions;


namespace SOLRETOR.SELNOTIA.Infrastructure.Data
{
    public class SELNOTIADbContext : DbContext
    {
        /// <summary>
        /// Provider and connection settings come from whoever builds the options and are passed
        /// unchanged to DbContext.
        /// </summary>
        public SELNOTIADbContext(DbContextOptions<SELNOTIADbContext> options)
            : base(options)
        {
        }
        public DbSet<LogoLog> LogoLog { get; set; }
        
        public DbSet<MalzemeGiris> MalzemeGirisleri { get; set; }
        public DbSet<MalzemeCikis> MalzemeCikislari { get; set; }
        public DbSet<MalzemeIzlemeHareket> MalzemeIzlemeHareketleri { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // This call must come first. A later builder call on the same entity overrides any
            // setting it repeats, so the mappings below win over the shared ones.
            OnModelCreatingExtension.OnModelCreatingData(modelBuilder);

            // Both entities map to dbo tables with upper-case column names, so each property name
            // differs from its database column name.
            modelBuilder.Entity<MalzemeGiris>(entity =>
            {
                entity.ToTable("MALZEME_GIRISI", schema: "dbo");

                entity.HasKey(e => e.Id);

                entity.Property(e => e.Id)
                    .HasColumnName("ID");

                entity.Property(e => e.CreatedDateUtc)
                    .HasColumnName("CREATEDDATEUTC");

                entity.Property(e => e.CreatedUserId)
                    .HasColumnName("CREATEDUSERID");

                entity.Property(e => e.ModifiedDateUtc)
                    .HasColumnName("MODIFIEDDATEUTC");

                entity.Property(e => e.ModifiedUserId)
                    .HasColumnName("MODIFIEDUSERID");
            });

            modelBuilder.Entity<MalzemeCikis>(entity =>
            {
                entity.ToTable("MALZEME_CIKISI", schema: "dbo");

                entity.HasKey(e => e.Id);

                entity.Property(e => e.Id)
                    .HasColumnName("ID");

                entity.Property(e => e.CreatedDateUtc)
                    .HasColumnName("CREATEDDATEUTC");

                entity.Property(e => e.CreatedUserId)
                    .HasColumnName("CREATEDUSERID");

                entity.Property(e => e.ModifiedDateUtc)
                    .HasColumnName("MODIFIEDDATEUTC");

                entity.Property(e => e.ModifiedUserId)
                    .HasColumnName("MODIFIEDUSERID");
            });


            // Table-per-hierarchy stores EntityMixin and every mapped type derived from it in one
            // table, which EF Core tells apart with a discriminator column.
            modelBuilder.Entity<EntityMixin>(x => { x.UseTphMappingStrategy(); });
        }
    }
}
