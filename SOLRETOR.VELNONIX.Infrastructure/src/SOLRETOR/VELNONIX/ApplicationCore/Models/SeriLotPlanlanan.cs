/*
 * Holds one planned serial or lot assignment for a production, linked either to a product line or
 * to a consumption line through the nullable ids, along with its source lot movement, unit, expiry
 * and quantities.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public class SeriLotPlanlanan : ISeriLotSatiri
    {
        public int Id { get; set; }
        public int UretimId { get; set; }
        public Uretim Uretim { get; set; }
        public UretimSeriLotKayitTuru KayitTuru { get; set; }
        public int? UretimMamulId { get; set; }
        public UretimMamulSatiri UretimMamul { get; set; }
        public int? UretimSarfId { get; set; }
        public UretimSarfSatiri UretimSarf { get; set; }
        public int MalzemeId { get; set; }
        public int SeriLotTuru { get; set; }
        public int SeriLotId { get; set; }
        public string SeriLotKodu { get; set; }
        public string SeriLotAciklamasi { get; set; }
        public int BirimId { get; set; }
        public DateTime? SonKullanmaTarihi { get; set; }
        public double Miktar { get; set; }
        public double KalanMiktar { get; set; }
        public int? KaynakSeriLotHareketiId { get; set; }
        public int? KaynakStokFisSatiriId { get; set; }
        public int? AmbarNo { get; set; }
        public string Depo { get; set; }


        double ISeriLotSatiri.Miktar { get => Miktar; set => Miktar = value; }
        /// <summary>
        /// Through ISeriLotSatiri, DigerMiktar reads and writes KalanMiktar, so code working on the
        /// interface sees the remaining planned quantity as the second amount.
        /// </summary>
        double ISeriLotSatiri.DigerMiktar { get => KalanMiktar; set => KalanMiktar = value; }
    }
}
