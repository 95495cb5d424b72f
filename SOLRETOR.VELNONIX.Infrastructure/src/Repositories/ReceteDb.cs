/*
 * Queries recipes for a company whose number is stored as text. Each company-scoped method first
 * turns the short firmaNo into its decimal string, so 12 becomes "12", and compares it exactly.
 * Results return as recipe entities or as flat selection rows built by joining recipe products to
 * recipes.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReceteDb : Repository<Recete>
    {
        public ReceteDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }


        public List<Recete> Listele()
        {
            return DbContext.Receteler.ToList();
        }

        public List<Recete> Bul(short firmaNo, ReceteFiltre filtre)
        {
            string firmaNoStr = firmaNo.ToString();
            // The company restriction comes before the filter, so the filter can only narrow rows
            // within that company.
            var result = filtre.Uygula(DbContext.Receteler.Where(x => x.FirmaNo == firmaNoStr));

            return result.ToList();
        }

        public Recete IdIleBul(int id)
        {
            // Mamuller, Sarflar and RotaPlanlari are loaded along with the recipe; an id that
            // matches no recipe returns null.
            return DbContext.Receteler.Include(x => x.Mamuller).Include(x => x.Sarflar).Include(x => x.RotaPlanlari).Where(x => x.Id == id).FirstOrDefault();
        }

        public Recete ReceteKoduIleBul(short firmaNo, string receteKodu)
        {
            string firmaNoStr = firmaNo.ToString();
            return DbContext.Receteler.Where(x => x.FirmaNo == firmaNoStr && x.ReceteKodu == receteKodu).FirstOrDefault();
        }

        public List<TartiTanimReceteSecimView> TartiReceteSecimler(short firmaNo)
        {
            string firmaNoStr = firmaNo.ToString();
            // Inner join, so recipes without products drop out and a recipe with two products
            // yields two rows; only the company's recipes with Aktif equal to 0 are kept.
            var result = DbContext.ReceteMamuller
                .Join(DbContext.Receteler, recetemamuller => recetemamuller.ReceteId, recete => recete.Id, (recetemamuller, recete) => new { recetemamuller, recete })
                .Where(x => x.recete.FirmaNo == firmaNoStr && x.recete.Aktif == 0).Select(x => new TartiTanimReceteSecimView
                {
                    ReceteId = x.recetemamuller.ReceteId,
                    MamulId = x.recetemamuller.MamulERPId,
                    MamulKod = x.recetemamuller.MamulKodu,
                    MamulAciklama = x.recetemamuller.MamulAciklamasi,
                    MamulBirim = x.recetemamuller.Birim,
                    ReceteKod = x.recete.ReceteKodu,
                    ReceteAciklama = x.recete.ReceteAciklamasi
                });
            return result.ToList();
        }
    }
}
