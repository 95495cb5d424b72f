/*
 * Entity mapped by data annotations to the PROSESKALITEFORM table. It holds a reference to a
 * KontrolFormGrubu and two child lists. The constructor fills both text fields with empty strings
 * and creates empty child lists, so callers can add to Alanlar and Girisler on a new instance
 * without null checks.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PROSESKALITEFORM")]
    public class ProsesKaliteKontrolFormu
    {
        #region Ana Bilgiler
        [Column("ID")]
        public int Id { get; set; }
        /// <summary>
        /// The property name differs from its column. It is stored in FORMTURUID and pairs with the
        /// KontrolFormGrubu navigation below.
        /// </summary>
        [Column("FORMTURUID")]
        public int KontrolFormGrubuId { get; set; }
        /// <summary>
        /// Required, with at most 200 characters. ToString returns this value, so it is also the
        /// text shown wherever the form is displayed.
        /// </summary>
        [Required, MaxLength(200), Column("ACK")]
        public string Aciklama { get; set; }
        [Column("MAMULRESIMLERINIGOSTER")]
        public bool MamulGorselleriniGoruntule { get; set; }
        [Column("OZELLIKLERIGORUNTULE")]
        public bool OzellikleriGoruntule { get; set; }
        [MaxLength(100), Column("YETKI")]
        public string YetkiKodu { get; set; }
        /// <summary>
        /// The constructor does not set this, so a new form starts with Aktif false.
        /// </summary>
        [Column("AKTIF")]
        public bool Aktif { get; set; }
        #endregion

        #region Navigational Properties
        public KontrolFormGrubu KontrolFormGrubu { get; set; }
        public List<ProsesKaliteKontrolFormAlani> Alanlar { get; set; }
        public List<ProsesKaliteKontrolFormGirisi> Girisler { get; set; }        
        #endregion
        public ProsesKaliteKontrolFormu()
        {
            this.Aciklama = string.Empty;

            this.YetkiKodu = string.Empty;
            this.Alanlar = new List<ProsesKaliteKontrolFormAlani>();
            this.Girisler = new List<ProsesKaliteKontrolFormGirisi>();
        }


        public override string ToString()
        {
            return this.Aciklama;
        }
    }
}
