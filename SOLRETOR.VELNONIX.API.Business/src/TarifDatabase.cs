/*
 * Returns every row of the Tarif table with no filtering.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class TarifDatabase : DatabaseBaseUretim
    {
        public TarifDatabase(string database) : base(database) { }

        public List<Tarif> ToList()
        {
            return Database.GetTable<Tarif>().Select().ToList();
        }
    }
}
