/*
 * Defines two requests that each carry a slip, Idler, SatirIdleri and SecilenReceteler DTOs, and a
 * response that returns a SevkiyatPlaniFisi with a ReceteSecimiGerekli flag and
 * SecilecekReceteler.
 */
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class SatisSiparisindenSevkiyatPlaniFisiOlusturIstek
    {
        public SevkiyatPlaniFisi Fis { get; set; }
        public List<int> Idler { get; set; }
        public List<int> SatirIdleri { get; set; }
        public List<ApplicationCore.DTO.SevkiyatPlaniFisSatiriSecilenReceteDto> SecilenReceteler { get; set; }

        /// <summary>
        /// Only Idler starts empty; SatirIdleri and SecilenReceteler stay null unless they are set.
        /// </summary>
        public SatisSiparisindenSevkiyatPlaniFisiOlusturIstek()
        {
            Idler = new List<int>();
        }
    }

    public class SatisSiparisindenMalCikisFisiOlusturIstek
    {
        /// <summary>
        /// The required modifier makes object initializers set MalCikisFisi, unlike Fis in the
        /// class above.
        /// </summary>
        public required MalCikisFisi MalCikisFisi { get; set; }
        public List<int> Idler { get; set; }
        public List<int> SatirIdleri { get; set; }
        public List<ApplicationCore.DTO.MalCikisFisSatiriSecilenReceteDto> SecilenReceteler { get; set; }

        public SatisSiparisindenMalCikisFisiOlusturIstek()
        {
            Idler = new List<int>();
        }
    }

    /// <summary>
    /// This class has no constructor or initializers, so Fis and SecilecekReceteler are null and
    /// ReceteSecimiGerekli is false until they are set.
    /// </summary>
    public class SatisSiparisindenSevkiyatPlaniFisiOlusturCevap
    {
        public SevkiyatPlaniFisi Fis { get; set; }
        public bool ReceteSecimiGerekli { get; set; }
        public List<ApplicationCore.DTO.SevkiyatPlaniFisSatiriReceteSecimIstegiDto> SecilecekReceteler { get; set; }
    }
}
