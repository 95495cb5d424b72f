/*
 * Creates a SQL Server-backed SELNOTIADbContext for Entity Framework Core design-time tools such
 * as migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data;

public class SELNOTIADbContextFactory : IDesignTimeDbContextFactory<SELNOTIADbContext>{
    public SELNOTIADbContext CreateDbContext(string[] args) {
        // The variable must be set where the tools run, because the command-line args are ignored.
        var connectionString = Environment.GetEnvironmentVariable("CONNECTION_STRING");

        var optionsBuilder = new DbContextOptionsBuilder<SELNOTIADbContext>();
        optionsBuilder.UseSqlServer(connectionString);

        return new SELNOTIADbContext(optionsBuilder.Options);
    }
}
