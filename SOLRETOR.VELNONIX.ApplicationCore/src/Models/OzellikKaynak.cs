/*
 * Where a property value comes from, as short 0 to 5: none, sales order, material card, account
 * card, operator, section; none is the default.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzellikKaynak : short
    {
        [Display(Name = "")]
        Yok = 0,
        [Display(Name = "Satış Siparişi")]
        SatisSiparisi = 1,
        [Display(Name = "Malzeme Kartı")]
        MalzemeKarti = 2,
        [Display(Name = "Cari Kartı")]
        CariKarti = 3,
        [Display(Name = "Operatör")]
        Operator = 4,
        [Display(Name = "Bölüm")]
        Bolum = 5,
    }
}
