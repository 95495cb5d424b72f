/*
 * Declares short-backed code enums whose members carry Turkish Display names for labels: an active
 * status, slip type codes and card types.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models;

public enum ACTIVE : short
{
    [Display(Name = "Aktif")]
    Aktif = 0,

    /// <summary>
    /// Pasif and KullanimDisi both equal 1, so either name parses to the same value and the two
    /// compare equal.
    /// </summary>
    [Display(Name = "Pasif")]
    Pasif = 1,
    // Other names used by callers in other parts for the same codes.
    KullanimDisi = Pasif
};

/// <summary>
/// The codes have gaps, e.g. none between 6 and 12 or between 14 and 41, so they cannot be treated
/// as a contiguous range.
/// </summary>
public enum CLFICHE_TRCODE : short
{
    [Display(Name = "Nakit Naksilat")]
    NakitTahsilat = 1,

    [Display(Name = "Nakit Ödeme")]
    NakitOdeme = 2,

    [Display(Name = "Borç Dekontu")]
    BorcDekontu = 3,

    [Display(Name = "Alacak Dekontu")]
    AlacakDekontu = 4,

    [Display(Name = "Virman Fişi")]
    VirmanFisi = 5,

    [Display(Name = "Kur Farkı Fişi")]
    KurFarkiFisi = 6,

    [Display(Name = "Özel Fiş")]
    OzelFis = 12,

    [Display(Name = "Açılış Fişi")]
    AcilisFisi = 14,

    [Display(Name = "Verilen Vade Farkı Faturası")]
    VerilenVadeFarkiFaturasi = 41,

    [Display(Name = "Alınan Vade Farkı Faturası")]
    AlinanVadeFarkiFaturasi = 42,

    [Display(Name = "Verilen Serbest Meslek Makbuzu")]
    VerilenSerbestMeslekMakbuzu = 45,

    [Display(Name = "Alınan Serbest Meslek Makbuzu")]
    AlinanSerbestMeslekMakbuzu = 46,

    [Display(Name = "Kredi Kartı Fişi")]
    KrediKartiFisi = 70,

    [Display(Name = "Kredi Kartı İade Fişi")]
    KrediKartiIadeFisi = 71,

    [Display(Name = "Firma Kredi Kartı Fişi")]
    FirmaKrediKartiFisi = 72,

    [Display(Name = "Firma Kredi Kartı İade Fişi")]
    FirmaKrediKartiIadeFisi = 73
};

/// <summary>
/// Card types run from 1 to 4 with no member at 0, so default(CLCARD_CARDTYPE) matches none of
/// them.
/// </summary>
public enum CLCARD_CARDTYPE : short
{
    [Display(Name = "Alıcı")]
    Alici = 1,

    [Display(Name = "Satıcı")]
    Satici = 2,

    [Display(Name = "Alıcı & Satıcı")]
    AliciSatici = 3,

    [Display(Name = "Grup Şirketi")]
    GrupSirketi = 4
};
