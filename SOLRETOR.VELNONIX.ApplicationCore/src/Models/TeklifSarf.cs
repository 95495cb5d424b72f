/*
 * Maps rows of the TEKLIFDETAY table, whose name differs from the class name, to an object with
 * one property per column. Several columns come in pairs such as FIYAT/TFIYAT, TUTAR/TTUTAR and
 * DFIYAT/TDFIYAT, but the class only stores them and computes none from another. The Teklif
 * property refers to another model, and the constructor puts empty strings in place of null for
 * every text column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFDETAY")]
    public class TeklifSarf
    {
        #region  Properties

        [Column("ID")]
        public int Id { get; set; }

        [Column("TUR")]
        public SarfTuru? Tur { get; set; }

        [Column("KOD")]
        [MaxLength(25)]
        public string SarfKodu { get; set; }

        [Column("ACK")]
        [MaxLength(100)]
        public string SarfAciklamasi { get; set; }

        [Column("MIKTAR")]
        public double? Miktar { get; set; }

        [Column("BIRIM")]
        [MaxLength(20)]
        public string Birim { get; set; }

        [Column("FIYAT")]
        public double? BirimMaliyet { get; set; }

        [Column("TFIYAT")]
        public double? TeklifBirimMaliyet { get; set; }

        [Column("TUTAR")]
        public double? Maliyet { get; set; }

        [Column("TTUTAR")]
        public double? TeklifMaliyet { get; set; }

        [Column("FIRE")]
        public double? FireOrani { get; set; }

        [Column("FIREM")]
        public double? FireMiktari { get; set; }

        [Column("AMBAR")]
        [MaxLength(150)]
        public string Ambar { get; set; }

        [Column("REF")]
        public int? SarfERPId { get; set; }

        /// <summary>
        /// In this table UREF maps to BirimSetiId, while in TeklifMamul UREF maps to TeklifId; a
        /// column name's meaning is set per table, so match fields by property, not by column name.
        /// </summary>
        [Column("UREF")]
        public int? BirimSetiId { get; set; }

        [Column("BREF")]
        public int? BirimId { get; set; }

        /// <summary>
        /// URREF is stored as TeklifId; under Entity Framework conventions it pairs by name with
        /// the Teklif reference below as its foreign key.
        /// </summary>
        [Column("URREF")]
        public int? TeklifId { get; set; }

        /// <summary>
        /// MaliyetTuru, GirdiTur, SiraNo, Carpan1, Carpan2, MasrafCarpani and MasrafMerkeziId are
        /// non-nullable, so a new row writes the enum's zero value or 0 unless the caller sets
        /// them.
        /// </summary>
        [Column("FYT")]
        public SarfMaliyetTuru MaliyetTuru { get; set; }

        [Column("DFIYAT")]
        public double? BirimMaliyetDoviz { get; set; }

        [Column("TDFIYAT")]
        public double? TeklifBirimMaliyetDoviz { get; set; }

        [Column("DTUR")]
        public short? DovizTuru { get; set; }

        [Column("DTUTAR")]
        public double? MaliyetDoviz { get; set; }

        [Column("TDTUTAR")]
        public double? TekllifMaliyetDoviz { get; set; }

        [Column("DTARIH")]
        public DateTime? DovizTarihi { get; set; }

        [Column("DKUR")]
        public double? DovizKuru { get; set; }

        [Column("EXACK")]
        [MaxLength(250)]
        public string EkAciklama { get; set; }

        /// <summary>
        /// MRKP is a nullable enum and MRKPORAN a separate nullable number; nothing in this class
        /// ties the rate to the chosen enum value.
        /// </summary>
        [Column("MRKP")]
        public MarkupTuru? MRKP { get; set; }

        [Column("MRKPORAN")]
        public double? MRKPORAN { get; set; }

        [Column("CARPAN1")]
        public double Carpan1 { get; set; }

        [Column("CARPAN2")]
        public double Carpan2 { get; set; }

        [Column("ACK2")]
        [MaxLength(201)]
        public string SarfAciklamasi2 { get; set; }

        [Column("ACK3")]
        [MaxLength(201)]
        public string SarfAciklamasi3 { get; set; }

        [Column("PAKETMIKTARI")]
        public int? PaketMiktari { get; set; }

        [Column("MARJ")]
        public double? Marj { get; set; }

        [Column("MALZEME_TURU")]
        public MalzemeTuru? MalzemeTuru { get; set; }

        [Column("HAREKETOZELKODID")]
        public int? HareketOzelKodId { get; set; }

        [Column("SIRANO")]
        public short SiraNo { get; set; }

        [Column("VARIANT_CODE")]
        [MaxLength(25)]
        public string VaryantKodu { get; set; }

        [Column("VARIANT_NAME")]
        [MaxLength(51)]
        public string VaryantAdi { get; set; }

        [Column("MASRAF_CARPAN")]
        public double MasrafCarpani { get; set; }

        [Column("MasrafMerkeziId")]
        public int MasrafMerkeziId { get; set; }

        [Column("URUNGIRDITUR")]
        public GirdiTur GirdiTur { get; set; }

        #endregion

        #region  Navigation Properties

        public Teklif Teklif { get; set; }

        #endregion

        #region  Constructors

        /// <summary>
        /// All nine string properties start empty; nullable numbers, dates and enums stay null.
        /// </summary>
        public TeklifSarf()
        {
            SarfKodu = String.Empty;
            SarfAciklamasi = String.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            EkAciklama = String.Empty;
            SarfAciklamasi2 = string.Empty;
            SarfAciklamasi3 = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;
        }

        #endregion

    }
}
