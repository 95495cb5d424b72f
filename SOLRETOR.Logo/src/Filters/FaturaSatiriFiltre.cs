using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Fatura satırı listeleme filtreleri
    /// </summary>
    public class FaturaSatiriFiltre : IQueryFilter
    {
        /// <summary>
        /// Fatura tarihi aralığı (ilk)
        /// </summary>
        public DateTime? BaslangicTarihi { get; set; }
        /// <summary>
        /// Fatura tarihi aralığı (son)
        /// </summary>
        public DateTime? BitisTarihi { get; set; }

        /// <summary>
        /// Belge numarası
        /// </summary>
        public string BelgeNo { get; set; }

        /// <summary>
        /// Fatura türleri.
        /// </summary>
        public List<INVOICE_TRCODE> Turler { get; set; }
        /// <summary>
        /// Stok satırlarının türleri.
        /// </summary>
        public List<STLINE_LINETYPE> SatirTurleri { get; set; }

        /// <summary>
        /// Cari id'si
        /// </summary>
        public int? CariId { get; set; }

        /// <summary>
        /// Cari Id'leri
        /// </summary>
        public List<int> CariIdler { get; set; }

        /// <summary>
        /// Cari Kodu
        /// </summary>
        public string CariKod { get; set; }

        /// <summary>
        /// Cari Ünvanı
        /// </summary>
        public string CariUnvan { get; set; }

        /// <summary>
        /// Ambar numarası
        /// </summary>
        public short? AmbarNo { get; set; }

        /// <summary>
        /// Özel kod
        /// </summary>
        public string OzelKod { get; set; }


        /// <summary>
        /// Hareket özel kodu
        /// </summary>
        public string HareketOzelKodu { get; set; }
        
        /// <summary>
        /// Hareket özel kodu 2
        /// </summary>
        public string HareketOzelKodu2 { get; set; }

        /// <summary>
        /// Proje id'si
        /// </summary>
        public int? ProjeId { get; set; }

        /// <summary>
        /// Proje kodu
        /// </summary>
        public string ProjeKodu { get; set; }

        /// <summary>
        /// Masraf merkezi id
        /// </summary>
        public int? MasrafMerkeziId { get; set; }

        /// <summary>
        /// Masraf merkezi Id'leri
        /// </summary>
        public List<int> MasrafMerkeziIdleri { get; set; }

        /// <summary>
        /// Satış elemanı Id'si
        /// </summary>
        public int? SatisElemaniId { get; set; }

        /// <summary>
        /// Stok Id'si
        /// </summary>
        public int? StokId { get; set; }

        /// <summary>
        /// Stok Id'leri
        /// </summary>
        public List<int> StokIdler { get; set; }

        /// <summary>
        /// Sipariş Id'leri
        /// </summary>
        public List<int> SiparisIdleri { get; set; }

        /// <summary>
        /// Malzeme/hizmet kodu
        /// </summary>
        public string Kod { get; set; }
        /// <summary>
        /// Malzeme/hizmet adı
        /// </summary>
        public string Aciklama { get; set; }

        /// <summary>
        /// Malzeme marka kodu
        /// </summary>
        public string MalzemeMarkaKodu { get; set; }

        /// <summary>
        /// Fiş numarası
        /// </summary>
        public string FisNo { get; set; }

        /// <summary>
        /// İptal edildi mi?
        /// </summary>
        public bool? IptalEdildi { get; set; }
        /// <summary>
        /// Fatura iptal edildi mi?
        /// </summary>
        public bool? FaturaIptalEdildi { get; set; }

        /// <summary>
        /// Filtreli sınıfın yenir bir örneğini başlatır
        /// </summary>
        public FaturaSatiriFiltre()
        {
            // Lists start empty so the Cast, AddIn and Any calls never see null.
            Turler = new List<INVOICE_TRCODE>();
            CariIdler = new List<int>();
            SatirTurleri = new List<STLINE_LINETYPE>();
            MasrafMerkeziIdleri = new List<int>();
            StokIdler = new List<int>();
            SiparisIdleri = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // Only the date is compared here, without TIME_, unlike the invoice list filter.
            builder.AddMin("INVOICE.DATE_", BaslangicTarihi);
            builder.AddMax("INVOICE.DATE_", BitisTarihi);

            builder.AddIn("INVOICE.TRCODE", Turler.Cast<short>());
            builder.AddIn("STLINE.LINETYPE", SatirTurleri.Cast<short>());
            // CariId and CariIdler can both be set; both conditions apply together.
            builder.AddId("INVOICE.CLIENTREF", CariId);
            builder.AddIn("INVOICE.CLIENTREF", CariIdler);
            builder.AddLike("INVOICE.FICHENO", FisNo, false);
            builder.AddLike("INVOICE.DOCODE", BelgeNo, false);
            builder.AddLike("INVOICE.SPECODE", OzelKod, false);
            builder.AddEqual("INVOICE.SOURCEINDEX", AmbarNo);
            builder.AddEqual("INVOICE.PROJECTREF", ProjeId);
            builder.AddId("INVOICE.SALESMANREF", SatisElemaniId);
            builder.AddEqual("STLINE.CENTERREF", MasrafMerkeziId);
            builder.AddIn("STLINE.CENTERREF", MasrafMerkeziIdleri);
            builder.AddEqual("STLINE.CANCELLED", IptalEdildi);
            builder.AddEqual("INVOICE.CANCELLED", FaturaIptalEdildi);
            // Uses the ORFLINE alias, so the query must join order lines or the SQL will fail.
            builder.AddIn("ORFLINE.ORDFICHEREF", SiparisIdleri);

            // The stock id applies only to line types 0, 1, 4 and 5; other line types drop out
            // whenever a stock filter is set.
            if (StokId > 0)
            {
                builder.Add($"(STLINE.LINETYPE IN (0,1,4,5) AND STLINE.STOCKREF = '{StokId}')");
            }

            if (StokIdler.Any())
            {
                // The ids are joined as plain integers, for example [3,7] gives IN (3,7).
                builder.Add($"(STLINE.LINETYPE IN (0,1,4,5) AND STLINE.STOCKREF IN ({String.Join(",", StokIdler)}))");
            }

            builder.AddLike("CLCARD.CODE", CariKod, false);
            builder.AddLike("CLCARD.DEFINITION_", CariUnvan, false);
            builder.AddLike("STLINE.SPECODE", HareketOzelKodu, false);
            builder.AddLike("STLINE.SPECODE2", HareketOzelKodu2, false);
            builder.AddLike("PROJECT.CODE", ProjeKodu, false);

            // Kod matches either the item code or the service code, with wildcards on both sides,
            // so partial text is found.
            if (!string.IsNullOrWhiteSpace(Kod))
            {
                // The LIKE escaping comes from a new ParameterHelper, not from the builder.
                string kw = new ParameterHelper().EscapeLikeString(Kod);
                builder.Add($"(ITEMS.CODE LIKE '%{kw}%' OR SRVCARD.CODE LIKE '%{kw}%')");
            }
            if (!string.IsNullOrWhiteSpace(Aciklama))
            {
                string kw = new ParameterHelper().EscapeLikeString(Aciklama);
                builder.Add($"(ITEMS.NAME LIKE '%{kw}%' OR SRVCARD.DEFINITION_ LIKE '%{kw}%')");
            }
            builder.AddLike("MARK.CODE", MalzemeMarkaKodu, false);
        }
    }
}
