/*
 * Holds one stored row with its own Id, its parent's SayimFisSatiriIzlemeId, two pairs of ERP ids
 * and a Miktar quantity, plus two navigation references that start out null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SayimFisSatiriIzlemeKaynak
    {

        #region Database Stored Field

        public int Id { get; set; }

        public int SayimFisSatiriIzlemeId { get; set; }


        public int KaynakStokFisSatiriErpId { get; set; }
        public int KaynakSeriLotHareketiErpId { get; set; }

        public int StokFisSatiriErpId { get; set; }
        public int SeriLotHareketiErpId { get; set; }




        public double Miktar { get; set; }

        #endregion


        #region Virtual Fields

        public SayimFisSatiriIzleme SayimFisSatiriIzleme { get; set; }



        /// <summary>
        /// No id property in this class refers to this reference, and it stays null until other
        /// code assigns it.
        /// </summary>
        public MalzemeIzlemeHareketi MalzemeIzlemeHareketi { get; set; }

        #endregion
        public SayimFisSatiriIzlemeKaynak()
        {

            SayimFisSatiriIzleme = null;
            MalzemeIzlemeHareketi = null;
      
        }

    }
}
