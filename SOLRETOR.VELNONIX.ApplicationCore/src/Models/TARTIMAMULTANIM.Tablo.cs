/*
 * Maps a TARTIMAMULTANIM row that ties RECETEID, MAMULID and OZELLIKSETID to SEVKBIRIM and to a
 * block of optional text columns. Its option rows are kept in TartiOzellikSecenekleri, which the
 * constructor starts empty. EsitMi compares the stored columns one by one and is the class's only
 * behaviour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTIMAMULTANIM")]
    public class TARTIMAMULTANIM
    {
        public List<TARTIOZSECENEK> TartiOzellikSecenekleri;

        [Column("ID")]
        public int ID { get; set; }
        [Column("RECETEID")]
        public int RECETEID { get; set; }
        [Column("MAMULID")]
        public int MAMULID { get; set; }
        [Column("OZELLIKSETID")]
        public int OZELLIKSETID { get; set; }
        /// <summary>
        /// SEVKBIRIM is the only required column in this class and is capped at 20 characters.
        /// MAMULKODU and OZELLIKSETACK carry no length limit here.
        /// </summary>
        [Column("SEVKBIRIM")]
        [Required]
        [MaxLength(20)]
        public string SEVKBIRIM { get; set; }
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
        [Column("MAMULKODU")]
        public string MAMULKODU { get; set; }
        [Column("OZELLIKSETACK")]
        public string OZELLIKSETACK { get; set; }
        [Column("SEVKTANIM")]
        [MaxLength(100)]
        public string SEVKTANIM { get; set; }
        /// <summary>
        /// SEVKTANIM, TARTIM, TARTIM2, D2 to D5, D7 to D10, UINFO1, UINFO2, RECETEKODU and
        /// RECETEACK are optional texts, each limited to 100 characters.
        /// </summary>
        [Column("TARTIM")]
        [MaxLength(100)]
        public string TARTIM { get; set; }
        [Column("D2")]
        [MaxLength(100)]
        public string D2 { get; set; }
        [Column("D3")]
        [MaxLength(100)]
        public string D3 { get; set; }
        [Column("D4")]
        [MaxLength(100)]
        public string D4 { get; set; }
        [Column("D5")]
        [MaxLength(100)]
        public string D5 { get; set; }
        [Column("TARTIM2")]
        [MaxLength(100)]
        public string TARTIM2 { get; set; }
        [Column("D7")]
        [MaxLength(100)]
        public string D7 { get; set; }
        [Column("D8")]
        [MaxLength(100)]
        public string D8 { get; set; }
        [Column("D9")]
        [MaxLength(100)]
        public string D9 { get; set; }
        [Column("D10")]
        [MaxLength(100)]
        public string D10 { get; set; }
        [Column("UINFO1")]
        [MaxLength(100)]
        public string UINFO1 { get; set; }
        [Column("UINFO2")]
        [MaxLength(100)]
        public string UINFO2 { get; set; }
        [Column("RECETEKODU")]
        [MaxLength(100)]
        public string RECETEKODU { get; set; }
        [Column("RECETEACK")]
        [MaxLength(100)]
        public string RECETEACK { get; set; }
        [Column("ISLEM")]
        public bool ISLEM { get; set; }
        /// <summary>
        /// The property name differs from the column name, and the Column attribute is what keeps
        /// it bound to DEGISEBILIRAYAR.
        /// </summary>
        [Column("DEGISEBILIRAYAR")]
        public bool DegisebilirAyar { get; set; }

        public TARTIMAMULTANIM()
        {
            TartiOzellikSecenekleri = new List<TARTIOZSECENEK>();
        }

        /// <summary>
        /// Checks every column except ID, RECETEKODU, RECETEACK and the four audit columns. Strings
        /// compare by value and null equals null. A single differing column makes the result false,
        /// for example D7 "x" against a null D7. A null model throws.
        /// </summary>
        public bool EsitMi(TARTIMAMULTANIM model)
        {
            return (RECETEID == model.RECETEID && MAMULID == model.MAMULID && OZELLIKSETID == model.OZELLIKSETID &&
                    SEVKBIRIM == model.SEVKBIRIM && MAMULKODU == model.MAMULKODU && OZELLIKSETACK == model.OZELLIKSETACK
                    && SEVKTANIM == model.SEVKTANIM && TARTIM == model.TARTIM && D2 == model.D2 && D3 == model.D3 && D4 == model.D4
                    && D5 == model.D5 && TARTIM2 == model.TARTIM2 && D7 == model.D7 && D8 == model.D8 && D9 == model.D9 && D10 == model.D10
                    && UINFO1 == model.UINFO1 && UINFO2 == model.UINFO2 && AKTIF == model.AKTIF && ISLEM == model.ISLEM && DegisebilirAyar==model.DegisebilirAyar);
        }
    }
}
