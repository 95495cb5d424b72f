/*
 * Carries Idler and SatirIdleri lists with a SatisIadeFisiIslem; the constructor starts only Idler
 * empty, so SatirIdleri is null unless it is set.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.API.Models
{   
    public class SatisIrsaliyesindenSatisIadeFisiOlusturIstek
    {
        public List<int> Idler { get; set; }
        public List<int> SatirIdleri { get; set; }
        public SatisIadeFisiIslem Islem { get; set; }

        public SatisIrsaliyesindenSatisIadeFisiOlusturIstek()
        {
            Idler = new List<int>();
        }
    }
}
