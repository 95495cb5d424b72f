/*
 * Equipment management row holding identity, occupancy ratio, status, active flag, speed and
 * production multiplier, plus two durations. The durations start at zero and the strings start
 * empty, so a fresh instance has no nulls.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class EkipmanYonetimViewModel
    {
        public int EkipmanId { get; set; }
        public string EkipmanKod { get; set; }
        public string EkipmanAciklama { get; set; }
        public string EkipmanSeriNo { get; set; }
        public double DolulukOrani { get; set; }
        public short Durum { get; set; }
        public bool Aktif { get; set; }
        public double DevirHizi { get; set; }
        public double UretimCarpani { get; set; }
        public TimeSpan ToplamCalismaSuresi { get; set; } = TimeSpan.Zero;
        public TimeSpan BakimaKalanSure { get; set; } = TimeSpan.Zero;

        public EkipmanYonetimViewModel()
        {
            EkipmanKod = string.Empty;
            EkipmanAciklama = string.Empty;
            EkipmanSeriNo = string.Empty;
        }
    }
}
