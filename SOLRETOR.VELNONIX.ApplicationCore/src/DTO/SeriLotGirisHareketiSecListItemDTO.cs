/*
 * Describes one row offered when choosing a serial/lot entry movement. The row combines the entry
 * document, the supplier, the serial/lot identity and expiry, the unit and cost, and three
 * quantity figures. The constructor only sets the string properties to empty. Numbers, enums and
 * dates keep their defaults.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class SeriLotGirisHareketiSecListItemDTO
    {
        public int SeriLotHareketiId { get; set; }
        public StokFisiTuru GirisFisTuru { get; set; }
        public int GirisFisId { get; set; }
        public int GirisFisSatiriId { get; set; }
        public string GirisFisNo { get; set; }
        /// <summary>
        /// A non-nullable DateTime. Left unset, it is DateTime.MinValue.
        /// </summary>
        public DateTime GirisFisTarihi { get; set; }

        public int TedarikciId { get; set; }
        public string TedarikciKodu { get; set; }
        public string TedarikciUnvani { get; set; }

        // invisible
        public SeriNoLotTuru SeriLotTuru { get; set; }
        public int SeriLotId { get; set; }

        public string SeriLotKodu { get; set; }
        public string SeriLotAciklamasi { get; set; }
        /// <summary>
        /// Non-nullable, so a row with no expiry date shows DateTime.MinValue rather than null.
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }

        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double Maliyet { get; set; }

        /// <summary>
        /// The three quantities are stored separately. This class does not compute KalanMiktar from
        /// the other two.
        /// </summary>
        public double ERPKalanMiktar { get; set; }
        public double DigerUretimlerdeKullanilanMiktar { get; set; }
        public double KalanMiktar { get; set; }

        public SeriLotGirisHareketiSecListItemDTO()
        {
            GirisFisNo = string.Empty;

            TedarikciKodu = string.Empty;
            TedarikciUnvani = string.Empty;

            SeriLotKodu = string.Empty;
            SeriLotAciklamasi = string.Empty;

            Birim = string.Empty;
        }
    }
}
