/*
 * Maps table OZSET: a numbered set with a description, audit columns, an active flag and two lists
 * linking it to properties and stored values. The constructor creates both lists and empties
 * Aciklama, so new sets hold no nulls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZSET")]
    public class OzellikSet
    {

        #region Alanlari

        [Column("ID")]
        public int Id { get; set; }

        [Column("SETNO")]
        public short SetNo { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("ACK")]
        [Display(Name = "Açıklama")]
        public string Aciklama { get; set; }

        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("DEGISTIREN")]
        public int? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        public List<OzellikSetOzelligi> OzellikSetiOzellikler { get; set; }
        public List<OzellikDegerKayitlari> OzellikDegerKayitlari { get; set; }

        public OzellikSet()
        {
            Aciklama = string.Empty;
            OzellikSetiOzellikler = new List<OzellikSetOzelligi>();
            OzellikDegerKayitlari = new List<OzellikDegerKayitlari>();
        }

        public bool EsitMi(OzellikSet model)
        {
            // Compares only SetNo, Aciklama and Aktif; Id, the audit columns and the lists are
            // ignored.
            return SetNo == model.SetNo
                && Aciklama == model.Aciklama
                && Aktif == model.Aktif;
        }

        public override string ToString()
        {
            // The short SetNo is converted to text by the concatenation; SetNo 3 with Aciklama
            // "Boyut" gives "3 - Boyut".
            return SetNo + " - " + Aciklama;
        }

        #endregion

    }
}
