/*
 * Describes one suggested special shift at a station between Baslangic and Bitis, linked to a
 * production, work order and operation, with an optional OzelVardiyaId. Sure, SaatAraligi and
 * SureMetni derive from the two times and combine into Aciklama. OtomatikPlanlamaUretimSonucu
 * joins those Aciklama lines into its suggestion text.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class OzelVardiyaOnerisi
    {
        public int UretimId { get; set; }

        public string UretimNo { get; set; }

        public int IsEmriId { get; set; }

        public int OperasyonSirasi { get; set; }

        public string OperasyonAdi { get; set; }

        public int IstasyonId { get; set; }

        public string IstasyonAdi { get; set; }

        public OzelVardiyaTuru Tur { get; set; }

        public DateTime Baslangic { get; set; }

        public DateTime Bitis { get; set; }

        public int? OzelVardiyaId { get; set; }

        public TimeSpan Sure => Bitis - Baslangic;

        /// <summary>
        /// When the end falls on the start's calendar day, only the end's time is printed. A shift
        /// from 22:00 to 02:00 the next day prints both full date-times.
        /// </summary>
        public string SaatAraligi => Baslangic.ToString("dd.MM.yyyy HH:mm") + " - " + (Bitis.Date == Baslangic.Date ? Bitis.ToString("HH:mm") : Bitis.ToString("dd.MM.yyyy HH:mm"));

        /// <summary>
        /// Uses total hours, so a 26-hour span reads 26:00 rather than 02:00.
        /// </summary>
        public string SureMetni => $"{(int)Sure.TotalHours:00}:{Sure.Minutes:00}";

        public string Aciklama => IstasyonAdi + ": " + SaatAraligi + " (" + SureMetni + " sa)";

        public string TurAciklamasi => Tur.ToDisplayString();

        public OzelVardiyaOnerisi()
        {
            UretimNo = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
        }
    }
}
