/*
 * Holds a required flag, a MalzemeIzlemeTuru value, a starting serial/lot string, an optional
 * date, and default count and quantity values. Only BaslangicSeriLotNo is initialised;
 * SonKullanmaTarihi stays null until set.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SeriLotluKabulBilgisi
    {
        public bool Gerekli { get; set; }
        public MalzemeIzlemeTuru IzlemeTuru { get; set; }
        public string BaslangicSeriLotNo { get; set; }
        public DateTime? SonKullanmaTarihi { get; set; }
        public int VarsayilanAdet { get; set; }
        public double VarsayilanIcerikMiktari { get; set; }
        public double MamulMiktari { get; set; }

        public SeriLotluKabulBilgisi()
        {
            BaslangicSeriLotNo = string.Empty;
        }
    }
}
