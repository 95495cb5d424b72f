/*
 * A data transfer object for one Uretim record: header fields plus child lists of UretimMamulDto
 * and UretimSarfDto. It has no logic beyond its constructor. The constructor sets every string
 * property to empty and both lists to new empty lists, so a fresh instance can be read or appended
 * to without null checks. The setters still accept null afterwards. Nullable numeric fields can
 * tell "not given" apart from zero. DateTime and int fields, and the Durum enum, fall back to
 * their type defaults.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class UretimDto
    {
        public int Id { get; set; }
        public string FirmaNo { get; set; }

        public UretimDurumu Durum { get; set; }
        public string UretimNo { get; set; }
        public string BelgeNo { get; set; }
        public string UretimAciklamasi { get; set; }
        public string UretimAciklamasi2 { get; set; }
        public string UretimAciklamasi3 { get; set; }
        public string UretimAciklamasi4 { get; set; }
        public DateTime KayitTarihi { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        /// <summary>
        /// BaslangicSaati and BitisSaati are plain strings kept apart from the DateTime date
        /// fields. No format is enforced here, and nothing merges a time into its date.
        /// </summary>
        public string BaslangicSaati { get; set; }
        public DateTime BitisTarihi { get; set; }
        public string BitisSaati { get; set; }
        /// <summary>
        /// The DateTime fields are never assigned in the constructor, so they stay
        /// DateTime.MinValue until set.
        /// </summary>
        public DateTime TerminTarihi { get; set; }

        public string ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }

        /// <summary>
        /// BirimSeti, Fiyat and Miktar are nullable, so null means unset rather than zero. IsyeriNo
        /// and AmbarNo are plain ints and default to 0.
        /// </summary>
        public int? BirimSeti { get; set; }
        public string Birim { get; set; }
        public double? Fiyat { get; set; }
        public int IsyeriNo { get; set; }
        public string Isyeri { get; set; }
        public string SarfFireAmbari { get; set; }
        public int AmbarNo { get; set; }
        public string UretimAmbari { get; set; }
        public double? Miktar { get; set; }
        public string SiparisNo { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }

        public short? DovizTuru { get; set; }
        public double? DovizKuru { get; set; }

        public string OzelKod { get; set; }
        public string OzelKod2 { get; set; }
        public string OzelKod3 { get; set; }

        public string HareketOzelKod { get; set; }

        /// <summary>
        /// Both lists start empty. The child DTOs carry their own UretimId, but nothing here sets
        /// it or checks it against Id when items are added.
        /// </summary>
        public List<UretimMamulDto> Mamuller { get; set; }
        public List<UretimSarfDto> Sarflar { get; set; }

        public UretimDto()
        {
            FirmaNo = string.Empty;
            UretimNo = string.Empty;
            BelgeNo = string.Empty;
            UretimAciklamasi = string.Empty;
            UretimAciklamasi2 = string.Empty;
            UretimAciklamasi3 = string.Empty;
            UretimAciklamasi4 = string.Empty;
            BaslangicSaati = string.Empty;
            BitisSaati = string.Empty;
            ReceteId = string.Empty;
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            Birim = string.Empty;
            Isyeri = string.Empty;
            SarfFireAmbari = string.Empty;
            UretimAmbari = string.Empty;
            SiparisNo = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            OzelKod = string.Empty;
            OzelKod2 = string.Empty;
            OzelKod3 = string.Empty;
            HareketOzelKod = string.Empty;
            Mamuller = new List<UretimMamulDto>();
            Sarflar = new List<UretimSarfDto>();
        }
    }
}
