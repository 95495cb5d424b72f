/*
 * Maps Dosya entities onto SQL Server through EF Core and exposes them as Dosyalar.
 * VeritabaniniOlusturGuncelle brings the schema up to date. The factory lets the EF design-time
 * tools build the context from the CONNECTION_STRING environment variable.
 */
using System;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.IO.Models;
using Microsoft.EntityFrameworkCore.Design;

namespace SOLRETOR.VELNONIX.IO
{
    public class DosyaDbContext : DbContext
    {
        public DosyaDbContext(DbContextOptions<DosyaDbContext> options) : base(options)
        {
        }

        public DbSet<Dosya> Dosyalar => Set<Dosya>();

        public void VeritabaniniOlusturGuncelle()
        {
            // Migrate creates the database if it is absent, then applies in id order each
            // migration not yet recorded in its migrations history table.
            Database.Migrate();
        }
    }

    public class DosyaDbContextFactory : IDesignTimeDbContextFactory<DosyaDbContext>
    {
        public DosyaDbContext CreateDbContext(string[] args)
        {
            var connectionString = Environment.GetEnvironmentVariable("CONNECTION_STRING");
            var optionsBuilder = new DbContextOptionsBuilder<DosyaDbContext>();
            optionsBuilder.UseSqlServer(connectionString);
            return new DosyaDbContext(optionsBuilder.Options);
        }
    }
}
