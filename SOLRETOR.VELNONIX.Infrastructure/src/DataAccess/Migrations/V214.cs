/*
 * For REPTYPE 10, shifts TYPENO values 1 through 5 down by one and moves TYPENO 7 to REPTYPE 80
 * with TYPENO 1. TYPENO 6 and other report types are not touched.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V214 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // The updates run in ascending order so each one frees its value before the next uses
            // it. If 2 were moved to 1 before 1 moved to 0, both groups would share TYPENO 1 and
            // then all go to 0.
            migrator.ExecuteNonQuery(@"
UPDATE [dbo].[REPORTDESIGN]
SET    [TYPENO] = 0
WHERE  [REPTYPE] = 10 AND [TYPENO] = 1");

            migrator.ExecuteNonQuery(@"
UPDATE [dbo].[REPORTDESIGN]
SET    [TYPENO] = 1
WHERE  [REPTYPE] = 10 AND [TYPENO] = 2");

            migrator.ExecuteNonQuery(@"
UPDATE [dbo].[REPORTDESIGN]
SET    [TYPENO] = 2
WHERE  [REPTYPE] = 10 AND [TYPENO] = 3");

            migrator.ExecuteNonQuery(@"
UPDATE [dbo].[REPORTDESIGN]
SET    [TYPENO] = 3
WHERE  [REPTYPE] = 10 AND [TYPENO] = 4");

            migrator.ExecuteNonQuery(@"
UPDATE [dbo].[REPORTDESIGN]
SET    [TYPENO] = 4
WHERE  [REPTYPE] = 10 AND [TYPENO] = 5");

            migrator.ExecuteNonQuery(@"
UPDATE [dbo].[REPORTDESIGN]
SET    [REPTYPE] = 80,
       [TYPENO]  = 1
WHERE  [REPTYPE] = 10 AND [TYPENO] = 7");
        }
    }
}
