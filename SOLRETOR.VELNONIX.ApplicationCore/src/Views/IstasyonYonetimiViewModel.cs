/*
 * Summarises one Istasyon by id, number and name, with four int counts, GorevliPersonelSayisi, an
 * IstasyonKapaliMi flag and one total duration; System is imported for TimeSpan.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IstasyonYonetimiViewModel
    {
        public int IstasyonId { get; set; }
        public int IstasyonNo { get; set; }
        public string Istasyon { get; set; }
        public int AktifUretimAdedi { get; set; }
        public int ParktakiUretimAdedi { get; set; }
        public int PasifUretimAdedi { get; set; }
        public int SureciBekleyenUretimAdedi { get; set; }
        public int GorevliPersonelSayisi { get; set; }
        public bool IstasyonKapaliMi { get; set; }
        /// <summary>
        /// Starts as TimeSpan.Zero and, unlike the hour, minute and second ints of
        /// IstasyonIsEmriViewModel, can be added directly: 40 min plus 35 min gives 1 h 15 min.
        /// </summary>
        public TimeSpan BaslamamisToplamIstasyonSuresi { get; set; }

        public IstasyonYonetimiViewModel()
        {
            Istasyon = string.Empty;
        }
    }
}
