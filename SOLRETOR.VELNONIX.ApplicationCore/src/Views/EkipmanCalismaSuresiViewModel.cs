/*
 * Equipment running-time row that stores its duration as four integer parts.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class EkipmanCalismaSuresiViewModel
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
        /// Built from the parts on every read. The TimeSpan constructor carries overflow upward, so
        /// SureSaat = 30 with SureGun = 0 reads as 1 day 6 hours.
        /// </summary>
        public TimeSpan Sure { get => new TimeSpan(SureGun, SureSaat, SureDakika, SureSaniye); }

        public EkipmanCalismaSuresiViewModel()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            SeriNo = string.Empty;
        }
    }
}
