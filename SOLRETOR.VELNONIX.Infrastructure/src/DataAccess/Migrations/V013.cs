/*
 * Applies several schema changes as separate calls, one after another. It retypes two VAROPHAR
 * columns, removes or resets GVARDIYA on URTROY and OPRSHRKT, and renames a VAROPHAR column. It
 * also creates OPERATORIZIN and adds two PURETIM columns. The COL_LENGTH checks let the guarded
 * steps run whether or not their column exists.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V013 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // TUR and ISLEMTIPI were created as int by V010. Converting them to NVARCHAR(20) turns
            // existing numbers into text, so 3 becomes '3'.
            var sqlText = "ALTER TABLE VAROPHAR ALTER COLUMN TUR NVARCHAR(20)";
            migrator.ExecuteNonQuery(sqlText);

            var sqlText1 = "ALTER TABLE VAROPHAR ALTER COLUMN ISLEMTIPI NVARCHAR(20)";
            migrator.ExecuteNonQuery(sqlText1);

            var sqlText2 = @"IF COL_LENGTH('URTROY', 'GVARDIYA') IS NOT NULL
                                       BEGIN
                                           ALTER TABLE URTROY DROP COLUMN GVARDIYA	
                                       END";
            migrator.ExecuteNonQuery(sqlText2);

            // Both branches end with an empty nullable GVARDIYA. When the column added by V012
            // exists, it is dropped first and every value it held is lost.
            var sqlText3 = @"IF COL_LENGTH('OPRSHRKT', 'GVARDIYA') IS NOT NULL
                               BEGIN
                                   ALTER TABLE OPRSHRKT DROP COLUMN GVARDIYA
                                   ALTER TABLE OPRSHRKT ADD GVARDIYA NVARCHAR(MAX)
                               END
                               ELSE BEGIN
                                   ALTER TABLE OPRSHRKT ADD GVARDIYA NVARCHAR(MAX)
                               END";
            migrator.ExecuteNonQuery(sqlText3);

            // The source name spells ISLEMTARİH with a dotted capital I. V010 creates ISLEMTARIH,
            // so this rename acts only on tables that hold the dotted spelling.
            var sqlText4 = @"IF COL_LENGTH('VAROPHAR', 'ISLEMTARİH') IS NOT NULL
                                       BEGIN
                                           exec SP_RENAME 'VAROPHAR.ISLEMTARİH', 'ISLEMTARIH', 'Column'
                                       END";
            migrator.ExecuteNonQuery(sqlText4);

            var sqlText5 = @"CREATE TABLE OPERATORIZIN(
                ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                OPRTNO nvarchar(MAX) NOT NULL,
                IZINTARIHBASLA datetime NOT NULL,
                IZINTARIHBITIS datetime NOT NULL,
                IZINSAATBASLA time(0) NOT NULL,
                IZINSAATBITIS time(0) NOT NULL,
                ACK nvarchar(250) NOT NULL
            )";
            migrator.ExecuteNonQuery(sqlText5);

            var sqlText6 = "ALTER TABLE PURETIM ADD VARACK NVARCHAR(50)";
            migrator.ExecuteNonQuery(sqlText6);

            var sqlText7 = "ALTER TABLE PURETIM ADD VARDID int";
            migrator.ExecuteNonQuery(sqlText7);
        }

    }
}
