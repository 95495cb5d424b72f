/*
 * Maps each row of UretilenBilesenKayitlari to an object holding two optional integer links, a
 * required text code, optional barcode and serial-lot text, a quantity, a user id and a creation
 * time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("UretilenBilesenKayitlari")]
    public class UretilenBilesenKayit
    {
        #region Properties

        [Column("Id")]
        public int Id { get; set; }

        [Column("MamulBilesenId")]
        public int? MamulBilesenId { get; set; }

        [Column("UretimMamulId")]
        public int? UretimMamulId { get; set; }

        /// <summary>
        /// RequiredAttribute rejects empty strings by default, so the empty value set by the
        /// constructor fails validation until a real code is assigned.
        /// </summary>
        [Column("BenzersizKod")]
        [Required]
        [MaxLength(60)]
        public string BenzersizKod { get; set; }

        [Column("Barkod")]
        [MaxLength(50)]
        public string Barkod { get; set; }

        [Column("SeriLotKodu")]
        [MaxLength(60)]
        public string SeriLotKodu { get; set; }

        [Column("Miktar")]
        public double Miktar { get; set; }

        [Column("KullaniciId")]
        public int KullaniciId { get; set; }

        /// <summary>
        /// This initializer runs before the constructor body and takes local time at object
        /// creation, not at save.
        /// </summary>
        [Column("OlusturmaTarihi")]
        public DateTime OlusturmaTarihi { get; set; } = DateTime.Now;

        #endregion

        #region Constructors

        public UretilenBilesenKayit()
        {
            BenzersizKod = string.Empty;
            Barkod = string.Empty;
            SeriLotKodu = string.Empty;
        }

        #endregion

    }
}
