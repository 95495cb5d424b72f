/*
 * Maps three linked tables for a recipe's route plan. Each RECETEROY row places one operation of a
 * route on a station, with timing columns and an optional Tarif link. Each ReceteRotaPlaniMakine
 * row attaches a machine to such a row, and each ReceteRotaPlaniMakineEkipman row attaches
 * equipment to a machine row. Children reach their parent through ReceteRotaPlaniId and
 * ReceteRotaPlaniMakineId. Constructors fill strings with empty text and child lists with empty
 * lists, so new objects hold no null there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RECETEROY")]//[ERP Temsili Tablo]
    public class ReceteRotaPlani
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("RECETEREF")]
        public int ReceteId { get; set; }

        [Column("ROTAID")]
        public int RotaId { get; set; }

        [Column("ROTANO")]
        public int RotaNo { get; set; }

        [MaxLength(100)]
        [Column("ROTA")]
        public string RotaAdi { get; set; }

        [Column("OPRSSIRA")]
        public int OperasyonSirasi { get; set; }

        [Column("OPRSID")]
        public int OperasyonId { get; set; }

        [Column("OPRSNO")]
        public int OperasyonNo { get; set; }

        [MaxLength(100)]
        [Column("OPRS")]
        public string OperasyonAdi { get; set; }

        [Column("ISTSEC")]
        public short? ISTSEC { get; set; }

        [Column("ISTID")]
        public int IstasyonId { get; set; }

        [Column("ISTNO")]
        public int IstasyonNo { get; set; }

        [MaxLength(100)]
        [Column("IST")]
        public string IstasyonAdi { get; set; }

        [Column("DRM")]
        public IsEmriDurumu Durum { get; set; }

        [Column("START")]
        public IsEmriIstasyondaGoruntulenmeTuru IstasyondaGoruntulenmeTuru { get; set; }

        /// <summary>
        /// This is non-nullable, so a row whose value was never assigned carries DateTime.MinValue.
        /// </summary>
        [Column("STARTDATE")]
        public DateTime IstasyondaGoruntulenmeTarihi { get; set; }

        /// <summary>
        /// Sure can be null, while the four Sure* parts below default to zero; nothing here keeps
        /// them in step.
        /// </summary>
        [Column("SURE")]
        public int? Sure { get; set; }

        [Column("SUREGUN")]
        public int SureGun { get; set; }

        [Column("SURESAAT")]
        public int SureSaat { get; set; }

        [Column("SUREDAKIKA")]
        public int SureDakika { get; set; }

        [Column("SURESANIYE")]
        public int SureSaniye { get; set; }

        /// <summary>
        /// TarifId is nullable, so the Tarif link is optional; the other id columns are
        /// non-nullable ints.
        /// </summary>
        [Column("TARIFID")]
        public int? TarifId { get; set; }

        [MaxLength(8000)]
        [Column("TARIF")]
        public string TarifIcerik { get; set; }

        [MaxLength(40)]
        [Column("MIKTARBAGILACK")]
        public string MiktarBagimlilikDurumAciklamasi { get; set; }

        /// <summary>
        /// No column backs this value; it starts empty and holds only what is assigned in memory.
        /// </summary>
        [NotMapped]
        public string MakinelerAdi { get; set; }

        public Recete Recete { get; set; }
        public Rota Rota { get; set; }
        public Operasyon Operasyon { get; set; }
        public Istasyon Istasyon { get; set; }
        public Tarif Tarif { get; set; }

        /// <summary>
        /// Holds the ReceteRotaPlaniMakine rows whose ReceteRotaPlaniId equals this Id.
        /// </summary>
        public List<ReceteRotaPlaniMakine> Makineler { get; set; }

        public ReceteRotaPlani()
        {
            RotaAdi = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
            TarifIcerik = string.Empty;
            MiktarBagimlilikDurumAciklamasi = string.Empty;
            MakinelerAdi = string.Empty;

            // A ready list lets callers add machines without a null check.
            Makineler = new List<ReceteRotaPlaniMakine>();
        }
    }

    [Table("ReceteRotaPlaniMakine")]
    public class ReceteRotaPlaniMakine
    {
        /// <summary>
        /// There are no Column attributes here, so column names are the property names.
        /// </summary>
        public int Id { get; set; }
        public int ReceteRotaPlaniId { get; set; }
        public int MakineId { get; set; }

        public ReceteRotaPlani ReceteRotaPlani { get; set; }
        public Makine Makine { get; set; }

        /// <summary>
        /// Holds the equipment rows whose ReceteRotaPlaniMakineId matches this Id.
        /// </summary>
        public List<ReceteRotaPlaniMakineEkipman> Ekipmanlar { get; set; }

        public ReceteRotaPlaniMakine()
        {
            Ekipmanlar = new List<ReceteRotaPlaniMakineEkipman>();
        }
    }

    [Table("ReceteRotaPlaniMakineEkipman")]
    public class ReceteRotaPlaniMakineEkipman
    {
        public int Id { get; set; }
        public int ReceteRotaPlaniMakineId { get; set; }
        public int EkipmanId { get; set; }

        public ReceteRotaPlaniMakine ReceteRotaPlaniMakine { get; set; }
        public Ekipman Ekipman { get; set; }
    }
}
