/*
 * Query methods over Bolum rows: lookups by id, by KartKodu, by a filter object, or by operator
 * number. The operator lookup goes through the BolumOperatorler link rows to reach the Bolum rows.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class BolumDb : Repository<Bolum>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public BolumDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<Bolum> Bul(BolumFiltre filtre)
        {
            return filtre.Uygula(DbContext.Bolumler).ToList();
        }

        public List<Bolum> Listele()
        {
            return DbContext.Bolumler.ToList();
        }

        public Bolum IdIleBul(int id)
        {
            // Null when no row has this id.
            return DbContext.Bolumler.FirstOrDefault(x => x.Id == id);
        }

        public Bolum KartKoduIleBul(string kartKodu)
        {
            // Null when no row matches; if several rows share a KartKodu, the first one the query
            // yields is returned.
            return DbContext.Bolumler.FirstOrDefault(x => x.KartKodu == kartKodu);
        }

        public bool BolumKartKoduVarMi(string kartKodu)
        {
            // Any only checks existence, so no Bolum row is loaded.
            return DbContext.Bolumler.Any(x => x.KartKodu == kartKodu);
        }

        public List<Bolum> OperatorNoIleBul(int operatorNo)
        {
            // Each matching link row contributes its Bolum, so a Bolum linked twice to the same
            // operator appears twice; no links gives an empty list.
            return DbContext.BolumOperatorler
                           .Include(x => x.Bolum)
                           .Where(x => x.OperatorNo == operatorNo)
                           .Select(x => x.Bolum)
                           .ToList();
        }
    }
}
