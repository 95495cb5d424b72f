/*
 * Reads and writes SistemParametre rows for one ERP database, firm number and period number. Bul
 * fetches a scope's rows, ModelOlarakAl turns them into a SistemParametreleri object through
 * ParameterHelper, and Guncelle uses them to choose how each incoming parameter is tracked.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class SistemParametreDb : Repository<SistemParametre>
{
    public SistemParametreDb(SELNOTIADbContext dbContext) : base(dbContext) {}

    public List<SistemParametre> Bul(string erpVeritabani, short firmaNo, short donemNo)
    {
        return DbContext.SistemParametre
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo)
            .ToList();
    }

    public SistemParametreleri ModelOlarakAl(string erpVeritabani, short firmaNo, short donemNo)
    {
        return ParameterHelper.ListToObjectSistem(Bul(erpVeritabani, firmaNo, donemNo));
    }

    public void Guncelle(string erpVeritabani, short firmaNo, short donemNo, List<SistemParametre> parametreler)
    {
        // The scope's existing rows are loaded once and then searched in memory for each incoming
        // parameter.
        var parametrelerBul = Bul(erpVeritabani, firmaNo, donemNo);
        foreach (var parametre in parametreler)
        {
            // Matching is by Parametre name only: no match marks the entity for insert and a match
            // marks it for update, and nothing is written until the context saves.
            if (parametrelerBul.FirstOrDefault(x => x.Parametre == parametre.Parametre) == null)
            {
                DbContext.Entry(parametre).State = Microsoft.EntityFrameworkCore.EntityState.Added;
            }
            else
            {
                DbContext.Entry(parametre).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
            }
        }
    }
}
