/*
 * Checks that the coordinate columns of Bolum and StokYeri are decimal(18,8) both in the EF model
 * and in the generated migration script. The script is generated from the migrations alone, so no
 * database is reached.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Migrations.Tests;

public class BolumKoordinatTests
{
    [Fact]
    public void Bolum_and_StokYeri_coordinates_keep_eight_decimals_in_the_model_and_the_migrated_columns()
    {
        using var context = new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA").Options);

        // With no arguments GenerateScript covers every migration from an empty database.
        var script = context.GetService<IMigrator>().GenerateScript();
        // Two types and two columns give four checks of each kind.
        foreach (var tablo in new[] { typeof(Bolum), typeof(StokYeri) })
            foreach (var kolon in new[] { "Enlem", "Boylam" })
            {
                Assert.Equal("decimal(18,8)", context.Model.FindEntityType(tablo)!.FindProperty(kolon)!.GetColumnType());
                // The expected table name is the CLR type name, so the test holds only while each
                // table is named after its type.
                Assert.Contains($"ALTER TABLE [{tablo.Name}] ALTER COLUMN [{kolon}] decimal(18,8) NOT NULL;", script);
            }
    }
}
