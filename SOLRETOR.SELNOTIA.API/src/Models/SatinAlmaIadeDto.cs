/*
 * Defines two requests that each carry Idler and SatirIdleri lists, one with a
 * SatinAlmaIadeFisiIslem and one with a required MalKabulFisi.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.API.Models
{   
    public class SatinAlmaIrsaliyesindenSatinAlmaIadeFisiOlusturIstek
    {
        public List<int> Idler { get; set; }
        public List<int> SatirIdleri { get; set; }
        public SatinAlmaIadeFisiIslem Islem { get; set; }

        /// <summary>
        /// Only Idler starts empty; SatirIdleri stays null unless it is set.
        /// </summary>
        public SatinAlmaIrsaliyesindenSatinAlmaIadeFisiOlusturIstek()
        {
            Idler = new List<int>();
        }
    }
    public class SatinalmaSiparisindenMalKabulFisiOlusturIstek
    {
        /// <summary>
        /// Code that creates this object must set MalKabulFisi in its object initializer.
        /// </summary>
        public required MalKabulFisi MalKabulFisi { get; set; }
        public List<int> Idler { get; set; }
        public List<int> SatirIdleri { get; set; }

        public SatinalmaSiparisindenMalKabulFisiOlusturIstek()
        {
            Idler = new List<int>();
        }
    }
}
