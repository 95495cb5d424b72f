/*
 * Carries a price starting at 0.0 and the list Islemler, which is created empty so callers can
 * append without a null check.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class FiyatBirimDonusumBilgisi
        {
        public Double Fiyat { get; set; }
        public List<String> Islemler { get; set; }

        public FiyatBirimDonusumBilgisi()
            {
            Fiyat = 0.0;
            Islemler = new List<string>();
            }
        }
    }
