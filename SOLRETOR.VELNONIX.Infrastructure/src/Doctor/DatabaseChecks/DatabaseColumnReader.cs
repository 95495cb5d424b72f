/*
 * Reads every column of every user table in a SQL Server database from the system catalog views
 * and returns them as TableColumn objects. It opens the connection, loads the whole query result
 * into a DataTable, then maps each row to one TableColumn carrying the table name, column name,
 * type name and nullability.
 */
#region Using directives

using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

#endregion


namespace SOLRETOR.VELNONIX.Infrastructure.Doctor.DatabaseChecks
{
    public class DatabaseColumnReader
    {
        public List<TableColumn> GetDatabaseTableColumns(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // The types join matches on user_type_id, so columns of
                // user-defined types resolve to their own type name.
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(
                    @"
SELECT [TABLES].[name] AS [TableName]
      ,[COLUMNS].[name] AS [ColumnName]
      ,[TYPES].[name] AS [ColumnType]
      ,[COLUMNS].[is_nullable] AS [IsNullable]
FROM [sys].[tables] [TABLES]
LEFT JOIN [sys].[columns] [COLUMNS] ON [COLUMNS].[object_id] = [TABLES].[object_id]
LEFT JOIN [sys].[types] [TYPES] ON [TYPES].[user_type_id] = [COLUMNS].[user_type_id]", conn))
                {

                    var dataTable = new DataTable();
                    // Fill buffers the entire result in memory before any mapping starts, so a
                    // large schema is held twice: once in the table and once in the list.
                    dataAdapter.Fill(dataTable);

                    var list = new List<TableColumn>();

                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Values are read by the aliases set in the query, so renaming an alias
                        // there means changing the matching indexer key here.
                        var column = new TableColumn { 
                            TableName = (string)row[ "TableName" ],
                            ColumnName = (string)row[ "ColumnName" ],
                            ColumnType = (string)row[ "ColumnType" ],
                            IsNullable = (bool)row[ "IsNullable" ],
                        };

                        list.Add(column);
                    }

                    return list;
                }
            }
        }
    }
}
