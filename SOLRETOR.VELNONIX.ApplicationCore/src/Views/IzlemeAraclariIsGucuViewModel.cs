/*
 * Holds one row linking an operator, uretim, istasyon and operasyon by id and name, with three
 * TimeSpan durations and one masraf id, name and amount. Its property names use lower camel case,
 * so binding or serialising by name must use these exact spellings.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IzlemeAraclariIsGucuViewModel
    {
        public int operatorId { get; set; }
        public string operatorAdi { get; set; }

        public int uretimId { get; set; }
        public string uretimNo { get; set; }

        public int istasyonId { get; set; }
        public string istasyonAdi { get; set; }

        public int operasyonId { get; set; }
        public string operasyonAdi { get; set; }

        /// <summary>
        /// The three durations start as TimeSpan.Zero and are stored independently; nothing here
        /// relates aktifSure and pasifSure to planlananSure.
        /// </summary>
        public TimeSpan planlananSure { get; set; }
        public TimeSpan aktifSure { get; set; }
        public TimeSpan pasifSure { get; set; }

        public int masrafId { get; set; }
        public string masrafAdi { get; set; }
        public double masrafTutar { get; set; }

        public IzlemeAraclariIsGucuViewModel()
        {
            operatorAdi = string.Empty;
            uretimNo = string.Empty;
            istasyonAdi = string.Empty;
            operasyonAdi = string.Empty;
            masrafAdi = string.Empty;
        }
    }
}
