/*
 * Pairs a table name with a column name as a plain data holder.
 */
#region Using directives


#endregion

namespace SOLRETOR.VELNONIX.Infrastructure.Doctor.DatabaseChecks
{
    public class TableNullValueInfo
    {
        public string TableName { get; set; }
        public string ColumnName { get; set; }
    }
}
