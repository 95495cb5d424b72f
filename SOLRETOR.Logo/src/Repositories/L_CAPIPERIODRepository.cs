using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// CAPIPERIOD tablosunda gerçekleştirilebilecek veritabanı işlemleri ile ilgili metotları barındırır.
    /// </summary>
    public class L_CAPIPERIODRepository : LogoRepositoryBase
    {
        public L_CAPIPERIODRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        /// <summary>
        /// Periods come back grouped by firm, then by period number.
        /// </summary>
        public List<L_CAPIPERIOD> Listele()
        {
            return Select().From<L_CAPIPERIOD>().OrderBy("FIRMNR, NR").ToList<L_CAPIPERIOD>();
        }

        /// <summary>
        /// Verilen referansa sahip dönemi veritabanından bulup döndürür.
        /// </summary>
        /// <param name="logicalref">Dönem referansı.</param>
        public L_CAPIPERIOD ReferansIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            return Select().From<L_CAPIPERIOD>().Where($"LOGICALREF = {logicalref}").FirstOrDefault<L_CAPIPERIOD>();
        }

        /// <summary>
        /// Verilen firma numarasına ait dönemleri veritabanından bulup döndürür.
        /// </summary>
        /// <param name="firmaNo">Firma numarası.</param>
        public List<L_CAPIPERIOD> FirmaNoIleBul(short firmaNo)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));
            // Ordered by period number only, since every row shares the same firm.
            return Select().From<L_CAPIPERIOD>().Where($"FIRMNR = {firmaNo}").OrderBy("NR").ToList<L_CAPIPERIOD>();
        }

        /// <summary>
        /// Verilen firma ve dönem numarasına sahip dönemi veritabanından bulup döndürür.
        /// </summary>
        /// <param name="firmaNo">Firma numarası.</param>
        /// <param name="donemNo">Dönem numarası.</param>
        public L_CAPIPERIOD FirmaVeDonemNoIleBul(short firmaNo, short donemNo)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));
            // Both numbers are validated before the combined lookup; the pair identifies at most
            // one period.
            Check.PeriodNo(donemNo, nameof(donemNo));
            return Select().From<L_CAPIPERIOD>().Where($"FIRMNR = {firmaNo} AND NR = {donemNo}").FirstOrDefault<L_CAPIPERIOD>();
        }
    }
}
