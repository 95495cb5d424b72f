/*
 * Holds one line of a warehouse transfer: the item, variant, unit, conversion factors, quantities,
 * inbound and outbound warehouses and four child collections. The constructor fills every string
 * with an empty value and every list with an empty instance, so a new object has no null strings
 * or lists. Clone makes a copy with Id 0, a fresh Guid and no children.
 */
using SOLRETOR.VELNONIX.ApplicationCore;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    /// <summary>
    /// Inherits the creator, modifier and KayitStatusu members from KayitBilgisi, and Clone's
    /// MemberwiseClone copies those too.
    /// </summary>
    public class DepoTransferFisSatiri : KayitBilgisi
    {
        public int Id { get; set; }
        public int FisId { get; set; }
        public int? StokFisSatiriERPId { get; set; }
        public bool FisAltSatiri { get; set; }
        public KaliteKontrolDurumu KaliteKontrolDurumu { get; set; }
        public short SiraNo { get; set; }
        public int MalzemeId { get; set; }
        /// <summary>
        /// AllowEmptyStrings = true lets an empty string pass validation while null still fails;
        /// MaxLength caps the length, here at 25 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true), MaxLength(25)] public string MalzemeKodu { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string MalzemeAciklamasi { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(201)] public string MalzemeAciklamasi2 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(201)] public string MalzemeAciklamasi3 { get; set; }
        public MalzemeIzlemeTuru Izleme { get; set; }
        public bool Varyantli { get; set; }
        public int? VaryantId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(25)] public string VaryantKodu { get; set; }
        public bool StokYeriTakibi { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(11)] public string Birim { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public double Miktar { get; set; }
        public double PlanlamaMiktari { get; set; }
        public short GirisAmbarNo { get; set; }
        /// <summary>
        /// GirisAmbarAdi and CikisAmbarAdi are Required without AllowEmptyStrings, so the empty
        /// value the constructor gives them fails validation until a name is set.
        /// </summary>
        [Required, MaxLength(51)] public string GirisAmbarAdi { get; set; }
        public short CikisAmbarNo { get; set; }
        [Required, MaxLength(51)] public string CikisAmbarAdi { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(24)] public string GirisCikisIzlemeNumarasi { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(16)] public string HareketOzelKodu { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(40)] public string HareketOzelKodu2 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(251)] public string SatirAciklamasi { get; set; }
        /// <summary>
        /// Clone writes an upper-case, hyphenated Guid here, 36 characters and well under the 100
        /// limit; the constructor leaves it empty, which Required rejects.
        /// </summary>
        [Required, MaxLength(100)] public string Guid { get; set; }
        public DepoTransferFisi Fis { get; set; }
        public List<DepoTransferFisSatiriUretimSarf> UretimSarflar { get; set; }
        public List<DepoTransferiFisSatiriSeriLot> SeriLotlar { get; set; }
        public List<DepoTransferFisSatiriKontrol> Kontroller { get; set; }
        public List<KaliteKontrolFormGirisiBaglanti> KaliteKontrolGirisleri { get; set; }

        public DepoTransferFisSatiri()
        {
            this.MalzemeKodu = string.Empty;
            this.MalzemeAciklamasi = string.Empty;
            this.MalzemeAciklamasi2 = string.Empty;
            this.MalzemeAciklamasi3 = string.Empty;
            this.Birim = string.Empty;
            this.VaryantKodu = string.Empty;
            this.SatirAciklamasi = string.Empty;
            this.GirisCikisIzlemeNumarasi = string.Empty;
            this.GirisAmbarAdi = string.Empty;
            this.CikisAmbarAdi = string.Empty;
            this.HareketOzelKodu = string.Empty;
            this.HareketOzelKodu2 = string.Empty;
            this.Guid = string.Empty;
            this.Fis = null;
            this.UretimSarflar = new List<DepoTransferFisSatiriUretimSarf>();
            this.SeriLotlar = new List<DepoTransferiFisSatiriSeriLot>();
            this.Kontroller = new List<DepoTransferFisSatiriKontrol>();
            this.KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
        }

        /// <summary>
        /// Take a line with Id 42, FisId 7, Miktar 5 and two SeriLotlar entries: the copy has Id 0,
        /// FisId 7, Miktar 5, a new Guid and empty SeriLotlar, UretimSarflar, Kontroller and
        /// KaliteKontrolGirisleri.
        /// </summary>
        public DepoTransferFisSatiri Clone()
        {
            // MemberwiseClone is a shallow copy, so reference members such as Fis, Olusturan and
            // Degistiren point at the same objects as in the source line.
            var yeni = (DepoTransferFisSatiri)this.MemberwiseClone();
            // With Id 0, passing this Id to KayitBilgisiGuncelle takes its creation branch, but
            // the creation fields copied from the source stay until then.
            yeni.Id = 0;
            yeni.Guid = System.Guid.NewGuid().ToString().ToUpper();
            // The lists are replaced rather than shared, so adding to the copy's lists never
            // changes the source's, and the source's children are not carried over.
            yeni.UretimSarflar = new List<DepoTransferFisSatiriUretimSarf>();
            yeni.SeriLotlar = new List<DepoTransferiFisSatiriSeriLot>();
            yeni.Kontroller = new List<DepoTransferFisSatiriKontrol>();
            yeni.KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
            return yeni;
        }
    }
}
