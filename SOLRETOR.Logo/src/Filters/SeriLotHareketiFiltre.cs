using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Filter for serial/lot movements; every condition is ANDed and unset properties are skipped.
    /// </summary>
    public class SeriLotHareketiFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: LOGICALREF
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Keys: SLTYPE
        /// </summary>
        public SERILOTN_SLTYPE? SeriLotTuru { get; set; }

        /// <summary>
        /// Keys: SLREF
        /// </summary>
        public int? SeriLotId { get; set; }

        /// <summary>
        /// Keys: DATE_
        /// </summary>
        public DateTime? TarihIlk { get; set; }

        /// <summary>
        /// Keys: DATE_
        /// </summary>
        public DateTime? TarihSon { get; set; }

        /// <summary>
        /// Keys: EXPDATE
        /// </summary>
        public DateTime? SonKullanmaTarihiIlk { get; set; }

        /// <summary>
        /// Keys: EXPDATE
        /// </summary>
        public DateTime? SonKullanmaTarihiSon { get; set; }

        /// <summary>
        /// Keys: ITEMREF
        /// </summary>
        public int? MalzemeId { get; set; }

        /// <summary>
        /// Keys: STFICHEREF
        /// </summary>
        public int? StokFisiId { get; set; }

        /// <summary>
        /// Keys: CANCELLED
        /// </summary>
        public bool? IptalEdildi { get; set; }

        /// <summary>
        /// Keys: INVENNO
        /// </summary>
        public short? AmbarNo { get; set; }

        /// <summary>
        /// Keys: IOCODE
        /// </summary>
        public List<IOCODE> IOKodlari { get; set; }

        /// <summary>
        /// Keys: REMAMOUNT
        /// </summary>
        public double? MinimumLotMiktari { get; set; }

        /// <summary>
        /// Keys: ÜRTİM / SERİLOT HAREKETLERİ / Seri Lot üretiminin belgeyle ilgili olmayan, faturalama işlemine dahil edilmeyen çıktı (iskarta, tamirat, artık) lot hareketleri için
        /// </summary>
        public short? STATUS { get; set; }

        /// <summary>
        /// Keys: ÜRTİM / SERİLOT HAREKETLERİ / Çekme çıktısı / Karışım çıktısı / Tadilat çıktısı gibi çıktı lot hareketleri için
        /// </summary>
        public short? LPRODSTAT { get; set; }

        /// <summary>
        /// Keys: SERILOTTRANS / EXIMFCTYPE
        /// </summary>
        public List<short> EXIMFCTYPE { get; set; }

        /// <summary>
        /// Keys: LG_FFF_SERILOTTRANS.INTRANSREF /> LG_FFF_SDOCLINE.LOGICALREF
        /// </summary>
        public List<int> INTRANSREF { get; set; }

        #endregion

        #region Methods

        public SeriLotHareketiFiltre()
        {
            Idler = new List<int>();
            IOKodlari = new List<IOCODE>();
            EXIMFCTYPE = new List<short>();
            INTRANSREF = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);

            builder.AddEqual("SLTYPE", SeriLotTuru);

            builder.AddId("SLREF", SeriLotId);

            builder.AddMin("DATE_", TarihIlk);

            builder.AddMax("DATE_", TarihSon);

            builder.AddMin("EXPDATE", SonKullanmaTarihiIlk);

            builder.AddMax("EXPDATE", SonKullanmaTarihiSon);

            builder.AddId("ITEMREF", MalzemeId);

            builder.AddId("STFICHEREF", StokFisiId);

            builder.AddEqual("CANCELLED", IptalEdildi);

            builder.AddEqual("INVENNO", AmbarNo);

            // Casts the enum to short so the IN list holds the numeric IOCODE values.
            builder.AddIn("IOCODE", IOKodlari.Cast<short>());

            builder.AddEqual("STATUS", STATUS);

            builder.AddEqual("LPRODSTAT", LPRODSTAT);

            // Empty lists add no condition, as with the other AddIn calls.
            builder.AddIn("EXIMFCTYPE", EXIMFCTYPE);

            builder.AddIn("INTRANSREF", INTRANSREF);

            // Only rows with SLTYPE 1 must meet the remaining-amount minimum; every other type
            // passes whatever its amount.
            if (MinimumLotMiktari.HasValue)
            {
                // Formatted in en-US so the decimal separator is a dot. For example, 2.5 is
                // written as "2.5", not "2,5".
                string paramMiktar = MinimumLotMiktari.Value.ToString(new CultureInfo("en-US"));
                builder.Add("(SLTYPE <> 1 OR REMAMOUNT >= " + paramMiktar + ")");
            }
        }

        #endregion
    }
}
