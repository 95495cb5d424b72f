/*
 * Links productions that have an order number but no SIPURETIM row to order lines in the database
 * named by migrator.LOGOVeritabani. A cursor walks each distinct firm and period pair of such
 * productions. For each pair it builds that pair's order table names and, when both tables exist,
 * runs dynamic SQL that inserts one SIPURETIM row per matched production.
 */
using System;
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V216 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Doubles single quotes so the name can sit inside the N'...' literal below.
            string logoDb = migrator.LOGOVeritabani?.Replace("'", "''");

            // The prefix pads the firm to 3 digits and the period to 2, so firm 5, period 1 gives
            // LG_005_01_ and the table LG_005_01_ORFLINE. OBJECT_ID skips pairs whose tables are
            // missing. Inside the dynamic SQL, only URETIMMAMUL rows with TUR 0 are matched, by
            // DOCODE equal to SIPNO and STOCKREF equal to MREF. TOP 1 and rn = 1 keep the lowest
            // LOGICALREF, giving one row per production. COLLATE avoids a collation conflict
            // between the two databases, and NOT EXISTS skips productions already linked.
            migrator.ExecuteNonQuery($@"
SET NOCOUNT ON;

DECLARE @logoDb sysname = N'{logoDb}';
DECLARE @firmNr NVARCHAR(10), @donemNo SMALLINT;

DECLARE firma_imleci CURSOR LOCAL FAST_FORWARD FOR
    SELECT DISTINCT U.FIRMNR, U.DonemNo
    FROM URETIM U
    WHERE ISNULL(U.SIPNO, '') <> ''
      AND NOT EXISTS (SELECT 1 FROM SIPURETIM SU WHERE SU.UREF = U.ID);

OPEN firma_imleci;
FETCH NEXT FROM firma_imleci INTO @firmNr, @donemNo;

WHILE @@FETCH_STATUS = 0
BEGIN
    DECLARE @suffix NVARCHAR(20) =
        N'LG_' + RIGHT('000' + @firmNr, 3) + N'_' + RIGHT('00' + CONVERT(VARCHAR(2), @donemNo), 2) + N'_';
    DECLARE @orfline NVARCHAR(300) = QUOTENAME(@logoDb) + N'.dbo.' + @suffix + N'ORFLINE';
    DECLARE @orfiche NVARCHAR(300) = QUOTENAME(@logoDb) + N'.dbo.' + @suffix + N'ORFICHE';

    IF OBJECT_ID(@orfline) IS NOT NULL AND OBJECT_ID(@orfiche) IS NOT NULL
    BEGIN
        DECLARE @sql NVARCHAR(MAX) = N'
            INSERT INTO SIPURETIM (SIPREF, SIPLINEREF, SIPMREF, RREF, UREF, MIKTAR)
            SELECT X.ORDFICHEREF, X.LOGICALREF, X.STOCKREF, X.RREF, X.UID, X.AMOUNT
            FROM (
                SELECT U.ID AS UID,
                       TRY_CONVERT(INT, U.RREF) AS RREF,
                       L.ORDFICHEREF, L.LOGICALREF, L.STOCKREF, L.AMOUNT,
                       ROW_NUMBER() OVER (PARTITION BY U.ID ORDER BY L.LOGICALREF) AS rn
                FROM URETIM U
                INNER JOIN URETIMMAMUL UM ON UM.UREF = U.ID AND UM.TUR = 0
                CROSS APPLY (
                    SELECT TOP 1 OL.ORDFICHEREF, OL.LOGICALREF, OL.STOCKREF, OL.AMOUNT
                    FROM ' + @orfline + N' OL
                    INNER JOIN ' + @orfiche + N' OFI ON OFI.LOGICALREF = OL.ORDFICHEREF
                    WHERE OFI.DOCODE COLLATE DATABASE_DEFAULT = U.SIPNO
                      AND OL.STOCKREF = UM.MREF
                      AND OL.LINETYPE IN (0, 1, 5)
                    ORDER BY OL.LOGICALREF
                ) L
                WHERE U.FIRMNR = @p_firm
                  AND U.DonemNo = @p_donem
                  AND ISNULL(U.SIPNO, '''') <> ''''
                  AND NOT EXISTS (SELECT 1 FROM SIPURETIM SU WHERE SU.UREF = U.ID)
            ) X
            WHERE X.rn = 1;';

        EXEC sp_executesql @sql,
             N'@p_firm NVARCHAR(10), @p_donem SMALLINT',
             @p_firm = @firmNr, @p_donem = @donemNo;
    END

    FETCH NEXT FROM firma_imleci INTO @firmNr, @donemNo;
END

CLOSE firma_imleci;
DEALLOCATE firma_imleci;");
        }
    }
}
