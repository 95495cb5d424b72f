using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Fatura listeleme filtreleri
    /// </summary>
    public class FaturaFiltre : IQueryFilter
    {
        /// <summary>
        /// Fatura Id'leri
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Fatura tarihi aralığı (ilk)
        /// </summary>
        public System.DateTime? TarihIlk { get; set; }
        /// <summary>
        /// Fatura tarihi aralığı (son)
        /// </summary>
        public System.DateTime? TarihSon { get; set; }

        /// <summary>
        /// Cari Id'leri
        /// </summary>
        public List<int> CariIdler { get; set; }

        /// <summary>
        /// Fatura numarası
        /// </summary>
        public string FaturaNo { get; set; }
        /// <summary>
        /// Fatura numarası aralığı (başlangıç)
        /// </summary>
        public string FaturaNoBaslangic { get; set; }
        /// <summary>
        /// Fatura numarası aralığı (bitiş)
        /// </summary>
        public string FaturaNoBitis { get; set; }

        /// <summary>
        /// Belge numarası
        /// </summary>
        public string BelgeNo { get; set; }
        /// <summary>
        /// Belge numarası aralığı (başlangıç)
        /// </summary>
        public string BelgeNoBaslangic { get; set; }
        /// <summary>
        /// Belge numarası aralığı (bitiş)
        /// </summary>
        public string BelgeNoBitis { get; set; }


        /// <summary>
        /// Fatura türleri
        /// </summary>
        public List<INVOICE_TRCODE> Turler { get; set; }

        /// <summary>
        /// Fatura iade edilmiş mi? true=iadeli, false=iadeli değil, null=fark etmez
        /// </summary>
        public bool? IadeEdildi { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public FaturaFiltre()
        {
            // Every list starts empty so AddIn and the Cast below have something to work on.
            Idler = new List<int>();
            CariIdler = new List<int>();
            Turler = new List<INVOICE_TRCODE>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder conditionBuilder)
        {
            // Columns carry the INVOICE prefix, so the list query must use that table name or
            // alias, even when it joins other tables.
            conditionBuilder.AddIn("INVOICE.LOGICALREF", Idler);
            // This overload also takes TIME_, so the bound can fall within the day and is not
            // limited to the date alone.
            conditionBuilder.AddMin("INVOICE.DATE_", "TIME_", TarihIlk);
            conditionBuilder.AddMax("INVOICE.DATE_", "TIME_", TarihSon);
            conditionBuilder.AddIn("INVOICE.CLIENTREF", CariIdler);
            // The LIKE on the number and the Min/Max range can be combined. The range compares
            // strings, so "10" sorts before "9".
            conditionBuilder.AddLike("INVOICE.FICHENO", FaturaNo, false);
            conditionBuilder.AddMin("INVOICE.FICHENO", FaturaNoBaslangic);
            conditionBuilder.AddMax("INVOICE.FICHENO", FaturaNoBitis);
            conditionBuilder.AddLike("INVOICE.DOCODE", BelgeNo, false);
            conditionBuilder.AddMin("INVOICE.DOCODE", BelgeNoBaslangic);
            conditionBuilder.AddMax("INVOICE.DOCODE", BelgeNoBitis);

            // The cast assumes the INVOICE_TRCODE values equal the stored TRCODE numbers.
            conditionBuilder.AddIn("INVOICE.TRCODE", Turler.Cast<short>());

            // An invoice counts as returned if one of its stock lines is named as the SOURCELINK
            // of another line.
            if (IadeEdildi == true)
            {
                conditionBuilder.Add($"INVOICE.LOGICALREF IN (SELECT INVOICEREF FROM {context.Table<LG_FFF_PP_STLINE>()} WHERE LOGICALREF IN (SELECT SOURCELINK FROM {context.Table<LG_FFF_PP_STLINE>()}))");
            }
            else if (IadeEdildi == false)
            {
                conditionBuilder.Add($"INVOICE.LOGICALREF NOT IN (SELECT INVOICEREF FROM {context.Table<LG_FFF_PP_STLINE>()} WHERE LOGICALREF IN (SELECT SOURCELINK FROM {context.Table<LG_FFF_PP_STLINE>()}))");
            }
        }
    }
}
