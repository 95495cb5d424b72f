// Stand-in for the ExcelDataReader.DataSet package (its AsDataSet extension), which the package
// source here does not serve. Only the member VELNONIX calls is written: AsDataSet(), reading every
// sheet into a DataTable of object columns, one row per sheet row.
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// Reads all sheets from the first row, then rewinds the reader so it can be read again.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader self)
        {
            var dataSet = new DataSet();
            self.Reset();
            do
            {
                var table = new DataTable(self.Name);
                for (int i = 0; i < self.FieldCount; i++)
                    table.Columns.Add("Column" + i, typeof(object));

                while (self.Read())
                {
                    var values = new object[self.FieldCount];
                    self.GetValues(values);
                    table.Rows.Add(values);
                }
                dataSet.Tables.Add(table);
            }
            while (self.NextResult());

            self.Reset();
            return dataSet;
        }
    }
}
