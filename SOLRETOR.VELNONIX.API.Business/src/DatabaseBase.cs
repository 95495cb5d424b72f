using Microsoft.Data.SqlClient;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business;

/// <summary>
/// Tüm veritabanı nesnelerinin miras aldığı temel sınıftır.
/// Veritabanı işlemlerinde kullanılacak <see cref="DataAccess.Database"/> referansı içerir.
/// </summary>
public abstract class DatabaseBase
{
    public const string SOLRETORUretim3_CS_TEST = "Server=.; Initial Catalog=VELNONIX; User Id=sa; Password=<password>;";

    public const string LOGO_CS_TEST = "Server=.; Initial Catalog=LOGOGO3; User Id=sa; Password=<password>;";

    /// <summary>
    /// Read by every DatabaseBaseUretim constructor, so it must hold a value before any
    /// production-database object is built.
    /// </summary>
    public static string SOLRETORUretim3_CS { get; set; }

    /// <summary>
    /// Read by the DatabaseBaseLOGO constructor, so it must be assigned before such an object is
    /// created.
    /// </summary>
    public static string LOGO_CS { get; set; }

    /// <summary>
    /// Never changed after construction, so GetNewDatabase always starts from this string.
    /// </summary>
    protected string ConnectionString;

    /// <summary>
    /// Bir sonraki database'e geçerken kullanacağız
    /// </summary>
    protected Database Database { get; private set; }

    /// <summary>
    /// Concrete sınıflar için bu constructor kullanılacak
    /// </summary>
    /// <param name="connectionString">Database'in bağlantı cümlesidir</param>
    public DatabaseBase(string connectionString)
    {
        ConnectionString = connectionString;
        Database = new Database(connectionString);
    }

    /// <summary>
    /// Database'i database'ine geçmek için kullanılır. <see cref="GetNewDatabase(string)"/> metodu oluşturma olarak çalışır.
    /// </summary>
    /// <param name="databaseName">Database adı</param>
    public void ChangeDatabase(string databaseName)
    {
        Database = GetNewDatabase(databaseName);
    }

    /// <summary>
    /// Hesaplanan yeni connection string'e göre geçilmek istenilen firmanın geçilmek istenilen dönemine göre database nesnesi oluşturur
    /// </summary>
    /// <param name="databaseName">Geçilmek istenilen database'in adı</param>
    /// <returns>Yeni database</returns>
    public Database GetNewDatabase(string databaseName)
    {
        // Only the catalog is swapped. Server and credentials come from ConnectionString, so the
        // target database must be on the same server.
        SqlConnectionStringBuilder builder = new(ConnectionString) { InitialCatalog = databaseName };
        return new(builder.ToString());
    }
}
