/*
 * Plain data holders with no logic: each MalzemeAmbarStok keeps an id, code and description plus a
 * list of MalzemeAmbarStokDetayi entries, each with an Int16 number, a name and two Double
 * quantities.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Views
{
    public class MalzemeAmbarStok
    {
        public Int32 MalzemeId { get; set; }
        public String Kod { get; set; }
        public String Aciklama { get; set; }
        /// <summary>
        /// Starts as null because no constructor or initializer creates the list, so callers must
        /// assign it before adding entries.
        /// </summary>
        public List<MalzemeAmbarStokDetayi> Ambarlar { get; set; }
    }

    public class MalzemeAmbarStokDetayi
    {
        public Int16 AmbarNo { get; set; }
        public String AmbarAdi { get; set; }
        public Double FiiliStok { get; set; }
        public Double GercekStok { get; set; }
    }
}
