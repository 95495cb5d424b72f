/*
 * Three data types: SevkHariciVerileri wraps a query mode and a list of SevkHariciVeriSatiri rows,
 * each row extends HariciVeriDTO with a code and two optional ids, and HariciVeriTanimSecenegi is
 * an id, description and type option. Each constructor initialises its list or string, so a new
 * instance holds no null there.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SevkHariciVerileri
    {
        public SevkHariciVerileri()
        {
            Veriler = new List<SevkHariciVeriSatiri>();
        }

        public HariciVeriSorguModu Mod { get; set; }

        public List<SevkHariciVeriSatiri> Veriler { get; set; }
    }

    public class SevkHariciVeriSatiri : HariciVeriDTO
    {
        public SevkHariciVeriSatiri()
        {
            Kod = string.Empty;
        }

        public string Kod { get; set; }
        /// <summary>
        /// Both ids are nullable, so a row can point at either, both or neither.
        /// </summary>
        public int? UretimMamulId { get; set; }
        public int? UretimSarfId { get; set; }
    }

    public class HariciVeriTanimSecenegi
    {
        public HariciVeriTanimSecenegi()
        {
            Aciklama = string.Empty;
        }

        public int Id { get; set; }
        public string Aciklama { get; set; }
        public HariciVeriTanimTuru Tur { get; set; }
    }
}
