/*
 * Holds one weighing property value: its id, description, type, value, product text and a list of
 * options. The constructor sets the three strings to empty.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class TartiOzellikDegerDTO
    {
        /// <summary>
        /// A public field, not a property, and the constructor does not create it, so it is null
        /// until assigned.
        /// </summary>
        public List<TARTIOZSECENEK> Secenekler;

        public TartiOzellikDegerDTO()
        {
            ACK = string.Empty;
            DEGER = string.Empty;
            MAMUL = string.Empty;
        }

        public int ID { get; set; }
        public string ACK { get; set; }
        public TartiOzellikTur TUR { get; set; }
        public string DEGER { get; set; }
        public string MAMUL { get; set; }
    }
}
