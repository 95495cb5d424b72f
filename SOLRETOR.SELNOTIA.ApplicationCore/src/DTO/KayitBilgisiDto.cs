/*
 * Holds creation and last change audit data for a record, with the change fields null and the
 * status zero until they are set.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class KayitBilgisiDto
    {
        public int OlusturanId { get; set; }

        public DateTime OlusturmaTarihi { get; set; }

        public int? DegistirenId { get; set; } = null;

        public DateTime? DegistirmeTarihi { get; set; } = null;

        public int KayitStatusu { get; set; } = 0;

        /// <summary>
        /// Copies all five values from the model, overwriting anything already set; change fields
        /// that are null on the source become null here.
        /// </summary>
        public void KayitBilgisiAta(KayitBilgisi kayitBilgisi)
        {
            OlusturanId = kayitBilgisi.OlusturanId;
            OlusturmaTarihi = kayitBilgisi.OlusturmaTarihi;
            DegistirenId = kayitBilgisi.DegistirenId;
            DegistirmeTarihi = kayitBilgisi.DegistirmeTarihi;
            KayitStatusu = kayitBilgisi.KayitStatusu;
        }
    }
}
