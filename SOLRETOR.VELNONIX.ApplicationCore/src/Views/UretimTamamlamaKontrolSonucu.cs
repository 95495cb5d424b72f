/*
 * Collects check results in three string lists, and only Engeller affects TamamlanabilirMi.
 */
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimTamamlamaKontrolSonucu
    {
        public List<string> Engeller { get; set; }
        public List<string> Uyarilar { get; set; }
        public List<string> UretimdenGirisMiktarFarklari { get; set; }

        /// <summary>
        /// True exactly when Engeller is empty; one entry makes it false, and the other two lists
        /// never count. If Engeller is set to null, Any throws ArgumentNullException.
        /// </summary>
        public bool TamamlanabilirMi
        {
            get { return !Engeller.Any(); }
        }

        public UretimTamamlamaKontrolSonucu()
        {
            Engeller = new List<string>();
            Uyarilar = new List<string>();
            UretimdenGirisMiktarFarklari = new List<string>();
        }
    }
}
