/*
 * Lists the links between machines and machine groups, and brings one machine's links in line with
 * a list given by the caller. The sync reads the stored links, adds the given links whose
 * MakineGrubuId is not stored, and removes the stored links whose MakineGrubuId is not given.
 * Matching uses only MakineGrubuId, so a link present on both sides is left untouched.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    #region adonet

    #endregion

    #region entityframework
    public class MakineMakineGrubuDb : Repository<MakineMakineGrubu>
    {
        public MakineMakineGrubuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MakineMakineGrubu> Listele()
        {
            return DbContext.MakineMakineGruplari.ToList();
        }

        public List<MakineMakineGrubu> MakineIdIleBul(int makineId)
        {
            return DbContext.MakineMakineGruplari.Where(x => x.MakineId == makineId).ToList();
        }

        public void TopluEkleGuncelleSil(Makine makine, List<MakineMakineGrubu> makineMakineGruplari)
        {
            // A machine with an Id of zero or less counts as unsaved. Every given link is then
            // added and nothing is removed.
            var mevcutKayitlar = makine.Id > 0 ? MakineIdIleBul(makine.Id) : new List<MakineMakineGrubu>();

            // Yeni olanlar
            var eklenecekler = makineMakineGruplari
                .Where(m => mevcutKayitlar.All(x => x.MakineGrubuId != m.MakineGrubuId))
                .ToList();

            // Silinecekler
            var silinecekler = mevcutKayitlar
                .Where(m => makineMakineGruplari.All(x => x.MakineGrubuId != m.MakineGrubuId))
                .ToList();

            // Example: the machine is stored with groups {1, 2} and given {2, 3}. Group 3 is
            // added, group 1 is removed and group 2 stays. If a new group id appears twice in the
            // given list, both entries are added.
            eklenecekler.ForEach(x => Ekle(x));
            silinecekler.ForEach(x => Sil(x));
        }
    }
    #endregion
}
