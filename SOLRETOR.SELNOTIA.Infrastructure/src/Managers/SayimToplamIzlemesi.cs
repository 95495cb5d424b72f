/*
 * Pairs a SayimFisSatiriIzleme record with a SayimMiktari total; the constructor sets only Ornek,
 * leaving SayimMiktari at zero.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class SayimToplamIzlemesi
    {
        public SayimFisSatiriIzleme Ornek { get; set; }
        public double SayimMiktari { get; set; }

        public SayimToplamIzlemesi(SayimFisSatiriIzleme ornek)
        {
            Ornek = ornek;
        }
    }
}
