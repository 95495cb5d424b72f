/*
 * Request to add many customers, each with an optional shipment address, to a route plan,
 * optionally placed relative to a target location by the Konum setting.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{


    public class RutPlaniLokasyonTopluEkleIstek
    {
        [Required]
        public int RutPlaniId { get; set; }

        /// <summary>
        /// The target location and the position are both nullable, so placement can be left unset.
        /// </summary>
        public int? HedefLokasyonId { get; set; }

        public EklemeKonumu? Konum { get; set; }

        [Required]
        public List<RutPlaniLokasyonTopluEkleIstekCari> Lokasyonlar { get; set; }

        public RutPlaniLokasyonTopluEkleIstek()
        {
            Lokasyonlar = [];
        }
    }

    public class RutPlaniLokasyonTopluEkleIstekCari
    {
        public int CariId { get; set; }

        public int? SevkiyatAdresiId { get; set; }
    }
}
