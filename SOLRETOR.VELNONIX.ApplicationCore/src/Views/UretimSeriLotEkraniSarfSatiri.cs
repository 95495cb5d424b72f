/*
 * Defines the row type that UretimSeriLotEkraniViewModel uses for both its Sarflar and Fireler
 * lists; each row carries a SarfTuru Tur and a GirdiTur alongside its item, unit, quantity and
 * AmbarNo.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    // Seri/Lot ekraninin sarfler ve fireler tab'larinda gosterilen satir.
    public class UretimSeriLotEkraniSarfSatiri
    {
        public int Id { get; set; }
        public SarfTuru Tur { get; set; }
        public int SarfERPId { get; set; }
        public string SarfKodu { get; set; } = string.Empty;
        public string SarfAciklamasi { get; set; } = string.Empty;
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }
        public GirdiTur GirdiTur { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; } = string.Empty;
        public double Miktar { get; set; }
        public short AmbarNo { get; set; }
        /// <summary>
        /// Both fis links are nullable, so null means no link is set, unlike the int ids above,
        /// which default to zero.
        /// </summary>
        public int? UretimFisSatiriId { get; set; }
        public int? UretimFisId { get; set; }
    }
}
