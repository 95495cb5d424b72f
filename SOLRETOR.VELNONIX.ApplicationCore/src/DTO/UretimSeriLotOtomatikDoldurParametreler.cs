/*
 * Carries a UretimSeriLotOtomatikDoldurSiralama value and five lists: UretimSeriLot rows,
 * SeriLotPlanlanan rows, two lists of UretimSeriLotEkraniSarfSatiri and slip ids. All five lists
 * start empty. MevcutSatirlariAl merges the first two through their shared ISeriLotSatiri type.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimSeriLotOtomatikDoldurParametreler
    {
        public UretimSeriLotOtomatikDoldurSiralama Siralama { get; set; }
        public List<UretimSeriLot> UretimSeriLotlar { get; set; }
        public List<SeriLotPlanlanan> PlanlananSeriLotlar { get; set; }
        public List<UretimSeriLotEkraniSarfSatiri> Sarflar { get; set; }
        public List<UretimSeriLotEkraniSarfSatiri> Fireler { get; set; }
        public List<int> UretimFisIdleri { get; set; }

        public UretimSeriLotOtomatikDoldurParametreler()
        {
            UretimSeriLotlar = new List<UretimSeriLot>();
            PlanlananSeriLotlar = new List<SeriLotPlanlanan>();
            Sarflar = new List<UretimSeriLotEkraniSarfSatiri>();
            Fireler = new List<UretimSeriLotEkraniSarfSatiri>();
            UretimFisIdleri = new List<int>();
        }

        /// <summary>
        /// Planlanan seri/lotları ve üretim seri/lotlarını tek bir listede toplar.
        /// </summary>
        public List<ISeriLotSatiri> MevcutSatirlariAl()
        {
            // Builds a new list on each call, with planned rows first and then UretimSeriLotlar,
            // so changing it leaves both source lists alone, though the row objects are shared.
            // For example, 2 planned and 3 production rows give 5 items, with the planned ones at
            // index 0 and 1. A list set to null makes AddRange throw.
            var satirlar = new List<ISeriLotSatiri>();
            satirlar.AddRange(PlanlananSeriLotlar);
            satirlar.AddRange(UretimSeriLotlar);
            return satirlar;
        }
    }
}
