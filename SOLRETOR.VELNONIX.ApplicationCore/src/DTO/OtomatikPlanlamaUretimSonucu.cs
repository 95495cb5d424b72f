/*
 * Collects the result of planning one production: due dates, optional planned start and end,
 * delay, work after the due date, a status text, per-work-order results and shift suggestions.
 * Several read-only properties are recomputed on every read from Gecikme, IsEmirleri and Oneriler.
 * Those two lists must therefore stay non-null, and the constructor creates both empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class OtomatikPlanlamaUretimSonucu
    {
        public int UretimId { get; set; }

        public string UretimNo { get; set; }

        public string UretimAciklamasi { get; set; }

        public DateTime TerminTarihi { get; set; }

        public DateTime TerminSonu { get; set; }

        public DateTime? PlanBaslangic { get; set; }

        public DateTime? PlanBitis { get; set; }

        public TimeSpan Gecikme { get; set; }

        public TimeSpan TermindenSonrakiCalisma { get; set; }

        /// <summary>
        /// A zero or negative delay counts as on time.
        /// </summary>
        public bool TermineYetisiyor => Gecikme <= TimeSpan.Zero;

        public int YerlestirilenIsEmriSayisi => IsEmirleri.Count(x => x.Yerlestirildi);

        /// <summary>
        /// Counts only work orders whose Durum is exactly Hata; the comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public int HataliIsEmriSayisi => IsEmirleri.Count(x => x.Durum == "Hata");

        public string Durum { get; set; }

        public string OneriNotu { get; set; }

        /// <summary>
        /// Empty when there is no positive delay. Otherwise it shows whole total hours and the
        /// minute part, so 1 day 2 h 5 min gives 26:05.
        /// </summary>
        public string GecikmeMetni => Gecikme <= TimeSpan.Zero
            ? string.Empty
            : $"{(int)Gecikme.TotalHours:00}:{Gecikme.Minutes:00}";

        public List<OtomatikPlanlamaIsEmriSonucu> IsEmirleri { get; set; }

        public List<OzelVardiyaOnerisi> Oneriler { get; set; }

        /// <summary>
        /// With no suggestions this falls back to OneriNotu. Otherwise it joins each suggestion's
        /// Aciklama with a semicolon and a space, and OneriNotu is ignored.
        /// </summary>
        public string OneriMetni => Oneriler.Count == 0
            ? OneriNotu
            : string.Join("; ", Oneriler.Select(x => x.Aciklama));

        public OtomatikPlanlamaUretimSonucu()
        {
            UretimNo = string.Empty;
            UretimAciklamasi = string.Empty;
            Durum = string.Empty;
            OneriNotu = string.Empty;
            IsEmirleri = new List<OtomatikPlanlamaIsEmriSonucu>();
            Oneriler = new List<OzelVardiyaOnerisi>();
        }
    }
}
