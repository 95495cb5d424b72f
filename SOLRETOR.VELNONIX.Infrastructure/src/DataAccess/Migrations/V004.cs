/*
 * Copies operator assignments into text: for each IST row it collects the OPERATORNO values of
 * matching ISTOPERATOR rows and writes them to IST.OPRTLST, then deletes ISTOPERATOR rows tied to
 * inactive operators.
 */
using System.Collections.Generic;
using System.Data;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V004 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var istList = migrator.ExecuteDataTable("SELECT * FROM IST");
            var istOperatorList = migrator.ExecuteDataTable("SELECT * FROM ISTOPERATOR");

            foreach (DataRow row in istList.Rows)
            {
                var istId = (int)row["ID"];
                var oprtlst = new List<int>();
                // All link rows are scanned once per IST row, and values are added in the order
                // the ISTOPERATOR query returned them.
                foreach (DataRow ioRow in istOperatorList.Rows)
                {
                    var ital = (int)ioRow["ISTID"];
                    var opno = (int)ioRow["OPERATORNO"];
                    if (istId == ital)
                    {
                        oprtlst.Add(opno);
                    }
                }

                // Operators 3 and 7 give "3, 7", and an IST row with no links gets an empty string
                // rather than NULL.
                var operatorList = string.Join(", ", oprtlst);

                migrator.ExecuteNonQuery(string.Format("UPDATE IST SET OPRTLST = '{0}' WHERE ID = {1}", operatorList, istId));
            }

            // This runs after the copy, so deleted links still appear in OPRTLST. Links whose
            // OPERATORNO matches no OPERATOR row get a NULL AKTIF through the left join and are
            // kept.
            var sql = @"
DELETE ISTOPERATOR
FROM ISTOPERATOR
LEFT JOIN OPERATOR ON OPERATOR.NO = ISTOPERATOR.OPERATORNO
WHERE OPERATOR.AKTIF = 0";

            migrator.ExecuteNonQuery(sql);
        }
    }
}
