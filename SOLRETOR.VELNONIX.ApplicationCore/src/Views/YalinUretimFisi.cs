/*
 * Flattens one UretimFis into a single row: its Mamul, the linked Siparis and Cari, document
 * numbers, six free Aciklama fields and the Siparis quantity; the class only holds values.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
        public class YalinUretimFisi
        {
            public int FisId { get; set; }
            public UretimFisTur Tur { get; set; }
            public int UretimMamulId { get; set; }
            public string MamulKodu { get; set; }
            public string MamulAciklamasi { get; set; }
            /// <summary>
            /// SiparisTarihi is non-nullable while TerminTarihi is nullable, so only TerminTarihi
            /// can express a missing date; an unset SiparisTarihi reads as DateTime.MinValue.
            /// </summary>
            public DateTime SiparisTarihi { get; set; }
            public string BelgeNo { get; set; }
            public string CariKod { get; set; }
            public string CariUnvan { get; set; }
            /// <summary>
            /// SiparisId and SiparisSatirId are plain ints, so a row without a Siparis holds zero
            /// here, not null.
            /// </summary>
            public int SiparisId { get; set; }
            public int SiparisSatirId { get; set; }
            public string SiparisNo { get; set; }
            public DateTime? TerminTarihi { get; set; }
            public string MusteriSiparisNo { get; set; }
            public string DokumanIzlemeNo { get; set; }
            public string Aciklama1 { get; set; }
            public string Aciklama2 { get; set; }
            public string Aciklama3 { get; set; }
            public string Aciklama4 { get; set; }
            public string Aciklama5 { get; set; }
            public string Aciklama6 { get; set; }
            public double SiparisMiktari { get; set; }
            public string SatirAciklamasi { get; set; }

            /// <summary>
            /// All fifteen strings start empty, so none is null until it is reassigned.
            /// </summary>
            public YalinUretimFisi()
            {
                MamulKodu = string.Empty;
                MamulAciklamasi = string.Empty;
                BelgeNo = string.Empty;
                CariKod = string.Empty;
                CariUnvan = string.Empty;
                SiparisNo = string.Empty;
                MusteriSiparisNo = string.Empty;
                DokumanIzlemeNo = string.Empty;
                Aciklama1 = string.Empty;
                Aciklama2 = string.Empty;
                Aciklama3 = string.Empty;
                Aciklama4 = string.Empty;
                Aciklama5 = string.Empty;
                Aciklama6 = string.Empty;
                SatirAciklamasi = string.Empty;
            }
        }
    

}
