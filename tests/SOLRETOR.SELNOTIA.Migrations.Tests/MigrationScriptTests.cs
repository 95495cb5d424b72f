/*
 * Verifies for both databases that the migration script creates every table and column the current
 * EF Core model maps. BetiktenSema parses the script from IMigrator.GenerateScript line by line
 * into a set of columns per table. Each table and column of the relational model is then looked up
 * there, and everything not found is collected so that a single failure names all of it.
 */
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Storage.Data;

namespace SOLRETOR.SELNOTIA.Migrations.Tests;

public class MigrationScriptTests
{
    /// <summary>
    /// Any name other than "SELNOTIA" gives the file-store context, so the "Dosya" case takes the
    /// second branch.
    /// </summary>
    private static DbContext Context(string ad) => ad switch
    {
        "SELNOTIA" => new SELNOTIADbContext(new DbContextOptionsBuilder<SELNOTIADbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA").Options),
        _ => new DosyaDepoDbContext(new DbContextOptionsBuilder<DosyaDepoDbContext>()
            .UseSqlServer("Server=127.0.0.1;Database=SELNOTIA_DOSYA").Options),
    };

    [Theory]
    [InlineData("SELNOTIA")]
    [InlineData("Dosya")]
    public void Migration_script_creates_every_table_and_column_the_model_maps(string ad)
    {
        using var context = Context(ad);
        // Migrate() refuses to run while the model snapshot and the model differ.
        Assert.False(context.Database.HasPendingModelChanges());

        var sema = BetiktenSema(context.GetService<IMigrator>().GenerateScript());

        var eksik = new List<string>();
        foreach (var tablo in context.Model.GetRelationalModel().Tables)
        {
            if (!sema.TryGetValue(tablo.Name, out var kolonlar))
                eksik.Add(tablo.Name);
            else
                eksik.AddRange(tablo.Columns.Where(k => !kolonlar.Contains(k.Name)).Select(k => tablo.Name + "." + k.Name));
        }
        Assert.True(eksik.Count == 0, "Not created by the script: " + string.Join(", ", eksik));
    }

    /// <summary>
    /// Replays the tables and columns the script leaves behind: CREATE/DROP TABLE, ALTER TABLE
    /// ADD/DROP COLUMN and sp_rename of tables and columns, in script order.
    /// </summary>
    private static Dictionary<string, HashSet<string>> BetiktenSema(string betik)
    {
        var sema = new Dictionary<string, HashSet<string>>();
        // This is set while a CREATE TABLE body is open, so column lines go to that table until a
        // line starting with ");" closes it.
        HashSet<string> acikTablo = null;
        // Splitting on \n and trimming a trailing \r makes both line endings parse the same way.
        // At most one pattern applies to each line.
        foreach (var satir in betik.Split('\n').Select(s => s.TrimEnd('\r')))
        {
            Match m;
            if (acikTablo != null)
            {
                // Column lines in a CREATE TABLE body start with four spaces and a bracketed name,
                // so constraint lines there do not match.
                if (satir.StartsWith(");")) acikTablo = null;
                else if ((m = Regex.Match(satir, @"^    \[(\w+)\] ")).Success) acikTablo.Add(m.Groups[1].Value);
            }
            else if ((m = Regex.Match(satir, @"^CREATE TABLE \[(\w+)\] \(")).Success)
                sema[m.Groups[1].Value] = acikTablo = new HashSet<string>();
            else if ((m = Regex.Match(satir, @"^DROP TABLE \[(\w+)\];")).Success)
                sema.Remove(m.Groups[1].Value);
            else if ((m = Regex.Match(satir, @"^ALTER TABLE \[(\w+)\] ADD \[(\w+)\] ")).Success)
                sema[m.Groups[1].Value].Add(m.Groups[2].Value);
            else if ((m = Regex.Match(satir, @"^ALTER TABLE \[(\w+)\] DROP COLUMN \[(\w+)\];")).Success)
                sema[m.Groups[1].Value].Remove(m.Groups[2].Value);
            else if ((m = Regex.Match(satir, @"^EXEC sp_rename N'\[(\w+)\]\.\[(\w+)\]', N'(\w+)', 'COLUMN';")).Success)
            {
                // A column rename is replayed as removing the old name and adding the new one. A
                // table rename below moves the whole column set to the new name, and the line is
                // skipped when the old table is not known.
                sema[m.Groups[1].Value].Remove(m.Groups[2].Value);
                sema[m.Groups[1].Value].Add(m.Groups[3].Value);
            }
            else if ((m = Regex.Match(satir, @"^EXEC sp_rename N'\[(\w+)\]', N'(\w+)', 'OBJECT';")).Success
                && sema.Remove(m.Groups[1].Value, out var kolonlar))
                sema[m.Groups[2].Value] = kolonlar;
        }
        return sema;
    }
}
