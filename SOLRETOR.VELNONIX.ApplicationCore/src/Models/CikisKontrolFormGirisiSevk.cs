/*
 * Maps one shipped material line of an exit control form to the KONTROLSEVK table. FORMTANIMREF
 * links the line to its form and UREF links it to an Uretim record. Each line records a material's
 * id, code, name and unit, a Miktar and a MiktarKontrol quantity, optional dimensions with Desi,
 * and an Onay flag. EsitMi compares two lines field by field and leaves out the id, Modul and
 * audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Çıkış kontrol formuna girilen özel giriş bilgilerini temsil eder
    /// </summary>
    [Table("KONTROLSEVK")]
    public class CikisKontrolFormGirisiSevk
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("FORMTANIMREF")]
        public int CikisKontrolFormuId { get; set; }

        [Column("MODUL")]
        public CikisKontrolFormGirisiSevkModul Modul { get; set; }

        /// <summary>
        /// UretimId is the key behind the Uretim navigation property further down.
        /// </summary>
        [Column("UREF")]
        public int UretimId { get; set; }

        [Column("TUR")]
        public CikisKontrolFormGirisiSevkMalzemeTuru Tur { get; set; }

        [Column("LOGICALREF")]
        public int MalzemeId { get; set; }

        [Required]
        [MaxLength(25)]
        [Column("CODE")]
        public string MalzemeKodu { get; set; }

        [Required]
        [MaxLength(51)]
        [Column("NAME")]
        public string MalzemeAciklamasi { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("BIRIM")]
        public string Birim { get; set; }

        [Column("MIKTAR")]
        public double Miktar { get; set; }

        [Column("MIKTARKONTROL")]
        public double MiktarKontrol { get; set; }

        /// <summary>
        /// Sisteme girilmiştir. Hareket oluşturuldu.
        /// </summary>
        [Column("ONAY")]
        public bool Onay { get; set; }

        /// <summary>
        /// En boyutu
        /// </summary>
        [Column("EN")]
        public double? En { get; set; }

        /// <summary>
        /// Boy boyutu
        /// </summary>
        [Column("BOY")]
        public double? Boy { get; set; }

        /// <summary>
        /// Yersek boyutu
        /// </summary>
        [Column("YUKSEKLIK")]
        public double? Yukseklik { get; set; }

        /// <summary>
        /// En * Boy * Yüksekklik / 3000
        /// </summary>
        [Column("DESI")]
        public double? Desi { get; set; }

        /// <summary>
        /// Manuel girilen açıklama alanı
        /// </summary>
        [MaxLength(50)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        /// <summary>
        /// Oluşturan (operator)
        /// </summary>
        [Column("OLUSTURAN")]
        public int OlusturanId { get; set; }

        /// <summary>
        /// Oluşturma tarihi
        /// </summary>
        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        /// <summary>
        /// Değiştiren (operator)
        /// </summary>
        [Column("DEGISTIREN")]
        public int? DegistirenId { get; set; }

        /// <summary>
        /// Değiştirme tarihi
        /// </summary>
        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        public CikisKontrolFormu CikisKontrolFormu { get; set; }

        public Uretim Uretim { get; set; }

        /// <summary>
        /// Only the four strings are set here. The nullable dimensions and Desi start as null, and
        /// both quantities start at zero.
        /// </summary>
        public CikisKontrolFormGirisiSevk()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Birim = string.Empty;
            Aciklama = string.Empty;
        }

        /// <summary>
        /// model must not be null, because its fields are read without a check. Strings compare
        /// ordinally and case-sensitively, and doubles compare exactly, so a stored 0.1 + 0.2 is
        /// not equal to a stored 0.3.
        /// </summary>
        public bool EsitMi(CikisKontrolFormGirisiSevk model)
        {
            // A nullable dimension matches when both sides are null and differs when only one side
            // is. Id, Modul, the creator, the changer and both dates are not compared, so two rows
            // that differ only in those fields count as equal.
            if (this.UretimId == model.UretimId &&
                this.CikisKontrolFormuId == model.CikisKontrolFormuId &&
                this.MalzemeId == model.MalzemeId &&
                this.MalzemeKodu == model.MalzemeKodu &&
                this.MalzemeAciklamasi == model.MalzemeAciklamasi &&
                this.Miktar == model.Miktar &&
                this.Birim == model.Birim &&
                this.MiktarKontrol == model.MiktarKontrol &&
                this.Tur == model.Tur &&
                this.Onay == model.Onay &&
                this.En == model.En &&
                this.Boy == model.Boy &&
                this.Yukseklik == model.Yukseklik &&
                this.Desi == model.Desi &&
                this.Aciklama == model.Aciklama)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
