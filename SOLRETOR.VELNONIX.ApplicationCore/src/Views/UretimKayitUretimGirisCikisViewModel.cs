/*
 * Holds one row of production entries with quantities, the Ret and Sevk kinds, ids that link it to
 * an operation, station and IsEmri, display names, and cost figures; it stores values and computes
 * none of them.
 */
using System;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimKayitUretimGirisCikisViewModel
    {
        public int Id { get; set; }
        /// <summary>
        /// Tarih and OlusturmaTarihi are nullable, so a row may carry no date and readers must
        /// handle null.
        /// </summary>
        public DateTime? Tarih { get; set; }
        public DateTime? OlusturmaTarihi { get; set; }
        public double Miktar { get; set; }
        public double RetMiktar { get; set; }
        public double RevizeMiktar { get; set; }
        public ParcaliUretimRetTuru RetTuru { get; set; }
        public string Aciklama { get; set; }
        public int OperasyonId { get; set; }
        public int OperasyonSirasi { get; set; }
        public int IstasyonId { get; set; }
        public int KayitId { get; set; }
        public int IsEmriId { get; set; }
        public double SevkEdilenMiktar { get; set; }
        public string VardiyaAciklama { get; set; }
        public string BolumAdi { get; set; }
        public string OperatorAdi { get; set; }
        public string MakineAdi { get; set; }
        public string OlusturanKullanici { get; set; }
        public ParcaliUretimSevkTuru SevkTuru { get; set; }
        /// <summary>
        /// ToplamMaliyet, BirimMaliyet and their Doviz counterparts are set independently, so
        /// keeping them consistent with Miktar is up to whoever fills the row.
        /// </summary>
        public double ToplamMaliyet { get; set; }
        public double ToplamMaliyetDoviz { get; set; }
        public double BirimMaliyet { get; set; }
        public double BirimMaliyetDoviz { get; set; }

        /// <summary>
        /// Only the six strings are set here; numbers start at zero and the enums at their zero
        /// value.
        /// </summary>
        public UretimKayitUretimGirisCikisViewModel()
        {
            Aciklama = string.Empty;
            VardiyaAciklama = string.Empty;
            BolumAdi = string.Empty;
            OperatorAdi = string.Empty;
            MakineAdi = string.Empty;
            OlusturanKullanici = string.Empty;
        }
    }
}
