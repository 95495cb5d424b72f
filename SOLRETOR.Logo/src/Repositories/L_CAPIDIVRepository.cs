using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{   
    /// <summary>
    /// CAPIDIV tablosunda gerçekleştirilebilecek veritabanı işlemleri ile ilgili metotları barındırır.
    /// </summary>
    public class L_CAPIDIVRepository : LogoRepositoryBase
    {
        public L_CAPIDIVRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        /// <summary>
        /// Ordering by firm then number groups each firm's divisions together.
        /// </summary>
        public List<L_CAPIDIV> Listele()
        {
            return Select().From<L_CAPIDIV>().OrderBy("FIRMNR, NR").ToList<L_CAPIDIV>();
        }

        /// <summary>
        /// Verilen firma numarasına ait şubeleri veritabanından bulup döndürür.
        /// </summary>
        /// <param name="firmaNo">Firma numarası.</param>
        public List<L_CAPIDIV> FirmaNoIleBul(short firmaNo)
        {
            // The firm number is validated before it is placed in the query text.
            Check.FirmNo(firmaNo, nameof(firmaNo));
            return Select().From<L_CAPIDIV>().Where($"FIRMNR = {firmaNo}").OrderBy("FIRMNR, NR").ToList<L_CAPIDIV>();
        }

        /// <summary>
        /// Verilen referansa sahip şubeyi veritabanından bulup döndürür.
        /// </summary>
        /// <param name="logicalref">Şube referansı.</param>
        public L_CAPIDIV ReferansIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            return Select().From<L_CAPIDIV>().Where($"LOGICALREF = {logicalref}").FirstOrDefault<L_CAPIDIV>();
        }
    }
}
