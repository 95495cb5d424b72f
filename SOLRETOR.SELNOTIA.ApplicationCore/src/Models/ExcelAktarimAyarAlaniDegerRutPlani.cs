/*
 * Lists the columns a route-plan Excel import setting can map a value to, each with a display
 * label.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum ExcelAktarimAyarAlaniDegerRutPlani : short
{
    [Display(Name = "Id")]
    Id,
    
    [Display(Name = "Sıra No")]
    SiraNo,
    
    [Display(Name = "Cari Kodu")]
    CariKod,
    
    [Display(Name = "Cari Ünvan")]
    CariUnvan,
    
    [Display(Name = "Sevkiyat Adresi Kodu")]
    SevkiyatAdresiKod,
    
    [Display(Name = "Sevkiyat Adresi Açıklaması")]
    SevkiyatAdresiAciklama,
    
    [Display(Name = "Adres 1")]
    Adres1,
    
    [Display(Name = "Adres 2")]
    Adres2,
    
    [Display(Name = "Ülke Kodu")]
    UlkeKod,
    
    [Display(Name = "İl Kodu")]
    IlKod,
    
    [Display(Name = "İlçe Kodu")]
    IlceKod,
    
    [Display(Name = "Enlem")]
    Enlem,
    
    /// <summary>
    /// The trailing comma after Boylam is allowed and adds no member; values run from 0 for Id to
    /// 12 for Boylam in declaration order.
    /// </summary>
    [Display(Name = "Boylam")]
    Boylam,
}
