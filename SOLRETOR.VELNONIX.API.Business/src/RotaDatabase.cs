/*
 * Reads routes from the Rota table, either all of them or one by id.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class RotaDatabase : DatabaseBaseUretim
    {
        public RotaDatabase(string database) : base(database) { }


        public List<Rota> Rotalar()
        {
            return Database.GetTable<Rota>().Select().ToList();
        }

        /// <summary>
        /// Returns null when no route has the given id.
        /// </summary>
        public Rota Rota(int rotaId)
        {
            return Database.GetTable<Rota>().Select().Where("ID = @p1", new DbParameter("@p1", rotaId)).ToList().FirstOrDefault();
        }
    }
}
