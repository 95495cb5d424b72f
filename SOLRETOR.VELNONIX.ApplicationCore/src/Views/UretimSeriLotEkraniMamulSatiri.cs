/*
 * Defines one Mamul row for the Seri/Lot screen: ERP id, code, text, MalzemeIzlemeTuru, unit,
 * quantity and AmbarNo, plus optional links to an UretimFis and its row.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    // Seri/Lot ekraninin mamuller grid'inde gosterilen satir.
    public class UretimSeriLotEkraniMamulSatiri
    {
        public int Id { get; set; }
        public int MamulERPId { get; set; }
        public string MamulKodu { get; set; } = string.Empty;
        public string MamulAciklamasi { get; set; } = string.Empty;
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; } = string.Empty;
        public double Miktar { get; set; }
        public short AmbarNo { get; set; }
        /// <summary>
        /// Both links are nullable; null means no fis or fis row is set.
        /// </summary>
        public int? UretimFisSatiriId { get; set; }
        public int? UretimFisId { get; set; }
    }
}
