/*
 * Entity for a transfer slip between a Cikis workplace and warehouse and a Giris one, scoped by
 * ERPVeritabani, FirmaNo and DonemNo through IFirmaDonem, and extending KayitBilgisi. Besides the
 * header it holds Cari, Surucu, Plaka, Dorse and Tasiyici details, ERP stock-slip posting state
 * and an optional link to a MalCikisFisi. It also holds lists of lines, quality-control links,
 * Koli and Palet records. The constructor fills optional strings with empty text and creates every
 * list empty, but leaves ERPVeritabani and FisNo null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class DepoTransferFisi : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }
        [Required, MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public DepoTransferFisiDurumu Durum { get; set; }
        public KaliteKontrolDurumu KaliteKontrolDurumu { get; set; }
        public SELNOTIAStokYeriKontrolTuru SELNOTIAStokYeriKontrolTuru { get; set; }
        public DepoTransferFisiIslem Islem { get; set; }
        public bool OnayYapilsin { get; set; }
        public bool GirisOnayi { get; set; }
        public bool CikisOnayi { get; set; }
        public bool ERPStokFisiIslendi { get; set; }
        /// <summary>
        /// Null in these nullable ids means there is no linked record of that kind. MalCikisFisiId
        /// matches the MalCikisFisi navigation property by name.
        /// </summary>
        public int? MalCikisFisiId { get; set; }
        public int? SevkiyatPlaniFisiId { get; set; }
        public int? StokFisiERPId { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(17)]
        public string ERPStokFisiNo { get; set; }

        public bool EIrsaliye { get; set; }
        public DateTime FisTarihi { get; set; }

        [Required, MaxLength(17)]
        public string FisNo { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(33)]
        public string BelgeNo { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(51)]
        public string Aciklama { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(10)]
        public string OzelKod { get; set; }

        public int CariId { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(17)]
        public string CariKod { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(201)]
        public string CariUnvan { get; set; }

        public short GirisIsyeriNo { get; set; }

        /// <summary>
        /// GirisIsyeriAdi, GirisAmbarAdi, CikisIsyeriAdi and CikisAmbarAdi are Required without
        /// AllowEmptyStrings, so the empty strings the constructor assigns still fail validation
        /// until real names are set.
        /// </summary>
        [Required, MaxLength(61)]
        public string GirisIsyeriAdi { get; set; }

        public short GirisAmbarNo { get; set; }

        [Required, MaxLength(51)]
        public string GirisAmbarAdi { get; set; }

        public short CikisIsyeriNo { get; set; }

        [Required, MaxLength(61)]
        public string CikisIsyeriAdi { get; set; }

        public short CikisAmbarNo { get; set; }

        [Required, MaxLength(51)]
        public string CikisAmbarAdi { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(201)]
        public string TeslimEden { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(201)]
        public string TeslimAlan { get; set; }

        public DovizTuruGenel DovizTuruGenel { get; set; }
        public DovizTuruSatirlar DovizTuruSatirlar { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(16)]
        public string SurucuTCNo { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(31)]
        public string SurucuAd { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(31)]
        public string SurucuSoyad { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(31)]
        public string Plaka { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(51)]
        public string DorseNo { get; set; }
        /// <summary>
        /// Null when no Tasiyici is linked; TasiyiciKodu then keeps its empty default.
        /// </summary>
        public int? TasiyiciId { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(13)]
        public string TasiyiciKodu { get; set; }

        // Relationships
        public MalCikisFisi? MalCikisFisi { get; set; }
        /// <summary>
        /// Child collections, each created empty by the constructor.
        /// </summary>
        public List<DepoTransferFisSatiri> Satirlar { get; set; }
        public List<KaliteKontrolFormGirisiBaglanti> KaliteKontrolGirisleri { get; set; }
        public List<Koli> Koliler { get; set; }
        public List<Palet> Paletler { get; set; }

        public DepoTransferFisi()
        {
            // Both are Required without AllowEmptyStrings, so an unset value fails validation
            // whether it is null or empty, and the caller must assign it.
            ERPVeritabani = null;
            FisNo = null;
            ERPStokFisiNo = string.Empty;
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
            OzelKod = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            GirisIsyeriAdi = string.Empty;
            CikisIsyeriAdi = string.Empty;
            GirisAmbarAdi = string.Empty;
            CikisAmbarAdi = string.Empty;
            TeslimAlan = string.Empty;
            TeslimEden = string.Empty;
            SurucuTCNo = string.Empty;
            SurucuAd = string.Empty;
            SurucuSoyad = string.Empty;
            Plaka = string.Empty;
            DorseNo = string.Empty;
            TasiyiciKodu = string.Empty;

            // Starting with empty lists lets callers Add or enumerate straight away without null
            // checks.
            Satirlar = new List<DepoTransferFisSatiri>();
            KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
            Koliler = new List<Koli>();
            Paletler = new List<Palet>();
        }
    }
}
