/*
 * Combines values from two sources, grouped as the comments below show, with a TanimId added from
 * the interface, and maps IsDiscard to a display label.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class HariciVeriDTO
        {
        //  POS'tan Gelen
        public int Id { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string Malzeme { get; set; }
        /// <summary>
        /// Miktar is a decimal, unlike the double quantities in the other DTOs.
        /// </summary>
        public decimal Miktar { get; set; }

        // SQL View'dan Gelen
        public DateTime? Tarih { get; set; }
        public int ProductionId { get; set; }
        public string LotNo { get; set; }
        public string BatchNo { get; set; }
        public int UrunId { get; set; }
        public string UrunKodu { get; set; }
        public string UrunAdi { get; set; }
        public int Vardiya { get; set; }
        public int? IsDiscard { get; set; }

        // IsDiscard Ek Info

        public string IsDiscardAdi
            {
            get
                {
                // Null gives an empty label. A value of 1 gives "MAHYA", and any other value,
                // including 0 or 2, gives "KİREMİT".
                if (IsDiscard == null)
                    {
                    return string.Empty;
                    }

                return (IsDiscard != 1) ? "KİREMİT" : "MAHYA";
                }
            }

        // Arayüzden Eklenen
        public int TanimId { get; set; }

        /// <summary>
        /// Tarih and IsDiscard stay null until they are set, so IsDiscardAdi starts empty.
        /// </summary>
        public HariciVeriDTO()
            {
            this.MalzemeKodu = string.Empty;
            this.Malzeme = string.Empty;
            this.LotNo = string.Empty;
            this.BatchNo = string.Empty;
            this.UrunKodu = string.Empty;
            this.UrunAdi = string.Empty;
            }
        }
    }
