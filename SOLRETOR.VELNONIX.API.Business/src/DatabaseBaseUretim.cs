using Microsoft.Data.SqlClient;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class DatabaseBaseUretim : DatabaseBase
    {
        public readonly string UretimCalismaVeritabani;

        /// <summary>
        /// Catalog named in SOLRETORUretim3_CS. It is recomputed on each read, so it follows later
        /// changes to that string.
        /// </summary>
        public static string MasterUretimVeritabani => new SqlConnectionStringBuilder(SOLRETORUretim3_CS).InitialCatalog;

        /// <summary>
        /// Tenant oluştururken database ismi seçmek zorunda kalacağız
        /// </summary>
        /// <param name="database"></param>
        public DatabaseBaseUretim(string database) : base(SOLRETORUretim3_CS)
        {
            // Kept so that readers created inside subclasses open the same working database.
            UretimCalismaVeritabani = database;
            ChangeDatabase(database);
        }
    }
}
