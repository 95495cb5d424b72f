namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    /// <summary>
    /// URETIM, TEKLIF ve PL_URETIM tablolarindaki RACK alanlari varchar(200)'e genisletilir.
    /// </summary>
    public class V222 : IDbMigration
    {
        /// <summary>
        /// Same widening as V221 for RACK; existing data is kept as it is.
        /// </summary>
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE URETIM ALTER COLUMN RACK varchar(200) NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIF ALTER COLUMN RACK varchar(200) NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE PL_URETIM ALTER COLUMN RACK varchar(200) NULL");
        }
    }
}
