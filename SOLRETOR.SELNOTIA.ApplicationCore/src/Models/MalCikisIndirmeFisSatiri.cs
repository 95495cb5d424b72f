/*
 * Ties one MalCikisFisSatiri to a MalCikisIndirmeFisi with a Miktar and owns its
 * MalCikisIndirmeFisSatiriKontrol records. It has no text fields or validation attributes, and its
 * constructor only creates the empty Kontroller list.
 */
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisIndirmeFisSatiri
    {
        public int Id { get; set; }
        public int FisId { get; set; }
        public int MalCikisFisSatiriId { get; set; }
        public double Miktar { get; set; }

        public MalCikisIndirmeFisi Fis { get; set; } = null!;
        public MalCikisFisSatiri MalCikisFisSatiri { get; set; } = null!;

        public List<MalCikisIndirmeFisSatiriKontrol> Kontroller { get; set; } = null!;


        public MalCikisIndirmeFisSatiri()
        {
            Fis = null!;
            MalCikisFisSatiri = null!;
            Kontroller = new List<MalCikisIndirmeFisSatiriKontrol>();
        }
    }
}
