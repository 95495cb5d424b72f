/*
 * Reads Operator rows through the inherited Database accessor, either the whole table or the one
 * row whose NO column equals the given id.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class OperatorDatabase : DatabaseBaseUretim
    {
        public OperatorDatabase(string database) : base(database)
        {
        }

        public List<Operator> Operatorler()
        {
            return Database.GetTable<Operator>().Select().ToList();
        }

        public Operator Operator(int id)
        {
            // The id is matched against the NO column, and FirstOrDefault gives null when no row
            // has that NO.
            return Database.GetTable<Operator>().Select().Where("NO = @id", new DbParameter("@id", id)).ToList().FirstOrDefault();
        }
    }
}
