/*
 * Barcode template made of a description and its field list, which AkilliBarkodOkuyucu.Oku walks
 * in list order, producing one result per field.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class BarkodSablonu
    {
        public int Id { get; set; }

        [Required, MaxLength(100)]
        public string Aciklama { get; set; }

        public List<BarkodSablonAlani> Alanlar { get; set; }

        public BarkodSablonu()
        {
            Aciklama = null;
            Alanlar = new List<BarkodSablonAlani>();
        }
    }
}
