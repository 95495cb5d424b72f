/*
 * Paging takes an IPaginationInfo and yields either a typed SayfaListe or a PagedDataTable.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public interface IPaginatable : IExecutable
    {
        SayfaListe<T> ToPaginatedList<T>(IPaginationInfo paginationInfo) where T : class, new();

        PagedDataTable ToPagedDataTable(IPaginationInfo paginationInfo);
    }
}
