/*
 * Describes one time slice of a planning preview. Sure and SureMetni derive from Baslangic and
 * Bitis; Tur defaults to a fixed label and the other texts default to empty.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class PlanlamaOnizlemeParcasi
    {
        public int ParcaNo { get; set; }

        public DateTime Baslangic { get; set; }

        public DateTime Bitis { get; set; }

        public TimeSpan Sure => Bitis - Baslangic;

        /// <summary>
        /// Uses total hours, so 1 day 30 min 15 s reads 24:30:15.
        /// </summary>
        public string SureMetni => $"{(int)Sure.TotalHours:00}:{Sure.Minutes:00}:{Sure.Seconds:00}";

        public string Tur { get; set; } = "Çalışma Zamanı";

        public int? OzelVardiyaId { get; set; }

        public string OzelVardiyaAdi { get; set; } = string.Empty;

        public string Uyari { get; set; } = string.Empty;
    }
}
