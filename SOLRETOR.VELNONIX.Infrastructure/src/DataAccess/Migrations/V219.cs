namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    /// <summary>
    /// Mamul/Kodlu Bileşen etiket tasarimi baglantilari (V218 takip migration'u).
    /// MamulBilesen, ReceteMamulBilesen ve URETIMMAMULBILESEN tablolarina EtiketTasarimId kolonu eklenir.
    /// </summary>
    public class V219 : IDbMigration
    {
        /// <summary>
        /// Adds the same nullable column to three tables; without existence checks it depends on
        /// V218 having run and on running once.
        /// </summary>
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE [dbo].[MamulBilesen] ADD [EtiketTasarimId] [int] NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE [dbo].[ReceteMamulBilesen] ADD [EtiketTasarimId] [int] NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE [dbo].[URETIMMAMULBILESEN] ADD [EtiketTasarimId] [int] NULL");
        }
    }
}
