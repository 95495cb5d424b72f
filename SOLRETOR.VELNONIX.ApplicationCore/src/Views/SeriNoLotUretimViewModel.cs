/*
 * Data row for a serial/lot entry linked to a production record, with ids, quantities, warehouse
 * and production strings, and four dates. The constructor empties all six strings; the DateTime
 * fields are not nullable, so unset ones read DateTime.MinValue. SevkFisiId is nullable, so a row
 * can exist without that reference.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SeriNoLotUretimViewModel
    {
        /// <summary>
        /// Backing field reachable only through the get/set methods below rather than a property,
        /// so code that reflects over public properties, such as property-based binding or
        /// serialization, does not see it.
        /// </summary>
        UretimSeriLotKayitTuru _seriLotNoTanimTipi;

        public SeriNoLotUretimViewModel()
        {
            Kod = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            UretimNo = string.Empty;
            UretimBelgeNo = string.Empty;
            UretimAciklama = string.Empty;
        }

        public int Id { get; set; }
        public SeriNoLotTuru SeriNoLotTuru { get; set; }
        public string Kod { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
        public int AmbarNo { get; set; }

        public string Birim { get; set; }

        public string Ambar { get; set; }
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public string UretimBelgeNo { get; set; }
        public string UretimAciklama { get; set; }
        public DateTime UretimKayitTarihi { get; set; }
        public DateTime UretimBaslangicTarihi { get; set; }
        public DateTime UretimBitisTarihi { get; set; }
        public DateTime UretimTerminTarihi { get; set; }

        /// <summary>
        /// Stored separately from Miktar; this class does not convert one into the other.
        /// </summary>
        public double SecilenBirimMiktari { get; set; }

        public int? SevkFisiId { get; set; }

        public UretimSeriLotKayitTuru GetSeriLotNoTanimTipi()
        {
            return _seriLotNoTanimTipi;
        }

        public void SetSeriLotNoTanimTipi(UretimSeriLotKayitTuru autoPropertyValue)
        {
            _seriLotNoTanimTipi = autoPropertyValue;
        }
    }
}
