/*
 * Builds a master-list row for one product component from its entity. From copies the component's
 * own fields and reduces its barcode collection to a single barcode. Adet is never copied and
 * stays 1. The barcode template name and the stock code and name are left for the caller to fill.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class MamulBilesenMasterSatir
    {
        public int Id { get; set; }

        public string Kod { get; set; }

        public string Ad { get; set; }

        public MamulBilesenTipi? BilesenTuru { get; set; }

        public int? EtiketTasarimId { get; set; }

        public int? BarkodSablonuId { get; set; }

        public string BarkodSablonuAdi { get; set; }

        public string Barkod { get; set; }

        public int? StokId { get; set; }

        public string StokKodu { get; set; }

        public string StokAdi { get; set; }

        public double? En { get; set; }

        public double? Boy { get; set; }

        public double? Derinlik { get; set; }

        public double? Kalinlik { get; set; }

        /// <summary>
        /// Defaults to 1, and From never sets it, so every row built from an entity shows 1.
        /// </summary>
        public int Adet { get; set; } = 1;

        public string Yon { get; set; }

        public string Sekil { get; set; }

        public string Ozellik { get; set; }

        public string Birim { get; set; }

        /// <summary>
        /// True by default for rows built directly; From overwrites it with the entity's own value.
        /// </summary>
        public bool Aktif { get; set; } = true;

        /// <summary>
        /// Strings start empty, though From may replace them with null when the entity's value or
        /// the barcode lookup yields null.
        /// </summary>
        public MamulBilesenMasterSatir()
        {
            Kod = string.Empty;
            Ad = string.Empty;
            BarkodSablonuAdi = string.Empty;
            Barkod = string.Empty;
            StokKodu = string.Empty;
            StokAdi = string.Empty;
            Yon = string.Empty;
            Sekil = string.Empty;
            Ozellik = string.Empty;
            Birim = string.Empty;
        }

        public static MamulBilesenMasterSatir From(MamulBilesen kaynak)
        {
            // Sorts the barcodes by Varsayilan in descending order and takes the first, so a
            // flagged entry wins (for a bool, true sorts before false). The sort is stable, so
            // among equal flags the earliest in collection order is taken: A(false), B(true),
            // C(true) gives B. A null or empty collection gives null, and Barkod then becomes null
            // rather than empty.
            var varsayilanBarkod = kaynak.Barkodlar?
                .OrderByDescending(x => x.Varsayilan)
                .FirstOrDefault();

            return new MamulBilesenMasterSatir
            {
                Id = kaynak.Id,
                Kod = kaynak.Kod,
                Ad = kaynak.Ad,
                BilesenTuru = kaynak.BilesenTuru,
                EtiketTasarimId = kaynak.EtiketTasarimId,
                BarkodSablonuId = kaynak.BarkodSablonuId,
                Barkod = varsayilanBarkod?.Barkod,
                StokId = kaynak.StokId,
                En = kaynak.En,
                Boy = kaynak.Boy,
                Derinlik = kaynak.Derinlik,
                Kalinlik = kaynak.Kalinlik,
                Yon = kaynak.Yon,
                Sekil = kaynak.Sekil,
                Ozellik = kaynak.Ozellik,
                Birim = kaynak.Birim,
                Aktif = kaynak.Aktif
            };
        }
    }
}
