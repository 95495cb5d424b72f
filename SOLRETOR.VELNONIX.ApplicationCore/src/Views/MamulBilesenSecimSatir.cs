/*
 * Builds a selectable product component row from its entity, then turns that row into the type
 * view model. From picks the barcode the same way the master row does and keeps both its text and
 * its type. ToTipViewModel copies these values onward, so a selection flows from entity to row to
 * type model.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class MamulBilesenSecimSatir
    {
        public int Id { get; set; }

        public string Kod { get; set; }

        public string Ad { get; set; }

        public MamulBilesenTipi? BilesenTuru { get; set; }

        public EtiketTasarimTuru? EtiketTasarimTuru { get; set; }

        public int? EtiketTasarimId { get; set; }

        public string Barkod { get; set; }

        public BarkodTuru? BarkodTuru { get; set; }

        public int? StokId { get; set; }

        public string Birim { get; set; }

        public double? En { get; set; }

        public double? Boy { get; set; }

        /// <summary>
        /// Strings start empty, but From may set Barkod to null when no barcode is found.
        /// </summary>
        public MamulBilesenSecimSatir()
        {
            Kod = string.Empty;
            Ad = string.Empty;
            Barkod = string.Empty;
            Birim = string.Empty;
        }

        public static MamulBilesenSecimSatir From(MamulBilesen kaynak)
        {
            // Same ordering as in the master row: the first barcode with the highest Varsayilan
            // wins. With a null or empty collection, both Barkod and BarkodTuru become null.
            var varsayilanBarkod = kaynak.Barkodlar?
                .OrderByDescending(x => x.Varsayilan)
                .FirstOrDefault();

            return new MamulBilesenSecimSatir
            {
                Id = kaynak.Id,
                Kod = kaynak.Kod,
                Ad = kaynak.Ad,
                BilesenTuru = kaynak.BilesenTuru,
                EtiketTasarimTuru = kaynak.EtiketTasarimTuru,
                EtiketTasarimId = kaynak.EtiketTasarimId,
                Barkod = varsayilanBarkod?.Barkod,
                BarkodTuru = varsayilanBarkod?.BarkodTuru,
                StokId = kaynak.StokId,
                Birim = kaynak.Birim,
                En = kaynak.En,
                Boy = kaynak.Boy
            };
        }

        /// <summary>
        /// A null BilesenTuru becomes the enum's zero value, and TipAdi is that value's name, or
        /// its digits if no member equals zero. Id is carried over as MamulBilesenId. PozNo,
        /// StokKodu and StokAdi are not set and keep the target's empty defaults.
        /// </summary>
        public MamulBilesenTipiViewModel ToTipViewModel()
        {
            return new MamulBilesenTipiViewModel
            {
                Tip = BilesenTuru.GetValueOrDefault(),
                TipAdi = BilesenTuru.GetValueOrDefault().ToString(),
                BilesenKodu = Kod,
                BilesenAdi = Ad,
                Barkod = Barkod,
                BarkodTuru = BarkodTuru,
                EtiketTasarimTuru = EtiketTasarimTuru,
                EtiketTasarimId = EtiketTasarimId,
                MamulBilesenId = Id,
                StokId = StokId,
                Birim = Birim,
                En = En,
                Boy = Boy
            };
        }
    }
}
