/*
 * Defines the pieces a general numbering template is built from and the kinds of numbers such
 * templates produce, each numbered from 0 in declaration order.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum GenelNumaraSablonAlaniTuru : short
{
    SabitYazi,
    Tarih,
    FisTarihi,
    ArtanNumara,
    GunlukArtanNumara
}

public enum GenelNumaraSablonTuru : short
{
    [Display(Name = "İzleme Numarası")]
    Izleme,
    
    [Display(Name = "Palet Numarası")]
    Palet,
    
    [Display(Name = "Koli Numarası")]
    Koli,
    
    [Display(Name = "Malzeme ERP Barkodu")]
    MalzemeErpBarkodu
}
