/*
 * Plain row models that the report builder fills: a unit total, a document header, one amount line
 * per lot and stock location, and a material that owns lists of its unit totals and amount lines.
 * Amount lines are appended to a material's Miktarlar, and each one also raises the Miktar of the
 * matching entry in its Birimler, keyed by BirimId. Strings marked required must be set in every
 * object initializer, so callers supply empty strings where there is no value.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu
{
    public class KoliPaletRaporuBirimRM
    {
        public int BirimId { get; set; }
        public required string BirimKodu { get; set; }
        /// <summary>
        /// Running total, not a single line's value: each added amount line with this BirimId adds
        /// its raw Miktar here, with no Carpan conversion, so lines of 5 and 3 give 8.
        /// </summary>
        public double Miktar { get; set; }
    }

    public class KoliPaletRaporuFisRM
    {
        public int FisId { get; set; }
        public required string FisNo { get; set; }
        public DateTime FisTarihi { get; set; }
        public required string BelgeNo { get; set; }
        public required string Aciklama { get; set; }

        public int? CariId { get; set; }
        public required string CariKod { get; set; }
        public required string CariUnvan { get; set; }

        public required string SevkiyatPlaniKodu { get; set; }
        public required string SevkiyatAdresiKod { get; set; }
        public required string SevkiyatAdresiAciklama { get; set; }
        public required string SurucuAdSoyad { get; set; }
        public required string Plaka { get; set; }
        public required string DorseNo { get; set; }
        public required string TasiyiciKodu { get; set; }

        public short AmbarNo { get; set; }
        public required string AmbarAdi { get; set; }

        public short IsyeriNo { get; set; }
        public required string IsyeriAdi { get; set; }
    }

    public class KoliPaletRaporuMiktarRM
    {
        public int FisId { get; set; }
        public required string FisNo { get; set; }
        public int SiraNo { get; set; }
        public int BirimId { get; set; }
        public required string BirimKodu { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public double Miktar { get; set; }
        public short AmbarNo { get; set; }
        public required string AmbarAdi { get; set; }
        public int SeriLotId { get; set; }
        public required string SeriLotKodu { get; set; }
        public short SeriLotTuru { get; set; }
        public required string IzlemeNumarasi { get; set; }
        public DateTime? SonKullanmaTarihi { get; set; }

        public int ERPStokYeriId { get; set; }
        public required string ERPStokYeriKodu { get; set; }

        public int? SELNOTIAStokYeriId { get; set; }
        public required string SELNOTIAStokYeriKodu { get; set; }

        public int? GirisStokFisSatiriId { get; set; }
        public int? GirisSeriLotHareketiId { get; set; }
    }

    public class KoliPaletRaporuMalzemeRM
    {
        public int SiraNo { get; set; }
        public int MalzemeId { get; set; }
        public required string MalzemeKodu { get; set; }
        public required string MalzemeAciklama { get; set; }
        public required string MalzemeAciklama2 { get; set; }
        public required string MalzemeAciklama3 { get; set; }
        public bool Varyantli { get; set; }
        /// <summary>
        /// Part of the grouping key together with MalzemeId; two null values compare equal, so
        /// variantless lines of one material merge into one entry.
        /// </summary>
        public int? VaryantId { get; set; }
        public required string VaryantKodu { get; set; }
        public SOLRETOR.SELNOTIA.ApplicationCore.Models.MalzemeIzlemeTuru IzlemeTuru { get; set; }
        public bool StokYeriTakibi { get; set; }
        public int BirimSetiId { get; set; }

        public List<KoliPaletRaporuBirimRM> Birimler { get; set; }
        public List<KoliPaletRaporuMiktarRM> Miktarlar { get; set; }

        /// <summary>
        /// Both lists start empty so amount lines and unit totals can be appended without null
        /// checks.
        /// </summary>
        public KoliPaletRaporuMalzemeRM()
        {
            Birimler = new List<KoliPaletRaporuBirimRM>();
            Miktarlar = new List<KoliPaletRaporuMiktarRM>();
        }
    }
}
