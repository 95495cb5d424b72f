/*
 * Adds RECETEONAY and RECETE_TUR to RECETE, TEKLIF, URETIM and PL_URETIM, plus RECETEONAY_ACK on
 * RECETE, and creates two link tables. It then replaces TARTIMAMULTANIM's EK1 and EK2 with an
 * ISLEM flag. V162 later removes the RECETE_TUR columns added here, except the one on RECETE.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V160 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            // The quoted defaults '1' and '0' are converted to bit and smallint, so existing rows
            // get RECETEONAY 1 and RECETE_TUR 0.
            migrator.ExecuteNonQuery(@"ALTER TABLE RECETE ADD RECETEONAY bit NOT NULL DEFAULT '1' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE RECETE ADD RECETEONAY_ACK NVARCHAR(2000) NOT NULL DEFAULT '' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE RECETE ADD RECETE_TUR smallint NOT NULL DEFAULT '0' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIF ADD RECETEONAY bit NOT NULL DEFAULT '1' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIF ADD RECETE_TUR smallint NOT NULL DEFAULT '0' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE URETIM ADD RECETEONAY bit NOT NULL DEFAULT '1' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE URETIM ADD RECETE_TUR smallint NOT NULL DEFAULT '0' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE PL_URETIM ADD RECETEONAY bit NOT NULL DEFAULT '1' ");
            migrator.ExecuteNonQuery(@"ALTER TABLE PL_URETIM ADD RECETE_TUR smallint NOT NULL DEFAULT '0' ");
            // Like REPORTMAMUL from V141, these two-column tables have no key or index.
            migrator.ExecuteNonQuery(@"CREATE TABLE REPORTMAMULEK1 ( REPORTID int NOT NULL,  MAMULID int NOT NULL ) ");
            migrator.ExecuteNonQuery(@"CREATE TABLE REPORTMAMULEK2 ( REPORTID int NOT NULL,  MAMULID int NOT NULL ) ");
            // Joining on default_object_id finds the default bound to EK1, and the schema and
            // table filters keep a same-named column on another table from matching. The
            // constraint name is held in a variable, so it is dropped through exec, because DROP
            // CONSTRAINT cannot take a variable. The column is dropped after that, since the drop
            // fails while a default is bound. In LIKE, each _ matches any single character. If
            // nothing matches, @CONSTNAME stays '' and THROW stops the migration with error 51000;
            // the leading semicolon is there because THROW must follow a terminated statement.
            migrator.ExecuteNonQuery(@"DECLARE @CONSTNAME varchar(MAX) = ''

                                        SELECT
                                            @CONSTNAME = default_constraints.name
                                        FROM 
                                            sys.all_columns

                                                INNER JOIN
                                            sys.tables
                                                ON all_columns.object_id = tables.object_id

                                                INNER JOIN 
                                            sys.schemas
                                                ON tables.schema_id = schemas.schema_id

                                                INNER JOIN
                                            sys.default_constraints
                                                ON all_columns.default_object_id = default_constraints.object_id

                                        WHERE 
                                                schemas.name = 'dbo'
                                            AND tables.name = 'TARTIMAMULTANIM'
                                            AND all_columns.name = 'EK1'

                                        IF @CONSTNAME LIKE 'DF__TARTIMAMULT__EK1__%'
                                        BEGIN
                                            exec('ALTER TABLE TARTIMAMULTANIM DROP CONSTRAINT ' + @CONSTNAME)
                                            exec('ALTER TABLE TARTIMAMULTANIM DROP COLUMN EK1')
                                        END
                                        ELSE
                                        BEGIN
                                            ;THROW 51000, 'The record does not exist.', 1
                                        END");
            // Same steps for EK2; the values of both columns, including the literal set in V159,
            // are lost.
            migrator.ExecuteNonQuery(@"DECLARE @CONSTNAME varchar(MAX) = ''

                                        SELECT
                                            @CONSTNAME = default_constraints.name
                                        FROM 
                                            sys.all_columns

                                                INNER JOIN
                                            sys.tables
                                                ON all_columns.object_id = tables.object_id

                                                INNER JOIN 
                                            sys.schemas
                                                ON tables.schema_id = schemas.schema_id

                                                INNER JOIN
                                            sys.default_constraints
                                                ON all_columns.default_object_id = default_constraints.object_id

                                        WHERE 
                                                schemas.name = 'dbo'
                                            AND tables.name = 'TARTIMAMULTANIM'
                                            AND all_columns.name = 'EK2'

                                        IF @CONSTNAME LIKE 'DF__TARTIMAMULT__EK2__%'
                                        BEGIN
                                            exec('ALTER TABLE TARTIMAMULTANIM DROP CONSTRAINT ' + @CONSTNAME)
                                            exec('ALTER TABLE TARTIMAMULTANIM DROP COLUMN EK2')
                                        END
                                        ELSE
                                        BEGIN
                                            ;THROW 51000, 'The record does not exist.', 1
                                        END");
            // This is added only after the drops, and existing rows get 0.
            migrator.ExecuteNonQuery(@"ALTER TABLE TARTIMAMULTANIM ADD ISLEM bit NOT NULL DEFAULT 0");
        }
    }
}
