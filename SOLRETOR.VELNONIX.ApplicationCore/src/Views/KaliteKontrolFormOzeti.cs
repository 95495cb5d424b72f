/*
 * Summarises one form by FormId, FormAdi, KontrolFormGrubuId and FormTuru, with Tanimli and
 * KontrolEdildi flags, a KayitSayisi count, and SonSonuc and SonKontrolTarihi.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KaliteKontrolFormOzeti
    {
        public int FormId { get; set; }
        public string FormAdi { get; set; }
        public int KontrolFormGrubuId { get; set; }
        public string FormTuru { get; set; }
        public bool Tanimli { get; set; }
        public int KayitSayisi { get; set; }
        public bool KontrolEdildi { get; set; }
        /// <summary>
        /// Both are nullable, so a form with no record can report null here, which is distinct from
        /// the enum's underlying value 0.
        /// </summary>
        public ProsesKaliteKontrolFormGirisiSonuc? SonSonuc { get; set; }
        public DateTime? SonKontrolTarihi { get; set; }

        public KaliteKontrolFormOzeti()
        {
            FormAdi = string.Empty;
            FormTuru = string.Empty;
        }
    }
}
