/*
 * Bundles a Planlanan SeriLotPlanlanan, an IcerikMiktariTamsayi flag, an IzlemeTuru,
 * BaslangicSeriLotNo, a nullable SonKullanmaTarihi, VarsayilanIcerikMiktari and an OnKontrolHatasi
 * string.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KabulSeriLotBilgisi
    {
        public SeriLotPlanlanan Planlanan { get; set; }
        public bool IcerikMiktariTamsayi { get; set; }
        public MalzemeIzlemeTuru IzlemeTuru { get; set; }
        public string BaslangicSeriLotNo { get; set; }
        public DateTime? SonKullanmaTarihi { get; set; }
        public double VarsayilanIcerikMiktari { get; set; }
        /// <summary>
        /// OnKontrolHatasi starts empty rather than null, so string.IsNullOrEmpty reports true on a
        /// fresh instance.
        /// </summary>
        public string OnKontrolHatasi { get; set; }

        public KabulSeriLotBilgisi()
        {
            BaslangicSeriLotNo = string.Empty;
            OnKontrolHatasi = string.Empty;
        }
    }
}
