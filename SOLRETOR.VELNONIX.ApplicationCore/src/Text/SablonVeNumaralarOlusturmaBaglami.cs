/*
 * Holds the values a template is filled from. Each date defaults to the moment the object is
 * created and each text has a non-null default, so parts the caller leaves unset still produce
 * output.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Text
{
    public class SablonVeNumaralarOlusturmaBaglami
    {
        public string MalzemeKodu { get; set; } = "MAMUL01";
        public string UretimNo { get; set; } = string.Empty;

        public DateTime Tarih { get; set; } = DateTime.Now;
        public DateTime FisTarihi { get; set; } = DateTime.Now;
        public DateTime KayitTarihi { get; set; } = DateTime.Now;
        public DateTime BaslangicTarihi { get; set; } = DateTime.Now;
        public DateTime TerminTarihi { get; set; } = DateTime.Now;
        public DateTime BitisTarihi { get; set; } = DateTime.Now;

        public string ArtanNumara { get; set; } = "000000000000001";
        public string GunlukArtanNumara { get; set; } = "001";
    }
}
