/*
 * List row with a processed flag, three slip ids and numbers, record and processing dates,
 * production and user details, and a GUID string. The constructor empties all nine strings.
 * KayitTarihi is not nullable and reads DateTime.MinValue if unset, while FisIslemeTarihi is
 * nullable and can stay null.
 */
using System;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimFisiListeSatirViewModel
    {
        public UretimFisiListeSatirViewModel()
        {
            UretimdenGirisFisiNo = string.Empty;
            SarfFisiNo = string.Empty;
            FireFisiNo = string.Empty;
            UretimNo = string.Empty;
            UretimBelgeNo = string.Empty;
            UretimAciklama = string.Empty;
            SevkFisiIzlemeNo = string.Empty;
            Kullanici = string.Empty;
            GUID = string.Empty;
        }

        public bool Islendi { get; set; }
        /// <summary>
        /// These ids are non-nullable ints, so an unset one reads 0 rather than null.
        /// </summary>
        public int UretimdenGirisFisiId { get; set; }
        public int SarfFisiId { get; set; }
        public int FireFisiId { get; set; }
        public string UretimdenGirisFisiNo { get; set; }
        public string SarfFisiNo { get; set; }
        public string FireFisiNo { get; set; }
        public DateTime KayitTarihi { get; set; }
        public DateTime? FisIslemeTarihi { get; set; }
        public string UretimNo { get; set; }
        public string UretimBelgeNo { get; set; }
        public string UretimAciklama { get; set; }
        public string SevkFisiIzlemeNo { get; set; }
        public int KullaniciId { get; set; }
        public string Kullanici { get; set; }
        /// <summary>
        /// Held as a string, not a Guid, so no format is checked on assignment.
        /// </summary>
        public string GUID { get; set; }
    }
}
