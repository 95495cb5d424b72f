using System.Data;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Holds one page of query results as a DataTable, together with the total count, the row limit
    /// and the page number.
    /// </summary>
    public class PagedDataTable
    {
        public int ToplamAdet { get; set; }
        public int SatirLimiti { get; set; }
        public int SayfaNo { get; set; }
        public DataTable Data { get; set; }
    }
}
