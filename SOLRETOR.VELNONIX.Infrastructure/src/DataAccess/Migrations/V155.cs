namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V155 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            // Drops the default constraint that was added with FISTARIH in V150, because a column
            // bound to a default cannot be altered. Style 126 writes the date as yyyy-mm-ddThh:mi:ss,
            // which converts back to datetime without depending on the session language.
            // A NULL TARIH gives a NULL FISTARIH.
            migrator.ExecuteNonQuery(@"
    DECLARE @ConstraintName nvarchar(200)

    SELECT @ConstraintName = Name FROM sys.default_constraints
    WHERE parent_object_id = OBJECT_ID('URETIMFIS') AND
        parent_column_id = (
            SELECT column_id FROM sys.columns
            WHERE name = N'FISTARIH'
            AND object_id = OBJECT_ID(N'URETIMFIS')
        )

    IF @ConstraintName IS NOT NULL
    BEGIN
        exec('ALTER TABLE URETIMFIS DROP CONSTRAINT ' + @ConstraintName)
    END

    UPDATE URETIMFIS SET FISTARIH = CONVERT(nvarchar, TARIH, 126)

    ALTER TABLE URETIMFIS ALTER COLUMN FISTARIH datetime");
        }
    }
}
