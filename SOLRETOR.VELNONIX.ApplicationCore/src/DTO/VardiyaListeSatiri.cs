/*
 * Holds one list row with an id, three description texts, start and end dates, SaatAraligi as
 * preformatted text and a PersonelSayisi count. The constructor sets the four strings to empty, so
 * none is null on a new instance.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class VardiyaListeSatiri
    {
        public int Id { get; set; }
        public string VardiyaAciklama { get; set; }
        public string TurAciklama { get; set; }
        public string IstasyonAciklama { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public string SaatAraligi { get; set; }
        public int PersonelSayisi { get; set; }

        public VardiyaListeSatiri()
        {
            VardiyaAciklama = string.Empty;
            TurAciklama = string.Empty;
            IstasyonAciklama = string.Empty;
            SaatAraligi = string.Empty;
        }
    }
}
