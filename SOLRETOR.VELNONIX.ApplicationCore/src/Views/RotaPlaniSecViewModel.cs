/*
 * Extends RotaPlani with a description string and a RotaSurecTuru value; the base parameterless
 * constructor runs first, then RotaAciklama is emptied.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class RotaPlaniSecViewModel : RotaPlani
    {
        public RotaPlaniSecViewModel()
        {
            RotaAciklama = string.Empty;
        }
        
        public string RotaAciklama { get; set; }
        public RotaSurecTuru SurecTur { get; set; }
    }
}
