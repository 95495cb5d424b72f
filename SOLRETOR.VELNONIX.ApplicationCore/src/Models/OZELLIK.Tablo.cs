/*
 * Maps the OZELLIK table row for a property definition, keeping its options and its set
 * memberships in two lists filled with OZSECENEK and OZSETOZELLIK rows. EsitMi compares the
 * editable columns of two definitions. OzellikDegerViewModelNesnesineCevir pairs the definition
 * with a value string and the caller's permission codes to build an OzellikDegerDTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZELLIK")]
    public class OZELLIK
    {
        /// <summary>
        /// These are plain public fields, not mapped properties. The constructor sets both to empty
        /// lists, so they are not null after construction unless something reassigns them.
        /// </summary>
        public List<OZSETOZELLIK> OzellikSetiOzellikler;
        public List<OZSECENEK> OzellikSecenekleri;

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

        [Column("RENKKOD")]
        [MaxLength(50)]
        public string RENKKOD { get; set; }

        [Column("YETKI")]
        [MaxLength(50)]
        public string YETKI { get; set; }

        [Column("ARGB")]
        public int? ARGB { get; set; }

        [Column("YAZDIRMA")]
        public bool YAZDIRMA { get; set; }

        public OZELLIK()
        {
            OzellikSetiOzellikler = new List<OZSETOZELLIK>();
            OzellikSecenekleri = new List<OZSECENEK>();
        }

        /// <summary>
        /// Compares every column except ID, ARGB and the four creation and change audit columns,
        /// and a null model throws. Strings compare by value, so two null texts count as equal, and
        /// VREF.Equals treats two null values as equal.
        /// </summary>
        public bool EsitMi(OZELLIK model)
        {
            return (SIRALAMA == model.SIRALAMA && ACK == model.ACK && TUR == model.TUR && VTEXT == model.VTEXT &&
                   VREF.Equals(model.VREF) && AKTIF == model.AKTIF && RENKKOD == model.RENKKOD && YETKI == model.YETKI
                    && YAZDIRMA == model.YAZDIRMA);
        }

        /// <summary>
        /// Builds the display value for this property. A null ARGB becomes 0, and the options are
        /// carried over as OzellikSecenegi rows.
        /// </summary>
        public OzellikDegerDTO OzellikDegerViewModelNesnesineCevir(string deger, List<YetkiOzelKod> kullaniciYetkileri)
        {
            // Visible is true when YETKI is null or when any entry of kullaniciYetkileri has a Kod
            // equal to YETKI. With YETKI "A" and codes {"B","A"} it is true, and with {"B"} it is
            // false. When YETKI is set, kullaniciYetkileri must not be null. A null option list
            // gives a null Secenekler, not an empty one.
            return new OzellikDegerDTO()
            {
                Id = ID,
                Aciklama = ACK,
                Tur = (OzellikTur)TUR,
                Deger = deger,
                ARGB = ARGB ?? 0,
                Secenekler = OzellikSecenekleri?.Select(x => new OzellikSecenegi { Id = x.ID, OzellikId = x.OREF, Deger = x.ACK, Olusturan = x.OLUSTURAN, OlusturmaTarihi = x.OLUS_TRH, Degistiren = x.DEGISTIREN, DegistirmeTarihi = x.DEGIS_TRH, Aktif = x.AKTIF }).ToList(),
                Visible = (YETKI == null) || (kullaniciYetkileri.Any(x => x.Kod == YETKI))
            };

        }
    }
}
