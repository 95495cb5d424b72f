/*
 * Repository for printer terminals, listed by name, looked up by id, and added, updated or deleted
 * through tracked state applied on the next save. TerminalEklenebilirMi enforces unique terminal
 * names before a save, leaving out the terminal being edited so renaming it to its current name is
 * allowed.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class YaziciTerminalDb : Repository<YaziciTerminal>
{
    public YaziciTerminalDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Ordered by name so lists of terminals appear alphabetically.
    /// </summary>
    public List<YaziciTerminal> Listele()
    {
        return DbContext.YaziciTerminal
            .OrderBy(x => x.Ad)
            .ToList();
    }

    public YaziciTerminal? IdIleBul(int id)
    {
        return DbContext.YaziciTerminal
            .FirstOrDefault(x => x.Id == id);
    }

    public void Ekle(YaziciTerminal yaziciTerminal)
    {
        DbContext.Entry(yaziciTerminal).State = EntityState.Added;
    }

    public void Guncelle(YaziciTerminal yaziciTerminal)
    {
        DbContext.Entry(yaziciTerminal).State = EntityState.Modified;
    }

    public void Sil(YaziciTerminal yaziciTerminal)
    {
        DbContext.Entry(yaziciTerminal).State = EntityState.Deleted;
    }

    /// <summary>
    /// True when no other terminal has this name. Pass the edited terminal's id, or an id matching
    /// no row when adding. Example: renaming terminal 3 to a name held by terminal 5 returns false.
    /// </summary>
    public bool TerminalEklenebilirMi(int id, string ad)
    {
        return !DbContext.YaziciTerminal.Any(x => x.Id != id && x.Ad == ad);
    }
}
