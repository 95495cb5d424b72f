/*
 * Production slip kinds shown to users, as short values 0–9. Members 0–2 are the split "(S)"
 * versions of the entry, consumption and scrap slips, whose whole versions are 5–7, so code that
 * handles one kind of slip has two values to check.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimFisTur : short
    {
        [Display(Name = "Üretimden Giriş Fişi (S)")]     //Parçalı
        UretimdenGirisParcali = 0,
        [Display(Name = "Sarf Fişi (S)")]                //Parçalı
        SarfParcali = 1,
        [Display(Name = "Fire Fişi (S)")]                //Parçalı
        FireParcali = 2,
        [Display(Name = "Sipariş (Logo)")]
        LogoSiparis = 3,
        [Display(Name = "Muhasebe Fişi")]
        Muhasebe = 4,
        [Display(Name = "Üretimden Giriş Fişi")]
        UretimdenGiris = 5,
        [Display(Name = "Sarf Fişi")]
        Sarf = 6,
        [Display(Name = "Fire Fişi")]
        Fire = 7,
        [Display(Name = "Stoğa Üretim")]
        StogaUretim = 8,
        [Display(Name = "Muhasebe Mahsup Fişi (Maliyet Dağıtım)")]
        MaliyetDagitimMuhasebeMahsup = 9
    }
}
