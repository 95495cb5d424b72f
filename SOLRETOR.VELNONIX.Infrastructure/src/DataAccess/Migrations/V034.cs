/*
 * Removes the PL_URETIM_REF column from URETIM and renames a PL_URETIMDETAY column. Each step is
 * guarded by COL_LENGTH, so it acts only when its source column exists.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V034 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"IF COL_LENGTH('URETIM', 'PL_URETIM_REF') IS NOT NULL
                        BEGIN
                            ALTER TABLE URETIM DROP COLUMN PL_URETIM_REF
                        END";
            migrator.ExecuteNonQuery(sqlTable);

            // V033 already creates PL_URETIM_REF, so on tables it built this check finds nothing
            // and no rename happens.
            var sqlTable1 = @"IF COL_LENGTH('PL_URETIMDETAY', 'PL_URETIMDETAY_REF') IS NOT NULL
                                        BEGIN
                                             exec SP_RENAME 'PL_URETIMDETAY.PL_URETIMDETAY_REF', 'PL_URETIM_REF', 'Column'
                                        END";
            migrator.ExecuteNonQuery(sqlTable1);
        }
    }
}
