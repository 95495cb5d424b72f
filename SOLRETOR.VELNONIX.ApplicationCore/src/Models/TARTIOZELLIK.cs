/*
 * Maps a TARTIOZELLIK row, a property definition whose options and set memberships sit in two
 * lists that the constructor starts empty. EsitMi compares its editable columns.
 * OzellikDegerViewModelNesnesineCevir pairs it with a value string to build a
 * TartiOzellikDegerDTO, with no permission check or colour value as in OZELLIK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTIOZELLIK")]
    public class TARTIOZELLIK
    {
        public List<TARTIOZSETOZELLIK> TartiOzellikSetiOzellikler;
        public List<TARTIOZSECENEK> TartiOzellikSecenekleri;

        [Column("ID")]
        public int ID { get; set; }

        [Column("SIRALAMA")]
        public short SIRALAMA { get; set; }

        [Column("ACK")]
        [Required]
        [Display(Name = "Açıklama")]
        [MaxLength(100)]
        public string ACK { get; set; }

        [Column("TUR")]
        public short TUR { get; set; }

        [Column("VTEXT")]
        [MaxLength(100)]
        public string VTEXT { get; set; }

        [Column("VREF")]
        public int? VREF { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }

        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        public TARTIOZELLIK()
        {
            TartiOzellikSetiOzellikler = new List<TARTIOZSETOZELLIK>();
            TartiOzellikSecenekleri = new List<TARTIOZSECENEK>();
        }

        /// <summary>
        /// Ignores ID and the four audit columns. VREF.Equals treats two nulls as equal, and a null
        /// model throws.
        /// </summary>
        public bool EsitMi(TARTIOZELLIK model)
        {
            return (SIRALAMA == model.SIRALAMA && ACK == model.ACK && TUR == model.TUR && VTEXT == model.VTEXT &&
                   VREF.Equals(model.VREF) && AKTIF == model.AKTIF);
        }

        /// <summary>
        /// Hands over TartiOzellikSecenekleri itself instead of projecting new option objects. It
        /// casts TUR to TartiOzellikTur without checking that the number is a defined member.
        /// </summary>
        public TartiOzellikDegerDTO OzellikDegerViewModelNesnesineCevir(string deger)
        {
            return new TartiOzellikDegerDTO()
            {
                ID = ID,
                ACK = ACK,
                TUR = (TartiOzellikTur)TUR,
                DEGER = deger,
                Secenekler = TartiOzellikSecenekleri,
            };
        }
    }
}
