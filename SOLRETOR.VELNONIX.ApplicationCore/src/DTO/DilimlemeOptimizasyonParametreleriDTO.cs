/*
 * Holds the settings for one optimisation run, with starting values given in the constructor.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemeOptimizasyonParametreleriDTO
        {
        public double BicakPayiCm { get; set; }
        public double KenarFireGenisligiCm { get; set; }
        public double KenarFireUzunlugu { get; set; }
        public double HatHizi { get; set; }
        public int MakineId { get; set; }
        public double HazirlikSuresi { get; set; }
        public double BicakAyarSuresi { get; set; }
        public double BobinDegisimSuresi { get; set; }
        public double EkSure { get; set; }
        public DateTime BaslangicTarihi { get; set; }

        public double BobinBirimMaliyeti { get; set; }

        /// <summary>
        /// MakineId, KenarFireUzunlugu and BobinBirimMaliyeti are not set here and start at zero;
        /// BicakPayiCm is set to zero explicitly.
        /// </summary>
        public DilimlemeOptimizasyonParametreleriDTO()
            {
            BicakPayiCm = 0.0;
            KenarFireGenisligiCm = 0.30;
            HatHizi = 30;
            HazirlikSuresi = 10;
            BicakAyarSuresi = 0.5;
            BobinDegisimSuresi = 3;
            EkSure = 0;
            // Read once at construction, in local time, so an instance that is kept for a while
            // carries the moment it was created.
            BaslangicTarihi = DateTime.Now;
            }
        }
    }
