/*
 * Returns every webhook row from the table unfiltered, using the shared generic table select.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class WebHookDatabase : DatabaseBaseUretim
    {
        public WebHookDatabase(string database) : base(database) { }

        public List<WebHook> ToList()
        {
            return Database.GetTable<WebHook>().Select().ToList();
        }

    }
}
