/*
 * Builds the shared part of the Entity Framework Core model. It maps LogoLog to its own table,
 * with length limits on its text columns and a server-side default for its timestamp, and it has
 * the database generate the Id keys of MalzemeGiris and MalzemeCikis. The context calls it before
 * adding its own mappings for those two entities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.VisualBasic;
using SOLRETOR.Logo.ApplicationCore.Entities;
using SOLRETOR.Logo.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Entities;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Extensions
{
    public static class OnModelCreatingExtension
    {
        public static void OnModelCreatingData(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<LogoLog>(entity =>
            {
                entity.ToTable("LogoLog");
                // A keyless entity is never tracked by EF Core, so LogoLog rows can be queried but
                // not inserted or updated through SaveChanges.
                entity.HasNoKey();
                entity.Property(e => e.Message).HasMaxLength(500);
                entity.Property(e => e.Method).HasMaxLength(500);
                entity.Property(e => e.OId).HasMaxLength(1000);
                entity.Property(e => e.ProcedureName).HasMaxLength(1000);
                entity.Property(e => e.ProcessCode).HasMaxLength(200);
                entity.Property(e => e.StackTrace).HasMaxLength(1000);
                // When an insert leaves Tarih out, SQL Server fills it with the current server
                // time.
                entity.Property(e => e.Tarih).HasColumnType("datetime").HasDefaultValueSql("(getdate())");
                entity.Property(e => e.UserName).HasMaxLength(1000);
            });

            modelBuilder.Entity<MalzemeGiris>(entity =>
            {                
                entity.Property(e => e.Id)
                    .ValueGeneratedOnAdd();
            });
            modelBuilder.Entity<MalzemeCikis>(entity =>
            {
                entity.Property(e => e.Id)
                    .ValueGeneratedOnAdd();
            });

        }
    }
}
