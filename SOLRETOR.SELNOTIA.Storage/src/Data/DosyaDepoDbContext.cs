using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using SOLRETOR.SELNOTIA.Storage.Models;

namespace SOLRETOR.SELNOTIA.Storage.Data
{
    /// <summary>
    /// Context of the SELNOTIA file database (Configs.SELNOTIADosyaVeritabaniAdi), kept apart from
    /// the SELNOTIA database; the API migrates it at startup.
    /// </summary>
    public class DosyaDepoDbContext : DbContext
    {
        public DbSet<Dosya> Dosya => Set<Dosya>();

        public DosyaDepoDbContext(DbContextOptions<DosyaDepoDbContext> options) : base(options)
        {
        }
    }

    /// <summary>
    /// EF Core design-time tools use this factory to build the context without the API's startup.
    /// </summary>
    public class DosyaDepoDbContextFactory : IDesignTimeDbContextFactory<DosyaDepoDbContext>
    {
        public DosyaDepoDbContext CreateDbContext(string[] args)
        {
            // If CONNECTION_STRING is unset, this is null and the tools fail on connecting.
            var connectionString = Environment.GetEnvironmentVariable("CONNECTION_STRING");

            var optionsBuilder = new DbContextOptionsBuilder<DosyaDepoDbContext>();
            optionsBuilder.UseSqlServer(connectionString);

            return new DosyaDepoDbContext(optionsBuilder.Options);
        }
    }
}
