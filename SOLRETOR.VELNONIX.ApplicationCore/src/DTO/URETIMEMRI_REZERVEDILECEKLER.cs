/*
 * Holds one row keyed by URETIMDETAYID and MALZEMEREF, with KOD, ACK, unit, quantity and warehouse
 * fields, several reservation amounts, and the URETIMREFERANSI, URETIMNO and two dates. The
 * constructor only replaces null strings with empty ones.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class URETIMEMRI_REZERVEDILECEKLER
    {
        public int URETIMDETAYID { get; set; }
        public int MALZEMEREF { get; set; }
        public string KOD { get; set; }
        public string ACK { get; set; }
        public int BIRIMREF { get; set; }
        public string BIRIM { get; set; }
        public double MIKTAR { get; set; }
        public string AMBAR { get; set; }
        public double REZERVEDILEBILIR { get; set; }
        public double REZERVEDILEN { get; set; }//REZERVEDILEBILIR alanını rezerve etmek için kullanılır
		public double TUMREZERVEDILENLER { get; set; }
		public double AMBARKALAN { get; set; }
        public int URETIMREFERANSI { get; set; }
        public string URETIMNO { get; set; }        
        public DateTime URETIMTARIH { get; set; }
        public DateTime TERMINTARIH { get; set; }

        /// <summary>
        /// The five strings start empty. The doubles start at 0, and both DateTime fields start at
        /// DateTime.MinValue until assigned.
        /// </summary>
        public URETIMEMRI_REZERVEDILECEKLER()
        {
            KOD = string.Empty;
            ACK = string.Empty;
            BIRIM = string.Empty;
            AMBAR = string.Empty;
            URETIMNO = string.Empty;
        }
    }
}
