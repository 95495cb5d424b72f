/*
 * Maps one saved revision of a work order operation plan to table IsEmriPlanRevizyonlari, copying
 * route, operation, station, timing and quantity values into the row itself. Resource and slice
 * detail are kept in the Kaynaklar and Parcalar lists. A revision stays current until
 * GeriAlmaTarihi is set; the Guncel property reads only that column. OncekiPlanRef and the
 * GeriAlma columns record the link to a previous plan and who rolled back the revision and when.
 * The constructor sets every string to empty and creates both lists.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("IsEmriPlanRevizyonlari")]
    public class IsEmriPlanRevizyonu
    {
        [Column("Id")]
        public int Id { get; set; }
        [Column("IsEmriRef")]
        public int IsEmriId { get; set; }
        [Column("UretimRef")]
        public int UretimId { get; set; }
        [Column("UretimPlanRef")]
        public int? UretimPlanId { get; set; }
        [Column("RevizyonNo")]
        public int RevizyonNo { get; set; }
        [Column("PlanlanmaTarihi")]
        public DateTime PlanlanmaTarihi { get; set; }
        [Column("PlanlayanKullaniciId")]
        public int PlanlayanKullaniciId { get; set; }
        /// <summary>
        /// Nullable Guid, so revisions saved without an operation id store null.
        /// </summary>
        [Column("IslemId")]
        public Guid? IslemId { get; set; }

        /// <summary>
        /// Null when the revision has no earlier plan to refer to.
        /// </summary>
        [Column("OncekiPlanRef")]
        public int? OncekiPlanId { get; set; }
        [Column("GeriAlmaTarihi")]
        public DateTime? GeriAlmaTarihi { get; set; }
        [Column("GeriAlanKullaniciId")]
        public int? GeriAlanKullaniciId { get; set; }
        [MaxLength(500)]
        [Column("GeriAlmaGerekcesi")]
        public string GeriAlmaGerekcesi { get; set; }

        [Column("RotaId")]
        public int RotaId { get; set; }
        [MaxLength(250)]
        [Column("RotaAdi")]
        public string RotaAdi { get; set; }

        [Column("OperasyonSirasi")]
        public int OperasyonSirasi { get; set; }
        [Column("OperasyonId")]
        public int OperasyonId { get; set; }
        [Column("OperasyonNo")]
        public int OperasyonNo { get; set; }
        [MaxLength(250)]
        [Column("OperasyonAdi")]
        public string OperasyonAdi { get; set; }

        [Column("IstasyonId")]
        public int IstasyonId { get; set; }
        [Column("IstasyonNo")]
        public int IstasyonNo { get; set; }
        [MaxLength(250)]
        [Column("IstasyonAdi")]
        public string IstasyonAdi { get; set; }

        [Column("BaslangicTarihi")]
        public DateTime BaslangicTarihi { get; set; }
        [Column("BitisTarihi")]
        public DateTime BitisTarihi { get; set; }
        /// <summary>
        /// Duration is split into separate day, hour, minute and second integers rather than kept
        /// as one TimeSpan, so callers must combine all four.
        /// </summary>
        [Column("SureGun")]
        public int SureGun { get; set; }
        [Column("SureSaat")]
        public int SureSaat { get; set; }
        [Column("SureDakika")]
        public int SureDakika { get; set; }
        [Column("SureSaniye")]
        public int SureSaniye { get; set; }

        [Column("PlanMiktari")]
        public double PlanMiktari { get; set; }
        [MaxLength(50)]
        [Column("PlanBirimi")]
        public string PlanBirimi { get; set; }
        /// <summary>
        /// Despite the Id suffix, this is a string of up to 50 characters, not an integer key.
        /// </summary>
        [MaxLength(50)]
        [Column("VardiyaId")]
        public string VardiyaId { get; set; }
        /// <summary>
        /// Stored as a single string of up to 1000 characters; the format of the ids inside it is
        /// not checked here.
        /// </summary>
        [MaxLength(1000)]
        [Column("OperatorIdleri")]
        public string OperatorIdleri { get; set; }

        [Column("TarifId")]
        public int? TarifId { get; set; }

        [Column("IsEmriDurumu")]
        public IsEmriDurumu IsEmriDurumu { get; set; }

        [NotMapped]
        public string RevizyonNoMetni
        {
            // Pads to at least two digits, so 3 becomes "03", while 123 stays "123".
            get { return RevizyonNo.ToString("00"); }
        }

        [NotMapped]
        public bool Guncel
        {
            // True only while GeriAlmaTarihi is null; setting a rollback date makes the revision
            // non-current regardless of the other rollback columns.
            get { return !GeriAlmaTarihi.HasValue; }
        }

        public System.Collections.Generic.List<IsEmriPlanRevizyonKaynagi> Kaynaklar { get; set; }
        public System.Collections.Generic.List<IsEmriPlanRevizyonParcasi> Parcalar { get; set; }

        public IsEmriPlanRevizyonu()
        {
            GeriAlmaGerekcesi = string.Empty;
            RotaAdi = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
            PlanBirimi = string.Empty;
            VardiyaId = string.Empty;
            OperatorIdleri = string.Empty;
            Kaynaklar = new System.Collections.Generic.List<IsEmriPlanRevizyonKaynagi>();
            Parcalar = new System.Collections.Generic.List<IsEmriPlanRevizyonParcasi>();
        }
    }
}
