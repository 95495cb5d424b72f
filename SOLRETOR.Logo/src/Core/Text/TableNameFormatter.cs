using System;

namespace SOLRETOR.Logo.Core.Text
{
    /// <summary>
    /// Table names are templates in which _FFF stands for the firm and _PP_ for the period.
    /// </summary>
    public static class TableNameFormatter
    {
        /// <summary>
        /// Verilen tablo isim şablonuna firma numarasını yerleştirir
        /// </summary>
        public static string GetTableNameForFirm(string template, short firmNumber)
        {
            Check.NotNull(template, nameof(template));
            Check.FirmNo(firmNumber, nameof(firmNumber));

            // The firm number is zero-padded to three digits, so 5 turns LG_FFF_ITEMS into
            // LG_005_ITEMS.
            var o = firmNumber.ToString("D3");
            return template.Replace("_FFF", "_" + o);
        }

        /// <summary>
        /// Verilen tablo isim şablonuna dönem numarasını yerleştirir
        /// </summary>
        public static string GetTableNameForPeriod(string template, short periodNumber)
        {
            Check.NotNull(template, nameof(template));
            Check.PeriodNo(periodNumber, nameof(periodNumber));

            // The period number is zero-padded to two digits, so 1 turns LG_FFF_PP_STLINE into
            // LG_FFF_01_STLINE.
            var p = periodNumber.ToString("D2");
            return template.Replace("_PP_", "_" + p + "_");
        }
    }
}
