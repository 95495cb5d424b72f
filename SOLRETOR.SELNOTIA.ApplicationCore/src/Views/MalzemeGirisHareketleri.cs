using System;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// One incoming stock movement per serial/lot, carrying ERP and SELNOTIA figures side by side.
    /// </summary>
    public class MalzemeGirisHareketleri
    {
        public int ERPSeriLotHareketiId { get; set; }
        /// <summary>
        /// Nullable source links: a movement may come from a tracking movement, a goods receipt
        /// line or a depot transfer line, so unused ones stay null.
        /// </summary>
        public int? MalzemeIzlemeHareketiId { get; set; }
        public int? MalKabulFisSatiriSeriLotId { get; set; }
        public int? DepoTransferiFisSatiriSeriLotId { get; set; }
        public int MalzemeId { get; set; }
        public DateTime Tarih { get; set; }
        public int ERPStokYeriId { get; set; }
        /// <summary>
        /// Null when the ERP stock location has no SELNOTIA counterpart.
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }
        public string ERPStokYeriKodu { get; set; }
        public string SELNOTIAStokYeriKodu { get; set; }
        public int SeriLotId { get; set; }
        public short SeriLotTuru { get; set; }
        public string SeriLotKodu { get; set; }
        public int GirisStokFisSatiriId { get; set; }
        public int GirisSeriLotHareketiId { get; set; }

        public int BirimId { get; set; }

        public double ERPGirisMiktari { get; set; }
        public double SELNOTIAGirisMiktari { get; set; }

        public double ERPKalanMiktar { get; set; }
        public double SELNOTIAKalanMiktar { get; set; }
        /// <summary>
        /// Kept apart from the ERP and SELNOTIA remaining amounts; nothing here ties it to either.
        /// </summary>
        public double KalanMiktar { get; set; }
        public string GirisIzlemeNumarasi { get; set; }
        public DateTime SonKullanmaTarihi { get; set; }
    }
}
