/*
 * Result with a list of L_CAPIFIRM entries that starts empty, plus an optional FirmaNo and
 * DonemNo.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class KullaniciGirisBilgileriSonuc
{
    public List<L_CAPIFIRM> Firmalar { get; set; } = [];

    public short? FirmaNo { get; set; }

    public short? DonemNo { get; set; }
}
