namespace SOLRETOR.VELNONIX.Infrastructure.Doctor.DatabaseChecks
{
    /// <summary>
    /// One column of a table, read either from the database catalogue or from a model class.
    /// ColumnType holds the SQL Server type name ("int", "nvarchar", ...); model string properties
    /// use "string", since their length-dependent type is not known from the class.
    /// </summary>
    public class TableColumn
    {
        public string TableName { get; set; }

        public string ColumnName { get; set; }

        public string ColumnType { get; set; }

        public bool IsNullable { get; set; }
    }
}
