/*
 * Holds a record's ERP link (a required database name and number of at most 50 characters each,
 * plus two short numbers) and a list of MalCikisFisSatiriSeriLot items.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class Kutu : KayitBilgisi
    {
        public int Id { get; set; }

        #region ERP_BAGLANTI

        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }

        public short FirmaNo { get; set; }

        public short DonemNo { get; set; }

        [Required]
        [MaxLength(50)]
        public string Numara { get; set; }

        #endregion

        public List<MalCikisFisSatiriSeriLot> MalCikisFisSatiriSeriLotlar { get; set; }

        public Kutu() : base()
        {
            // Starting with an empty list lets callers add items right after construction without
            // checking for null.
            MalCikisFisSatiriSeriLotlar = new List<MalCikisFisSatiriSeriLot>();
        }
    }
}
