namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// Server, credentials, catalog names and timeouts of the VELNONIX and Logo databases, as read
    /// from the connection strings at start-up. VELNONIXUnitOfWork builds the file-database contexts
    /// from the server part; the catalogs come from the caller.
    /// </summary>
    public class DatabaseOptions
    {
        public string DataSource { get; set; }

        public string UserId { get; set; }

        public string Password { get; set; }

        public string VELNONIXAnaVeritabaniAdi { get; set; }

        public string VELNONIXVeritabaniAdi { get; set; }

        public string LogoAnaVeritabaniAdi { get; set; }

        public string LogoVeritabaniAdi { get; set; }

        /// <summary>
        /// Seconds to wait for a connection to open.
        /// </summary>
        public int ConnectionTimeout { get; set; }

        /// <summary>
        /// Seconds to wait for a command to finish.
        /// </summary>
        public int CommandTimeout { get; set; }
    }
}
