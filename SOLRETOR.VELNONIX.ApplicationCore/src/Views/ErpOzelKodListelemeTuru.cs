/*
 * Which ERP code list to show, numbered 1–8: special and authorization codes, their accounting
 * variants, order special codes, project codes, and two sets of material movement special codes (7
 * and 8). The default 0 names no list.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public enum ErpOzelKodListelemeTuru : short
    {
        [Display(Name="Logo Özel Kodları")]
        LogoOzelKodlari = 1,
        [Display(Name="Logo Yetki Kodları")]
        LogoYetkiKodlari = 2,
        [Display(Name="Logo Muhasebe Özel Kodları")]
        LogoMuhasebeOzelKodlari = 3,
        [Display(Name="Logo Muhasebe Yetki Kodları")]
        LogoMuhasebeYetkiKodlari = 4,
        [Display(Name="Logo Sipariş Özel Kodları")]
        LogoSiparisOzelKodlari = 5,
        [Display(Name="Logo Proje Kodları")]
        LogoProjeKodlari = 6,
        [Display(Name="Logo Malzeme Hareket Özel Kodları")]
        LogoMalzemeHareketOzelKodlari = 7,
        [Display(Name="Logo Malzeme Hareket Özel Kodları 2")]
        LogoMalzemeHareketOzelKodlari2 = 8
    }
}
