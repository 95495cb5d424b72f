/*
 * Reads OzelKod rows through the inherited Database accessor, either the whole table or only the
 * rows whose TIP column matches a given OzelKodTip.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class OzelKodDatabase : DatabaseBaseUretim
    {
        public OzelKodDatabase(string database) : base(database)
        {
        }

        public List<OzelKod> ToList()
        {
            return Database.GetTable<OzelKod>().Select().ToList();
        }

        public List<OzelKod> ToList(OzelKodTip tip)
        {
            // The enum is cast to short, so TIP is compared with the enum's numeric value, not its
            // name.
            return Database.GetTable<OzelKod>().Select().Where("TIP = @tip", new DbParameter("@tip", (short)tip)).ToList();
        }
    }
}
