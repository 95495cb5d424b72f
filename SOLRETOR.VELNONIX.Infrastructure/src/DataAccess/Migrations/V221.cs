namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    /// <summary>
    /// Mamul Bileşeni Tür bazlı barkod üretimi icin:
    ///  - MamulBilesen.BarkodSablonuId: her bileşen tür kaydi kendi barkod şablonunu secebilir.
    ///  - URETIM.UACK / TEKLIF.UACK / RECETE.RACK alanlari varchar(200)'e genisletilir.
    /// </summary>
    public class V221 : IDbMigration
    {
        /// <summary>
        /// Widening keeps existing values and nullability; shrinking these columns later could
        /// truncate or reject longer notes.
        /// </summary>
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE MamulBilesen ADD BarkodSablonuId int NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE URETIM ALTER COLUMN UACK varchar(200) NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIF ALTER COLUMN UACK varchar(200) NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE RECETE ALTER COLUMN RACK varchar(200) NULL");
        }
    }
}
