/*
 * Holds one row with VardiyaId, an operator number and name, two description texts, start and end
 * dates, and SaatAraligi as preformatted text. The constructor sets the four strings to empty.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class VardiyaGorevliSatiri
    {
        public int VardiyaId { get; set; }
        public int OperatorNo { get; set; }
        public string OperatorAdi { get; set; }
        public string VardiyaAciklama { get; set; }
        public string IstasyonAciklama { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public string SaatAraligi { get; set; }

        public VardiyaGorevliSatiri()
        {
            OperatorAdi = string.Empty;
            VardiyaAciklama = string.Empty;
            IstasyonAciklama = string.Empty;
            SaatAraligi = string.Empty;
        }
    }
}
