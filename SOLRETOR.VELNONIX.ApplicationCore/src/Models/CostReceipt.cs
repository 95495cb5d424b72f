/*
 * Entity classes for a MasrafFisi header, its MasrafFisiDetay lines, and the
 * MasrafFisiDetayMuhasebeFisSatiri rows that hang off each line. A detail line points to its
 * header through MasrafFisiId and to a Masraf through MasrafId. It also keeps its own string
 * copies of a code, two descriptions and a group. Constructors leave every string empty and every
 * list new, so none starts null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MALIYETFISI")]
    public class MasrafFisi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("DRM")]
        public short Durum { get; set; }

        [Column("MUHFISISLENDI")]
        public bool MuhasebeFisiIslendi { get; set; }

        /// <summary>
        /// Not nullable, so a new instance holds 0 here and an empty ERPMuhasebeFisNo until both
        /// are set.
        /// </summary>
        [Column("LFREF")]
        public int ERPMuhasebeFisId { get; set; }

        /// <summary>
        /// Length 33 matches FisNo on MasrafFisiDetayMuhasebeFisSatiri, so the same number fits in
        /// both tables.
        /// </summary>
        [Column("LFNO")]
        [MaxLength(33)]
        public string ERPMuhasebeFisNo { get; set; }

        [Column("ISYERINO")]
        public short IsyeriNo { get; set; }

        [Column("ISYERI")]
        [MaxLength(61)]
        public string IsyeriAdi { get; set; }

        [Column("TARIH")]
        public DateTime Tarih { get; set; }

        [Column("KOD")]
        [MaxLength(50)]
        public string Kod { get; set; }

        [Column("ACK")]
        [MaxLength(150)]
        public string Aciklama { get; set; }

        [Column("PROJEKODU")]
        [MaxLength(101)]
        public string ProjeKodu { get; set; }

        [Column("YANSITMAHESABINAMUHFISOLUSTUR")]
        public bool YansitmaHesabinaMuhasebeFisiOlustur { get; set; }

        [Column("TUTAR")]
        public double Tutar { get; set; }

        // associations
        public List<MasrafFisiDetay> Detaylar { get; set; }
        /// <summary>
        /// A second line collection kept beside Detaylar; the constructor starts both lists empty.
        /// </summary>
        public List<MaliyetDagitimFisiDetay> MaliyetDagitimFisiSatirlari { get; set; }

        public MasrafFisi()
        {
            ERPMuhasebeFisNo = string.Empty;
            IsyeriAdi = string.Empty;
            Kod = string.Empty;
            Aciklama = string.Empty;
            ProjeKodu = string.Empty;
            Detaylar = new List<MasrafFisiDetay>();
            MaliyetDagitimFisiSatirlari = new List<MaliyetDagitimFisiDetay>();
        }
    }

    [Table("MALIYETFISDETAY")]
    public class MasrafFisiDetay
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("FISREF")]
        public int MasrafFisiId { get; set; }

        [Column("MALREF")]
        public int MasrafId { get; set; }

        /// <summary>
        /// The card fields allow 50 and 150 characters, wider than Masraf.Kod (25) and
        /// Masraf.Aciklama and DetayAciklama (100), so a value taken from a Masraf fits.
        /// </summary>
        [Column("KOD")]
        [MaxLength(50)]
        public string MasrafKartKod { get; set; }

        [Column("ACK")]
        [MaxLength(150)]
        public string MasrafKartAciklama { get; set; }

        [Column("DACK")]
        [MaxLength(150)]
        public string MasrafKartDetayAciklama { get; set; }

        [Column("GRP")]
        [MaxLength(50)]
        public string MasrafKartiGrup { get; set; }

        /// <summary>
        /// Line amount; nothing in these classes ties it to the header's Tutar.
        /// </summary>
        [Column("TUTAR")]
        public double Tutar { get; set; }

        // associations
        public MasrafFisi MasrafFisi { get; set; }
        public Masraf Masraf { get; set; }
        public List<MasrafFisiDetayMuhasebeFisSatiri> MuhasebeFisSatirlari { get; set; }

        public MasrafFisiDetay()
        {
            MasrafKartKod = string.Empty;
            MasrafKartAciklama = string.Empty;
            MasrafKartDetayAciklama = string.Empty;
            MasrafKartiGrup = string.Empty;
            MuhasebeFisSatirlari = new List<MasrafFisiDetayMuhasebeFisSatiri>();
        }
    }

    /// <summary>
    /// The table and foreign-key column use the GiderFisiDetay name, while the class and property
    /// use MasrafFisiDetay; the Column attribute on MasrafFisiDetayId maps one to the other.
    /// </summary>
    [Table("GiderFisiDetayMuhasebeFisSatiri")]
    public class MasrafFisiDetayMuhasebeFisSatiri
    {
        public int Id { get; set; }

        [Column("GiderFisiDetayId")]
        public int MasrafFisiDetayId { get; set; }

        public int MuhasebeFisiId { get; set; }

        /// <summary>
        /// Required, so FisNo and MuhasebeHesabiKodu, which start empty after construction, fail
        /// validation until set.
        /// </summary>
        [MaxLength(33), Required]
        public string FisNo { get; set; }

        public int MuhasebeFisiSatirId { get; set; }

        public int MuhasebeHesabiId { get; set; }

        /// <summary>
        /// Same 101-character limit as MasrafMuhasebeHesabi.MuhasebeHesabiKod.
        /// </summary>
        [MaxLength(101), Required]
        public string MuhasebeHesabiKodu { get; set; }

        public double Tutar { get; set; }

        // associations
        public MasrafFisiDetay MasrafFisiDetay { get; set; }

        public MasrafFisiDetayMuhasebeFisSatiri()
        {
            FisNo = string.Empty;
            MuhasebeHesabiKodu = string.Empty;
        }
    }
}
