using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Data;

namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface IExecutable
    {
        /// <summary>
        /// Number of rows the built query would return.
        /// </summary>
        int Count();

        int RowNumber(string rowCondition);
        /// <summary>
        /// First column of the first row, or null.
        /// </summary>
        object ExecuteScalar();

        /// <summary>
        /// Sadece DataTable olarak al
        /// </summary>
        DataTable ToDataTable();

        /// <summary>
        /// Liste olarak al
        /// </summary>
        List<T> ToList<T>() where T : class, new();

        /// <summary>
        /// Tek bir satır al veya null döner
        /// </summary>
        T FirstOrDefault<T>() where T : class, new();

        /// <summary>
        /// Returns the SQL text without running it.
        /// </summary>
        string ToSql();
    }
}
