/*
 * Compares the live database schema against the classes in the ApplicationCore Models namespace
 * and returns the database columns whose type disagrees with the model. Both sides are read in
 * full first. Each database column is then looked up among the model columns by table and column
 * name. Columns with no model counterpart are skipped rather than reported.
 */
#region Using directives

using System.Collections.Generic;
using System.Linq;

using SOLRETOR.VELNONIX.ApplicationCore.Models;

#endregion

namespace SOLRETOR.VELNONIX.Infrastructure.Doctor.DatabaseChecks
{
    public class DatabaseConfusionChecker
    {
        public List<TableColumn> GetDatabaseConfusionsWithModel(string connectionString)
        {
            DatabaseColumnReader databaseColumnReader = new DatabaseColumnReader();
            ModelColumnReader modelColumnReader = new ModelColumnReader();

            // Only classes whose namespace is exactly this string are taken, so classes in child
            // namespaces are left out; Uretim serves only to locate the assembly.
            var modelTypes = typeof(Uretim).Assembly.GetTypes()
                .Where(x => x.IsClass && x.Namespace == "SOLRETOR.VELNONIX.ApplicationCore.Models")
                .ToList();

            var entityColumns = databaseColumnReader.GetDatabaseTableColumns(connectionString);
            var modelColumns = modelTypes.SelectMany(x => modelColumnReader.GetModelColumns(x)).ToList();

            var list = new List<TableColumn>();

            foreach(var databaseColumn in entityColumns)
            {
                // A linear search with ordinal, case-sensitive name matching; if two model columns
                // share a table and column name, the first one wins.
                var modelColumn = modelColumns.FirstOrDefault(x => x.TableName == databaseColumn.TableName && x.ColumnName == databaseColumn.ColumnName);

                if (modelColumn == null)
                {
                    continue;
                }

                // An image column is compared as varbinary, so a model column of type varbinary
                // matches it without being reported.
                var databaseColumnType = databaseColumn.ColumnType == "image" ? "varbinary" : databaseColumn.ColumnType;

                // A model column typed string is never reported. Otherwise any difference is kept:
                // database int against model int passes, but database int against model bigint is
                // added.
                if (databaseColumnType != modelColumn.ColumnType && modelColumn.ColumnType != "string")
                {
                    list.Add(databaseColumn);
                }
            }

            return list;
        }
    }
}
