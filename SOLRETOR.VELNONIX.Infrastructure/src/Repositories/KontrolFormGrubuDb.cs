/*
 * Reads and reconciles KontrolFormGrubu rows through the shared DbContext, and treats only rows
 * with Aktif set to true as present. EkleGuncelleSil compares an incoming list with the active
 * rows that Listele returns. It then stages inserts, updates and deactivations on the context, but
 * nothing here saves them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class KontrolFormGrubuDb : Repository<KontrolFormGrubu>
    {
        public KontrolFormGrubuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<KontrolFormGrubu> Listele()
        {
            // Inactive groups are left out, and the rest are sorted by Ad.
            return DbContext.KontrolFormGruplari.Where(x => x.Aktif).OrderBy(x => x.Ad).ToList();
        }
        public void EkleGuncelleSil(List<KontrolFormGrubu> liste)
        {
            var db = Listele();
            // An Id of 0 marks a new row to insert, and any positive Id is staged as an update of
            // that row. Items with a negative Id are neither added nor updated.
            liste.Where(x => x.Id == 0).ToList().ForEach(x => DbContext.Add(x));
            liste.Where(x => x.Id > 0 ).ToList().ForEach(x => DbContext.Update(x));
            foreach (var mevcut in db)
            {
                // An active row whose Id is not in liste is kept but set to Aktif false, so
                // Listele, IdIleBul and AdiIleBul stop returning it. For example, active Ids 1,2,3
                // with incoming Ids 1,3 deactivates only 2.
                if (!liste.Any(x => x.Id == mevcut.Id))
                {
                    mevcut.Aktif = false;
                    DbContext.Update(mevcut);
                }
            }
        }
        public KontrolFormGrubu IdIleBul(int id)
        {
            return DbContext.KontrolFormGruplari.Where(x => x.Id == id && x.Aktif==true).FirstOrDefault();
        }
        public KontrolFormGrubu AdiIleBul(string adi)
        {
            return DbContext.KontrolFormGruplari.Where(x => x.Ad == adi && x.Aktif == true).FirstOrDefault();
        }

    }
}
