/*
 * Licence record exchanged with the licence service. LisansAlXmlAsync fills every string property
 * from reply elements, and LisansVerXmlAsync writes them back under the same element names. The
 * properties form three groups: program and licence data, dealer and sub-dealer data, and the
 * licensed company's contact and tax data.
 */
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.Lisans
{
    public class ProgramLisans
    {
        public string SERINO { get; set; }
        public string UPT { get; set; }
        public string KK { get; set; }
        public string LSN { get; set; }
        /// <summary>
        /// Kept as the raw string from the XML, not parsed as a date.
        /// </summary>
        public string TARIH { get; set; }
        public string PROGRAMKODU { get; set; }
        public string PROGRAM { get; set; }
        public string VERSIYON { get; set; }
        public string MODUL { get; set; }

        public string BAYIKOD { get; set; }
        public string BAYI { get; set; }
        public string ALTBAYIKOD { get; set; }
        public string ALTBAYI { get; set; }

        public string FIRMA { get; set; }
        public string YETKILI { get; set; }
        public string ADRES { get; set; }
        public string TEL { get; set; }
        public string GSM { get; set; }
        public string FAX { get; set; }
        public string EMAIL { get; set; }
        public string WEB { get; set; }
        public string VERGINO { get; set; }
        public string VERGIDAIRE { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
        public string MSG { get; set; }
        public string TRM { get; set; }

        /// <summary>
        /// Not part of the XML exchange: neither LisansServisi method reads or sets it, so it stays
        /// at DateTime's default unless assigned directly.
        /// </summary>
        public DateTime SonLisansKontrolTarihi { get; set; }
    }
}
