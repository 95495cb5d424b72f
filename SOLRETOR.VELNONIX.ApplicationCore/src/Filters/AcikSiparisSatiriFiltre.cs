/*
 * Carries the criteria for listing open order lines: a date window, material selections with two
 * multipliers each, an all-materials switch with excluded ids, and two display flags. A new
 * instance covers the last 15 days through today, with empty lists and both flags set to true.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class AcikSiparisSatiriFiltre
    {
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public List<AcikSiparisMalzemesi> Malzemeler { get; set; }
        public bool TumMalzemeler { get; set; }
        public List<int> HaricMalzemeIdler { get; set; }
        public bool KapananSatirlariGosterme { get; set; }
        public bool TumuUretilenleriGosterme { get; set; }

        public AcikSiparisSatiriFiltre()
        {
            BaslangicTarihi = DateTime.Today.AddDays(-15);
            BitisTarihi = DateTime.Today;
            Malzemeler = new List<AcikSiparisMalzemesi>();
            HaricMalzemeIdler = new List<int>();
            KapananSatirlariGosterme = true;
            TumuUretilenleriGosterme = true;
        }
    }

    public class AcikSiparisMalzemesi
    {
        public int MalzemeId { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
    }


}
