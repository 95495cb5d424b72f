using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// CAPIFIRM tablosunda gerçekleştirilebilecek veritabanı işlemleri ile ilgili metotları barındırır.
    /// </summary>
    public class L_CAPIFIRMRepository : LogoRepositoryBase
    {
        public L_CAPIFIRMRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        /// <summary>
        /// Fills each firm's periods as well; periods are read once and matched in memory rather
        /// than queried per firm.
        /// </summary>
        public List<L_CAPIFIRM> Listele()
        {
            var firmalar = Select()
                .From<L_CAPIFIRM>()
                .OrderBy("NR")
                .ToList<L_CAPIFIRM>();
            var donemler = LogoContext.CAPIPERIOD.Listele();
            // A firm with no periods gets an empty list, never null.
            firmalar.ForEach(firma => firma.Donemler = donemler.Where(donem => donem.FIRMNR == firma.NR).ToList());
            return firmalar;
        }

        /// <summary>
        /// Verilen referansa sahip firmayı veritabanından bulup döndürür.
        /// </summary>
        /// <param name="logicalref">Firma referansı.</param>
        public L_CAPIFIRM ReferansIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            return Select().From<L_CAPIFIRM>().Where($"LOGICALREF = {logicalref}").FirstOrDefault<L_CAPIFIRM>();
        }

        /// <summary>
        /// Verilen firma numarasına sahip firmayı veritabanından bulup döndürür.
        /// </summary>
        /// <param name="firmaNo">Firma numarası.</param>
        public L_CAPIFIRM FirmaNoIleBul(short firmaNo)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));
            // Returns null if no firm has this number.
            return Select().From<L_CAPIFIRM>().Where($"NR = {firmaNo}").FirstOrDefault<L_CAPIFIRM>();
        }
    }
}
