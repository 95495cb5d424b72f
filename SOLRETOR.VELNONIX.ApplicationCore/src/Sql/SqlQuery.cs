/*
 * Prepares text for SQL string literals by doubling single quotes; the LIKE variant also turns *
 * into %, e.g. O'K* becomes O''K%.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Sql
{
    public static class SqlQuery
    {
        public static string Escape(string text)
        {
            return text.Replace("'", "''");
        }
        
        /// <summary>
        /// `*` yerine `%`
        /// </summary>
        public static string EscapeLike(string text)
        {
            return Escape(text).Replace("*","%");
        }
    }
}
