namespace SOLRETOR.Logo.Core.Sql
{
    /// <summary>
    /// Hesap yarlarında kullanılacak veri tabanı motorlarını belirler.
    /// SQL Server, SQLite gibi.
    /// </summary>
    public enum DatabaseEngine
    {
        /// <summary>
        /// DbHelper always reports SqlServer.
        /// </summary>
        SqlServer,
        SQLite
    }
}
