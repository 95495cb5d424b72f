/*
 * Maps one material movement recorded against a production work order to table PURETIM, binding
 * each property to a named column through data annotation attributes. Scalar id columns such as
 * UretimId, IsEmriId, IstasyonId and OperasyonId sit beside the Uretim, IsEmri, Istasyon and
 * Operasyon navigation properties. Nullable numeric columns let shipped, reject and revised
 * amounts be absent rather than zero. The constructor sets all eight string properties to empty
 * and creates the RevizeIsEmriEkSarflar list, so a fresh instance has no null text or null
 * collection. The four single-object navigation properties are not set and start as null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PURETIM")]
    public class IsEmriMalzemeHareketi
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("TUR")]
        public ParcaliUretimTur Tur { get; set; }
        [Column("SEVKTUR")]
        public ParcaliUretimSevkTuru SevkTuru { get; set; }
        [Column("UREF")]
        public int UretimId { get; set; }
        [Column("TARIH")]
        public DateTime Tarih { get; set; }
        [Column("MIKTAR")]
        public double Miktar { get; set; }
        [MaxLength(150)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        [Column("ISTID")]
        public int IstasyonId { get; set; }
        [Column("OPRSID")]
        public int OperasyonId { get; set; }
        [Column("KULID")]
        public int OlusturanId { get; set; }
        [Column("OLUSTURMA_TARIHI")]
        public DateTime OlusturmaTarihi { get; set; }
        /// <summary>
        /// The column is MAMULID even though the property is named KayitId, so raw SQL or reports
        /// must use the column name.
        /// </summary>
        [Column("MAMULID")]
        public int KayitId { get; set; }
        /// <summary>
        /// Stored in URTROYID; the IsEmri navigation property below is a separate property that the
        /// constructor leaves null.
        /// </summary>
        [Column("URTROYID")]
        public int IsEmriId { get; set; }
        [Column("OPRSSIRA")]
        public int OperasyonSirasi { get; set; }
        /// <summary>
        /// Nullable, so null means no shipped amount was recorded, which is not the same as a
        /// recorded 0.
        /// </summary>
        [Column("SEVKEDILENMIKTAR")]
        public double? SevkEdilenMiktar { get; set; }
        [Column("RETMIKTAR")]
        public double? RetMiktar { get; set; }
        [MaxLength(200)]
        [Column("RETSEBEP")]
        public string RetSebep { get; set; }
        [MaxLength(500)]
        [Column("RETACIKLAMA")]
        public string RetAciklama { get; set; }
        [Column("REVIZEMIKTAR")]
        public double? RevizeMiktar { get; set; }
        [Column("BOLUMID")]
        public int? BolumId { get; set; }
        [MaxLength(50)]
        [Column("BOLUM")]
        public string BolumAdi { get; set; }
        [Column("OPERATORNO")]
        public int? OperatorNo { get; set; }
        [MaxLength(50)]
        [Column("OPERATORAD")]
        public string OperatorAdi { get; set; }
        [Column("MAKINEID")]
        public int? MakineId { get; set; }
        [MaxLength(100)]
        [Column("MAKINE")]
        public string MakineAdi { get; set; }
        [MaxLength(100)]
        [Column("VARACK")]
        public string VardiyaAciklama { get; set; }
        [Column("VARDID")]
        public int? VardiyaId { get; set; }
        /// <summary>
        /// Unlike most columns here, this column name is mixed case and matches the property name.
        /// The nullable enum allows a row with no shift type.
        /// </summary>
        [Column("VardiyaTur")]
        public VardiyaTuru? VardiyaTuru { get; set; }
        [Column("UINFO1")]
        public double? Uinfo1 { get; set; }
        [Column("UINFO2")]
        public double? Uinfo2 { get; set; }
        [Column("UFSREF")]
        public int? UretimFisSatirReferansi { get; set; }
        /// <summary>
        /// Non-nullable int, so a row that never sets it is saved with 0.
        /// </summary>
        [Column("UBTID")]
        public int UrunBazliTakip { get; set; }
        [Column("RETTUR")]
        public ParcaliUretimRetTuru RetTuru { get; set; }
        [MaxLength(25)]
        [Column("KabulIzlemeNo")]
        public string KabulIzlemeNo { get; set; }
        /// <summary>
        /// Non-nullable, so an instance that never sets it holds DateTime.MinValue, and that value
        /// is what gets written.
        /// </summary>
        [Column("SonTuketimTarihi")]
        public DateTime SonTuketimTarihi { get; set; }
        [Column("HariciVeriTanimiId")]
        public int? HariciVeriTanimiId { get; set; }
        [Column("HariciVeriId")]
        public int? HariciVeriId { get; set; }
        [Column("SeriLotPlanlananId")]
        public int? SeriLotPlanlananId { get; set; }

        // Navigation properties
        public Uretim Uretim { get; set; }
        public IsEmri IsEmri { get; set; }
        public Istasyon Istasyon { get; set; }
        public Operasyon Operasyon { get; set; }
        public List<RevizeIsEmriEkSarf> RevizeIsEmriEkSarflar { get; set; }

        public IsEmriMalzemeHareketi()
        {
            Aciklama = string.Empty;
            RetSebep = string.Empty;
            RetAciklama = string.Empty;
            BolumAdi = string.Empty;
            OperatorAdi = string.Empty;
            MakineAdi = string.Empty;
            VardiyaAciklama = string.Empty;
            KabulIzlemeNo = string.Empty;
            RevizeIsEmriEkSarflar = new List<RevizeIsEmriEkSarf>();
        }
    }
}
