/*
 * Holds a machine's identity texts, its speed and a running time stored as separate day, hour,
 * minute and second counts.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class MakineCalismaSuresiViewModel
    {
        public int Id { get; set; }

        public string Kod { get; set; }

        public string Aciklama { get; set; }

        public string SeriNo { get; set; }

        public double DevirHizi { get; set; }

        public int SureGun { get; set; }

        public int SureSaat { get; set; }

        public int SureDakika { get; set; }

        public int SureSaniye { get; set; }

        /// <summary>
        /// Rebuilt from the four parts on every read. For example 1, 2, 30, 0 gives 1.02:30:00, and
        /// out-of-range parts roll over, so 0, 0, 90, 0 gives 01:30:00.
        /// </summary>
        public TimeSpan Sure => new TimeSpan(SureGun, SureSaat, SureDakika, SureSaniye);

        public MakineCalismaSuresiViewModel()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            SeriNo = string.Empty;
        }
    }
}
