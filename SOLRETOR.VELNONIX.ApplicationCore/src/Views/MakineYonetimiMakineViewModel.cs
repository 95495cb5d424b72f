/*
 * Holds one machine row: identity texts, a waiting count, fill ratio, capacity, total running
 * time, time left to maintenance, status, active flag, speed values, a production multiplier, and
 * group and type names.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class MakineYonetimiMakineViewModel
    {
        public int MakineId { get; set; }

        public string MakineKod { get; set; }

        public string MakineAciklama { get; set; }

        public string MakineSeriNo { get; set; }

        public int SureciBekleyenMakineAdedi { get; set; }

        public double DolulukOrani { get; set; }

        public double Kapasite { get; set; }

        /// <summary>
        /// Both durations start at zero, matching the TimeSpan default, so an unset row shows
        /// 00:00:00 rather than an arbitrary value.
        /// </summary>
        public TimeSpan ToplamCalismaSuresi { get; set; } = TimeSpan.Zero;

        public TimeSpan BakimaKalanSure { get; set; } = TimeSpan.Zero;

        public short Durum { get; set; }

        public bool Aktif { get; set; }

        public double DevirHizi { get; set; }

        public string DevirHizlari { get; set; }

        public double UretimCarpani { get; set; }

        public string MakineGrup { get; set; }

        public string MakineTur { get; set; }

        /// <summary>
        /// Each of the six string properties starts empty; the numbers, Durum and Aktif keep their
        /// defaults of 0 and false.
        /// </summary>
        public MakineYonetimiMakineViewModel()
        {
            MakineKod = string.Empty;
            MakineAciklama = string.Empty;
            MakineSeriNo = string.Empty;
            DevirHizlari = string.Empty;
            MakineGrup = string.Empty;
            MakineTur = string.Empty;
        }
    }
}
