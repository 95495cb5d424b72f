/*
 * Entity classes mapped to the tables named in their Table attributes: MasrafGrubu, Masraf,
 * MasrafBirim and MasrafMuhasebeHesabi. A MasrafGrubu holds a list of Masraf, and each Masraf
 * points back through MasrafGrubuId and its MasrafGrubu reference. Each Masraf also owns lists of
 * MasrafBirim and MasrafMuhasebeHesabi rows, and each of those carries a MasrafId and a Masraf
 * reference back. Every constructor sets strings to empty and lists to new instances, so a freshly
 * built object has no null string or collection.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// No Column attributes are used here, so each property maps to a column of the same name,
    /// unlike Masraf, whose columns are all renamed explicitly.
    /// </summary>
    [Table("MASRAFGRUBU")]
    public class MasrafGrubu
    {
        public int Id { get; set; }

        /// <summary>
        /// Required rejects empty strings by default, so the empty value set in the constructor
        /// must be replaced before validation passes; Aciklama below follows the same rule.
        /// </summary>
        [MaxLength(25), Required]
        public string Kod { get; set; }

        [MaxLength(250), Required]
        public string Aciklama { get; set; }

        public bool Aktif { get; set; }

        public List<Masraf> Masraflar { get; set; }

        public MasrafGrubu()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Masraflar = new List<Masraf>();
        }
    }

    [Table("MASRAF")]
    public class Masraf
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("GRUPID")]
        public int? MasrafGrubuId { get; set; }

        /// <summary>
        /// Stored as a short here, while MasrafGrubu.Aktif is a bool, so code that reads both flags
        /// must handle the two types separately.
        /// </summary>
        [Column("ACTIVE")]
        public short Aktif { get; set; }

        [Column("FIRMNR")]
        [MaxLength(5)]
        public string FirmaNo { get; set; }

        [Column("KOD")]
        [MaxLength(25)]
        public string Kod { get; set; }

        [Column("ACK")]
        [MaxLength(100)]
        public string Aciklama { get; set; }

        [Column("ACK2")]
        [MaxLength(100)]
        public string DetayAciklama { get; set; }

        [Column("BIRIM")]
        [MaxLength(50)]
        public string Birim { get; set; }

        [Column("TUTAR")]
        public double Tutar { get; set; }

        [Column("FYTSBT")]
        public short SabitTutar { get; set; }

        [Column("MREF")]
        public int? MuhasebeHesapPlaniId { get; set; }

        [Column("MKOD")]
        [MaxLength(25)]
        public string MuhasebeHesapPlaniKodu { get; set; }

        [Column("MACK")]
        [MaxLength(100)]
        public string MuhasebeHesapPlaniAciklamasi { get; set; }

        [Column("TTUR")]
        public short? MuhasebeHesapPlaniTutarTuru { get; set; }

        [Column("DTUR")]
        [MaxLength(10)]
        public string DovizTuru { get; set; }

        [Column("MRKP")]
        public MarkupTuru MarkupTuru { get; set; }

        [Column("MRKPORAN")]
        public double MarkupOrani { get; set; }

        [Column("SUREHSP")]
        public MasrafSureHesapTuru SureHesapTuru { get; set; }

        [Column("OPRSID")]
        public int OperasyonId { get; set; }

        [Column("LOGOHIZMETKOD")]
        [MaxLength(30)]
        public string ERPHizmetKodu { get; set; }

        [Column("MIKTAR")]
        public double Miktar { get; set; }

        [Column("BIRIMFIYAT")]
        public double BirimFiyat { get; set; }

        [Column("MM_YNS_MUH_ID")]
        public int? MMYansitmaMuhasebeHesabiId { get; set; }

        /// <summary>
        /// The 101-character limit matches MasrafMuhasebeHesabi.MuhasebeHesabiKod and
        /// MuhasebeHesabiAciklama, so a value fits in either place without being cut.
        /// </summary>
        [Column("MM_YNS_MUH_KOD")]
        [MaxLength(101)]
        public string MMYansitmaMuhasebeHesabiKod { get; set; }

        [Column("MM_YNS_MUH_ACK")]
        [MaxLength(101)]
        public string MMYansitmaMuhasebeHesabiAciklama { get; set; }

        [Column("MASRAFTIP")]
        public MasrafTipi MasrafTipi { get; set; }

        // associations
        public MasrafGrubu MasrafGrubu { get; set; }
        /// <summary>
        /// Both lists start empty in the constructor, and each child row links back through its own
        /// MasrafId.
        /// </summary>
        public List<MasrafBirim> Birimler { get; set; }
        public List<MasrafMuhasebeHesabi> MasrafMuhasebeHesaplari { get; set; }

        public Masraf()
        {
            FirmaNo = string.Empty;
            Kod = string.Empty;
            Aciklama = string.Empty;
            DetayAciklama = string.Empty;
            Birim = string.Empty;
            MuhasebeHesapPlaniKodu = string.Empty;
            MuhasebeHesapPlaniAciklamasi = string.Empty;
            DovizTuru = string.Empty;
            ERPHizmetKodu = string.Empty;
            MMYansitmaMuhasebeHesabiKod = string.Empty;
            MMYansitmaMuhasebeHesabiAciklama = string.Empty;
            Birimler = new List<MasrafBirim>();
            MasrafMuhasebeHesaplari = new List<MasrafMuhasebeHesabi>();
        }
    }

    /// <summary>
    /// SiraNo is a plain int with no uniqueness rule in the model, so the order of rows and any
    /// duplicates within one Masraf are left to the code that writes them.
    /// </summary>
    [Table("MASRAFBIRIM")]
    public class MasrafBirim
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("MASRAFREF")]
        public int MasrafId { get; set; }

        [Column("SIRANO")]
        public int SiraNo { get; set; }

        [Column("BIRIM")]
        [MaxLength(50)]
        public string Birim { get; set; }

        // associations
        public Masraf Masraf { get; set; }

        public MasrafBirim()
        {
            Birim = string.Empty;
        }
    }

    /// <summary>
    /// Properties map to columns of the same name, and MasrafId and MuhasebeHesabiId are not
    /// nullable, so every row must reference both.
    /// </summary>
    [Table("MasrafMuhasebeHesabi")]
    public class MasrafMuhasebeHesabi
    {
        public int Id { get; set; }

        public int MasrafId { get; set; }

        public int MuhasebeHesabiId { get; set; }

        /// <summary>
        /// Required, so the empty strings set by the constructor fail validation until real values
        /// are assigned.
        /// </summary>
        [MaxLength(101), Required]
        public string MuhasebeHesabiKod { get; set; }

        [MaxLength(101), Required]
        public string MuhasebeHesabiAciklama { get; set; }

        // associations
        public Masraf Masraf { get; set; }

        public MasrafMuhasebeHesabi()
        {
            MuhasebeHesabiKod = string.Empty;
            MuhasebeHesabiAciklama = string.Empty;
        }
    }
}
