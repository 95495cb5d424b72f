using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Builds the WHERE conditions for stock slip line (STLINE) queries. Empty lists and null
    /// values add no condition.
    /// </summary>
    public class StokFisSatiriFiltre : IQueryFilter
    {
        /// <summary>
        /// Stok hareket satırının kimliği (LOGICALREF). Stok hareketinin ID'si STLINE.STFICHEREF'te bulunur.
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Stok hareketinin kimliği (LOGICALREF)
        /// </summary>
        public List<int> StokFisiIdleri { get; set; }

        /// <summary>
        /// Sipariş satırının kimliği (LOGICALREF). Sipariş satırının ID'si STLINE.ORDTRANSREF'te bulunur.
        /// </summary>
        public List<int> SiparisSatiriIdleri { get; set; }

        /// <summary>
        /// Stok hareketinin türü (TRCODE). Stok hareketinin türünden filtrelemek istiyorsanız bunu kullanın.
        /// </summary>
        public List<StokFisSatirTurleri> FisTurleri { get; set; }

        /// <summary>
        /// Stok satırının türü (LINETYPE).
        /// </summary>
        public List<STLINE_LINETYPE> SatirTurleri { get; set; }

        /// <summary>
        /// Stok hareketini hangi malzemeye ait olduğu (STOCKREF)
        /// </summary>
        public List<int> MalzemeIdleri { get; set; }

        /// <summary>
        /// Stok hareketinin birimi (UOMREF)
        /// </summary>
        public List<int> BirimIdleri { get; set; }

        /// <summary>
        /// Stok hareeketi hangi cari hesaba ait (CLIENTREF)
        /// </summary>
        public int? CariId { get; set; }

        /// <summary>
        /// Stok hareketinin malzemedeki çıkış veya giriş yönü belirtilir. Malzemenin miktarı bu bilgiye göre miktar değiştirir.
        /// 
        /// Örnek:
        /// 
        /// Malzemelerimiz:
        ///     A) Kartal Yuvası
        ///     B) Karınca Yuvası
        ///     C) Kara Kutu
        /// 
        /// Stok Fişi:
        ///     * Giriş, 2 Adet Kartal Yuvası
        ///     * Çıkış, 3 Adet Karınca Yuvası
        ///     * Çıkış, 4 Antep Fıstığı Baklava
        /// 
        /// Siz malzeme kartlarına baktığınızda karınca yuvasının stok miktarının 3 azaldığını, kartal yuvasının artış gösterdiğini, antepli baklavanın miktarının değişmediğini görmüş olacaksınız.
        /// 
        /// Burdaki azalış veya ariştaki çıkış ve giriş bilgisi malzemenin yönünü değiştirir.
        /// </summary>
        public List<IOCODE> IOCODE { get; set; }

        /// <summary>
        /// Stok hareketlerinizin hangi ambardan geldiği veya gittiği bilgisini taşır.
        /// </summary>
        public List<short> Ambarlar { get; set; }
        public bool? IptalEdildi { get; set; }

        /// <summary>
        /// Maliyet bakılırken ekstra olarak satinalma faturaları ve ambar fişlerinden alınan olsun.
        /// </summary>
        public bool SatinalmalarVeyaAmbarTransferleri { get; set; }

        /// <summary>
        /// Üretimden giriş maliyeti son giriş maliyeti istediğinizde hesaba katılsın.
        /// </summary>
        public bool SonUretimdenGirisMaliyeti { get; set; }

        /// <summary>
        /// Son Giriş maliyeti demekten kastımız, malzemelerin son girişteki maliyetine bakmaktadır.
        /// </summary>
        public bool SonGirisMaliyeti { get; set; }
        public double? FiyatMinimum { get; set; }
        public DateTime? TarihIlk { get; set; }
        public DateTime? TarihSon { get; set; }
        public bool? IadeEdildi { get; set; }

        public StokFisSatiriFiltre()
        {
            Idler = new List<int>();
            StokFisiIdleri = new List<int>();
            SiparisSatiriIdleri = new List<int>();
            FisTurleri = new List<StokFisSatirTurleri>();
            SatirTurleri = new List<STLINE_LINETYPE>();
            MalzemeIdleri = new List<int>();
            BirimIdleri = new List<int>();
            IOCODE = new List<IOCODE>();
            Ambarlar = new List<short>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("STLINE.LOGICALREF", Idler);
            builder.AddIn("STLINE.STFICHEREF", StokFisiIdleri);
            builder.AddIn("STLINE.ORDTRANSREF", SiparisSatiriIdleri);

            // Keeps only lines with TRCODE 13 that are not linked to an invoice (INVOICEREF = 0).
            // This is the production-entry case.
            if (SonUretimdenGirisMaliyeti)
            {
                builder.Add("STLINE.TRCODE=13 AND STLINE.INVOICEREF=0");
            }

            // Finds lines whose cost counts as a last-entry cost. These are incoming lines (IOCODE
            // 1) of TRCODE 1, 4, 14 or 26, or uninvoiced TRCODE 13 lines. With
            // SatinalmalarVeyaAmbarTransferleri set, TRCODE 25 lines with IOCODE 2 and a positive
            // price also count.
            if (SonGirisMaliyeti)
            {
                // When empty, the OR clause is left out and the parenthesised condition stays
                // valid SQL.
                var ambarTransferleri = "";

                if (SatinalmalarVeyaAmbarTransferleri)
                {
                    ambarTransferleri = "OR (STLINE.IOCODE = 2 AND STLINE.TRCODE = 25 AND STLINE.PRICE > 0)";
                }

                // The outer parentheses keep the ORs grouped, so they cannot mix with the ANDs
                // between the builder's other conditions.
                builder.Add($"((STLINE.IOCODE = 1 AND STLINE.TRCODE IN (1,4,14,26)) OR (STLINE.TRCODE=13 AND STLINE.INVOICEREF=0) {ambarTransferleri})");
            }

            builder.AddIn("STLINE.TRCODE", FisTurleri.Cast<short>());
            builder.AddIn("STLINE.LINETYPE", SatirTurleri.Cast<short>());
            builder.AddIn("STLINE.STOCKREF", MalzemeIdleri);
            builder.AddId("STLINE.CLIENTREF", CariId);
            builder.AddIn("STLINE.UOMREF", BirimIdleri);
            builder.AddGreaterOrEqual("STLINE.PRICE", FiyatMinimum);

            // The bound is inclusive and uses both date and time. Later dates pass, and on the
            // same date FTIME must be at least the packed time of day from ToLogoInt32.
            if (TarihIlk.HasValue)
            {
                var date = builder.DateToString(TarihIlk.Value);
                var time = TarihIlk.Value.TimeOfDay.ToLogoInt32();
                builder.Add($"(STLINE.DATE_ > '{date}' OR (STLINE.DATE_ = '{date}' AND STLINE.FTIME >= {time}))");
            }

            // This is the inclusive upper bound and mirrors TarihIlk.
            if (TarihSon.HasValue)
            {
                var date = builder.DateToString(TarihSon.Value);
                var time = TarihSon.Value.TimeOfDay.ToLogoInt32();
                builder.Add($"(STLINE.DATE_ < '{date}' OR (STLINE.DATE_ = '{date}' AND STLINE.FTIME <= {time}))");
            }

            // A line counts as returned when another line's SOURCELINK points to it.
            if (IadeEdildi == true)
            {
                builder.Add($"STLINE.LOGICALREF IN (SELECT SOURCELINK FROM {context.Table<LG_FFF_PP_STLINE>()})");
            }
            else if (IadeEdildi == false)
            {
                builder.Add($"STLINE.LOGICALREF NOT IN (SELECT SOURCELINK FROM {context.Table<LG_FFF_PP_STLINE>()})");
            }

            builder.AddIn("STLINE.IOCODE", IOCODE.Cast<short>());
            builder.AddIn("STLINE.SOURCEINDEX", Ambarlar);
            builder.AddEqual("STLINE.CANCELLED", IptalEdildi);
        }
    }
}
