using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Numbering starts at 1, so zero is never a valid serial or lot type.
    /// </summary>
    public enum SeriNoLotTuru : short
    {
        [Display(Name="Lot Numarası")]
        LotNumarasi = 1,
        [Display(Name="Seri Numarası")] // Seri No
        SeriNumarasi = 2,    // Seri No
        [Display(Name="Seri Grubu")]       // Seri Grubu
        SeriGrubu = 3,       // Seri Grubu
    }
}
