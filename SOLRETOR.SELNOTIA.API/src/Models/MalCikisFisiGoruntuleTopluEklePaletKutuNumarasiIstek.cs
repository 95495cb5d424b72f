/*
 * Groups a MalCikisFisi, nullable PaletId and KutuId, and an integer list into one object.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class MalCikisFisiGoruntuleTopluEklePaletKutuNumarasiIstek
    {
        public MalCikisFisi Fis { get; set; }
        public int? PaletId { get; set; }
        public int? KutuId { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null unless set.
        /// </summary>
        public List<int> SatirIndeksleri { get; set; }
    }
}
