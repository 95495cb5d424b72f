/*
 * Pairs a column name with raw SQL text that InsertQuery inserts as the column's value.
 */
namespace SOLRETOR.Logo.Core.Sql
{
    public class ColumnDefaultValue
    {
        public string ColumnName { get; set; }
        public string DefaultValue { get; set; }
    }
}
