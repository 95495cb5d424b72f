/*
 * Holds one person's row with number, name, Durum, and entry and exit times as text, plus an
 * optional TimeSpan that CalismaSuresiMetni formats for display.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Vardiya kartında personel sekmeleri için kullanılan read model.
    /// </summary>
    public class VardiyaIzlemePersoneli
    {
        public int OperatorNo { get; set; }
        public string OperatorAdi { get; set; }
        public string Durum { get; set; }
        public string GirisSaati { get; set; }
        public string CikisSaati { get; set; }
        public TimeSpan? CalismaSuresi { get; set; }
        public string CalismaSuresiMetni
        {
            get
            {
                // Uses truncated TotalHours rather than Hours, so durations of a day or more keep
                // counting up. For example, 1 day 2:05:09 gives 26:05:09, and a null duration
                // gives an empty string.
                return CalismaSuresi.HasValue
                    ? $"{(int)CalismaSuresi.Value.TotalHours:00}:{CalismaSuresi.Value.Minutes:00}:{CalismaSuresi.Value.Seconds:00}"
                    : string.Empty;
            }
        }

        public VardiyaIzlemePersoneli()
        {
            OperatorAdi = string.Empty;
            Durum = string.Empty;
            GirisSaati = string.Empty;
            CikisSaati = string.Empty;
        }
    }
}
