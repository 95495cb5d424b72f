/*
 * Groups one material's code, description and unit fields with a list of MalzemeToplamMiktarlari
 * rows; the class only holds data and computes no totals itself.
 */
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class MalzemeMiktarlari
    {
        public int MalzemeId { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }

        public List<MalzemeToplamMiktarlari> MalzemeToplamMiktarlari { get; set; }

        /// <summary>
        /// Strings and the list start empty rather than null, so a fresh instance can be read or
        /// iterated without null checks; nothing stops a caller from setting them to null later.
        /// </summary>
        public MalzemeMiktarlari()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
            Aciklama3 = string.Empty;
            Birim = string.Empty;

            MalzemeToplamMiktarlari = new List<MalzemeToplamMiktarlari>();
        }
    }
}
