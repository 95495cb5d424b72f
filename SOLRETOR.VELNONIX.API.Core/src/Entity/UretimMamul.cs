/*
 * Entity for the URETIMMAMUL table and the type held in Uretim.Mamuller; UretimId, stored in UREF,
 * carries the int that links a row to an Uretim. Every property names its column explicitly except
 * the two LOGOHAREKETOZELKOD properties, which have no Column attribute. Quantities, prices, rates
 * and multipliers are doubles, with local and foreign-currency prices side by side, and among the
 * numeric properties only Uinfo1 and Uinfo2 allow null.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("URETIMMAMUL")]
    public class UretimMamul
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("UREF")]
        public int UretimId { get; set; }

        [Column("MREF")]
        public int MalzemeId { get; set; }

        [Column("MKOD")]
        public string MalzemeKodu { get; set; }


        [Column("MACK")]
        public string MalzemeAciklamasi { get; set; }


        [Column("MACK2")]
        public string MalzemeAciklamasi2 { get; set; }

        [Column("MACK3")]
        public string MalzemeAciklamasi3 { get; set; }

        [Column("MBIRIM")]
        public string Birim { get; set; }

        [Column("MIKTAR")]
        public double Miktar { get; set; }

        [Column("MBREF")]
        public int BirimId { get; set; }

        [Column("MBRSET")]
        public int BirimSetiId { get; set; }

        [Column("MFIYAT")]
        public double BirimFiyat { get; set; }

        /// <summary>
        /// The entity enforces no range on this double.
        /// </summary>
        [Column("ORAN")]
        public double MaliyetDagilimOrani { get; set; }

        [Column("ISSIRA")]
        public int IslemSirasi { get; set; }

        [Column("AMBAR")]
        public string Ambar { get; set; }

        [Column("TMIKTAR")]
        public double UretilenMiktar { get; set; }

        [Column("TORAN")]
        public double UretilenOran { get; set; }

        /// <summary>
        /// Uses the same UretimDurumu type and the same DRM column name as Uretim.Durum.
        /// </summary>
        [Column("DRM")]
        public UretimDurumu Durum { get; set; }

        [Column("DMFIYAT")]
        public double BirimFiyatDoviz { get; set; }

        [Column("DKUR")]
        public double DovizKuru { get; set; }

        [Column("DTUR")]
        public short DovizTuru { get; set; }

        [Column("EXACK")]
        public string EkAciklama { get; set; }

        [Column("MIKORAN")]
        public double MiktarOrani { get; set; }

        [Column("EKFIYAT")]
        public double EkMaliyet { get; set; }

        [Column("CARPAN1")]
        public double Carpan1 { get; set; }

        [Column("CARPAN2")]
        public double Carpan2 { get; set; }

        [Column("UINFO1")]
        public double? Uinfo1 { get; set; }

        [Column("UINFO2")]
        public double? Uinfo2 { get; set; }

        /// <summary>
        /// With no Column attribute, mappers that read these attributes fall back to the property
        /// name as the column name.
        /// </summary>
        public string LOGOHAREKETOZELKOD { get; set; }
        public string LOGOHAREKETOZELKOD2 { get; set; }

        /// <summary>
        /// RTZ maps to a bool, so it holds only true or false and is false by default.
        /// </summary>
        [Column("RTZ")]
        public bool RotaTamamlamaZorunlulugu { get; set; }
    }
}
