using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// CAPIFACTORY tablosunda gerçekleştirilebilecek veritabanı işlemleri ile ilgili metotları barındırır.
    /// </summary>
    public class L_CAPIFACTORYRepository : LogoRepositoryBase
    {
        public L_CAPIFACTORYRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        /// <summary>
        /// Factories come back grouped by firm, then by number.
        /// </summary>
        public List<L_CAPIFACTORY> Listele()
        {
            return Select().From<L_CAPIFACTORY>().OrderBy("FIRMNR, NR").ToList<L_CAPIFACTORY>();
        }

        /// <summary>
        /// Verilen firma numarasına ait fabrikaları veritabanından bulup döndürür.
        /// </summary>
        /// <param name="firmaNo">Firma numarası.</param>
        public List<L_CAPIFACTORY> FirmaNoIleBul(short firmaNo)
        {
            // An invalid firm number is rejected before any query is run.
            Check.FirmNo(firmaNo, nameof(firmaNo));
            return Select().From<L_CAPIFACTORY>().Where($"FIRMNR = {firmaNo}").OrderBy("FIRMNR, NR").ToList<L_CAPIFACTORY>();
        }
    }
}
