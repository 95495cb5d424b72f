using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class DosyaVtDb : Repository<DOSYAVT>
    {
        public DosyaVtDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<DOSYAVT> Listele()
        {
            return DbContext.DOSYAVT.ToList();
        }

        /// <summary>
        /// Uses the first active database marked in use; with none, or an empty name, the main VELNONIX
        /// database is used.
        /// </summary>
        public string AktifDosyaVeritabaniBul()
        {
            var aktifDosyaVeritabani = DbContext.DOSYAVT.FirstOrDefault(x => x.Aktif && x.Kullanimda);
            if (!string.IsNullOrEmpty(aktifDosyaVeritabani?.VeritabaniAdi))
            {
                return aktifDosyaVeritabani.VeritabaniAdi;
            }

            return Constants.VERITABANI_VELNONIX;
        }
    }
}
