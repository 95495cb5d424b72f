/*
 * Moves the comma-separated operator lists out of the OPRTLST columns of IST and OPERASYON into
 * the one-row-per-operator tables ISTOPERATOR and OperasyonOperator. The splitter function must be
 * created first, because both cursor passes call it.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V178 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Walks the string with CHARINDEX. When no delimiter is left, End is set past the last
            // character so the tail is still returned, so '4,7' yields '4' and '7'. Two commas in
            // a row yield an empty piece.
            migrator.ExecuteNonQuery("CREATE FUNCTION dbo.SplitStringOPRTLST(@InputString NVARCHAR(MAX), @Delimiter CHAR(1)) RETURNS @OutputTable TABLE (Value NVARCHAR(MAX)) AS BEGIN DECLARE @Start INT, @End INT; SET @Start = 1; SET @End = CHARINDEX(@Delimiter, @InputString); WHILE @Start <= LEN(@InputString) BEGIN IF @End = 0 SET @End = LEN(@InputString) + 1; INSERT INTO @OutputTable(Value) VALUES(SUBSTRING(@InputString, @Start, @End - @Start)); SET @Start = @End + 1; SET @End = CHARINDEX(@Delimiter, @InputString, @Start); END RETURN; END;");
            // For each station, the pieces are trimmed and converted to int by the insert into the
            // table variable; a non-numeric piece stops the batch. The pieces are then copied to
            // ISTOPERATOR, OPRTLST is cleared, and the table variable is emptied so ids don't leak
            // into the next station.
            migrator.ExecuteNonQuery("DECLARE @ID INT; DECLARE @OPRTLST NVARCHAR(MAX); DECLARE @OperatorId INT; DECLARE @OperatorIds TABLE(OperatorId INT); DECLARE istasyon_cursor CURSOR FOR SELECT ID, OPRTLST FROM IST WHERE OPRTLST IS NOT NULL AND OPRTLST <> ''; OPEN istasyon_cursor; FETCH NEXT FROM istasyon_cursor INTO @ID, @OPRTLST; WHILE @@FETCH_STATUS = 0 BEGIN INSERT INTO @OperatorIds(OperatorId) SELECT LTRIM(RTRIM(Value)) FROM dbo.SplitStringOPRTLST(@OPRTLST, ','); INSERT INTO ISTOPERATOR(ISTID, OperatorNo) SELECT @ID, OperatorId FROM @OperatorIds; UPDATE IST SET OPRTLST = '' WHERE ID = @ID; DELETE FROM @OperatorIds; FETCH NEXT FROM istasyon_cursor INTO @ID, @OPRTLST; END; CLOSE istasyon_cursor; DEALLOCATE istasyon_cursor;");
            // Runs the same pass over OPERASYON and writes into the OperasyonOperator table
            // created in V177.
            migrator.ExecuteNonQuery("DECLARE @ID INT; DECLARE @OPRTLST NVARCHAR(MAX); DECLARE @OperatorId INT; DECLARE @OperatorIds TABLE(OperatorId INT); DECLARE operasyon_cursor CURSOR FOR SELECT ID, OPRTLST FROM OPERASYON WHERE OPRTLST IS NOT NULL AND OPRTLST <> ''; OPEN operasyon_cursor; FETCH NEXT FROM operasyon_cursor INTO @ID, @OPRTLST; WHILE @@FETCH_STATUS = 0 BEGIN INSERT INTO @OperatorIds(OperatorId) SELECT LTRIM(RTRIM(Value)) FROM dbo.SplitStringOPRTLST(@OPRTLST, ','); INSERT INTO OperasyonOperator(OperasyonId, OperatorNo) SELECT @ID, OperatorId FROM @OperatorIds; UPDATE OPERASYON SET OPRTLST = '' WHERE ID = @ID; DELETE FROM @OperatorIds; FETCH NEXT FROM operasyon_cursor INTO @ID, @OPRTLST; END; CLOSE operasyon_cursor; DEALLOCATE operasyon_cursor;");
        }
    }
}
