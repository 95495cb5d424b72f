/*
 * Detail row with a sequence number, a SablonVeNumaralarAlanTuru value and a string value, plus
 * TurAciklama, which exposes Tur as text through SablonVeNumaralarAlanTuruYardimci so a text
 * column can read and edit the enum.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Text;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SablonVeNumaralarDetayViewModel
    {
        public SablonVeNumaralarDetayViewModel()
        {
            Deger = string.Empty;
        }

        public int Sira { get; set; }
        public SablonVeNumaralarAlanTuru Tur{ get; set; }
        public string TurAciklama
        {
            get { return SablonVeNumaralarAlanTuruYardimci.AciklamaAl(Tur); }
            // Text is mapped back with TurAl; when that returns no value, the assignment is
            // ignored and Tur keeps its previous value.
            set
            {
                var alanTuru = SablonVeNumaralarAlanTuruYardimci.TurAl(value);
                if (alanTuru.HasValue)
                    Tur = alanTuru.Value;
            }
        }
        public string Deger { get; set; }
    }
}
