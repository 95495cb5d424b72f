/*
 * Carries the inputs for one cost lookup: the cost type, firm and period numbers, an optional
 * warehouse number, material and unit ids, quantity, sub-recipe id and date.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class MaliyetAlmaBilgileri
    {
        public SarfMaliyetTuru MaliyetTuru { get; set; }
        
        public short FirmaNo { get; set; }
       
        public short DonemNo { get; set; }
       
        /// <summary>
        /// Nullable, so "no warehouse" stays distinct from warehouse 0.
        /// </summary>
        public short? AmbarNo { get; set; }
       
        public int MalzemeId { get; set; }
       
        public int BirimId { get; set; }
       
        public double Miktar { get; set; }

        public int AltReceteId { get; set; }

        /// <summary>
        /// There is no constructor, so Tarih stays DateTime.MinValue unless a caller sets it.
        /// </summary>
        public System.DateTime Tarih { get; set; }
    }
}
