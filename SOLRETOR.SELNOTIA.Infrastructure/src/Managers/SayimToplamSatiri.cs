/*
 * Pairs a SayimFisSatiri record with a SayimMiktari total, a nullable OrtakBirimId and a list of
 * SayimToplamIzlemesi entries.
 */
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class SayimToplamSatiri
    {
        public SayimFisSatiri Ornek { get; set; }
        public int? OrtakBirimId { get; set; }
        public double SayimMiktari { get; set; }
        public List<SayimToplamIzlemesi> Izlemeler { get; set; }

        public SayimToplamSatiri(SayimFisSatiri ornek)
        {
            Ornek = ornek;
            // Starts empty so entries can be added without a null check.
            Izlemeler = [];
        }
    }
}
