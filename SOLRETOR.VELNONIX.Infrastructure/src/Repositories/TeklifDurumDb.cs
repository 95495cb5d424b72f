/*
 * Reads TeklifDurum rows by Id or No and answers the checks made around saving or deleting one.
 * These are whether a No exists, whether another status already uses a description, and whether
 * any quote still refers to a given text.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TeklifDurumDb : Repository<TeklifDurum>
    {
        public TeklifDurumDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
        public List<TeklifDurum> Listele()
        {
            return DbContext.TeklifDurumleri.ToList();
        }

        public TeklifDurum IdIleBul(int id) 
        {
            return DbContext.TeklifDurumleri.Where(x => x.Id == id).FirstOrDefault(); 
        }
        public TeklifDurum NoIleBul(int no)
        {
            return DbContext.TeklifDurumleri.Where(x => x.No == no).FirstOrDefault();
        }

        /// <summary>
        /// Returns true when some status with a different No already has this Aciklama. Passing the
        /// edited status's own No lets it keep its current description.
        /// </summary>
        public bool TeklifDurumuKullanimdaMi(int no, string aciklama) 
        {
            return DbContext.TeklifDurumleri.Any(x=> x.No!=no && x.Aciklama == aciklama);    
        }

        public bool TeklifDurumuNoVarMi(int no) 
        {
            return DbContext.TeklifDurumleri.Any(x => x.No== no);    
        }

        /// <summary>
        /// Returns false when any Teklif has Yetki equal to the given text, otherwise true.
        /// </summary>
        public bool TeklidDurumuSilinebilirMi(string teklidDurumAciklama) 
        {
            if (DbContext.Teklif.Any(x => x.Yetki == teklidDurumAciklama)) 
                return false;

            return true;
        }
    }
}
