/*
 * Carries the inputs for one number generation: the dates that date parts render, and the daily
 * counter records that generation reads and appends to.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text
{
    public class IzlemeNumarasiOlusturDegerler
    {
        public DateTime Tarih { get; set; }

        public DateTime FisTarihi { get; set; }

        public List<IzlemeNumarasiSablonuGunlukSonNumara> GunlukSonNumaralar { get; set; }
    }
}
