/*
 * Loads every LOGO company and every period in two whole-table reads, then attaches to each
 * company, in memory, the periods whose company number matches its own.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class LOGODatabase : DatabaseBaseLOGO
    {
        public List<LOGOFirma> Firmalar()
        {
            var donemler = Donemler();

            var firmalar = Database.GetTable<LOGOFirma>().Select().ToList();

            firmalar.ForEach(x => x.Donemler.AddRange(donemler.Where(y => y.FirmaNumarasi == x.FirmaNumarasi)));

            return firmalar;
        }

        public List<LOGODonem> Donemler()
        {
            return Database.GetTable<LOGODonem>().Select().ToList();
        }
    }
}
