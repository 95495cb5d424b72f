/*
 * Reads production slips (UretimFisi) and their lines, and builds a summary list for one
 * production by joining each slip with Logo order, order line and customer records. Slips are
 * taken in TARIH order, and only those of type LogoSiparis or StogaUretim are kept. A StogaUretim
 * slip yields a short model with quantity and order id, while a LogoSiparis slip yields the full
 * order header, customer and line data.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;

namespace SOLRETOR.VELNONIX.API.Business;

public class UretimFisDatabase : DatabaseBaseUretim
{
    public UretimFisDatabase(string database) : base(database)
    {
        // Bos
    }

    /// <summary>
    /// Filters by UREF and sorts by TARIH; uretimId is an int, so only digits go into the filter
    /// text.
    /// </summary>
    public List<UretimFisi> ToList(int uretimId) => Database.GetTable<UretimFisi>()
        .Select()
        .Where($"UREF = {uretimId}")
        .AddString(" ORDER BY TARIH")
        .ToList();

    /// <summary>
    /// Returns all lines of the slip, in no set order.
    /// </summary>
    public List<UretimFisSatiri> FisSatirlariniAl(int fisId) => Database.GetTable<UretimFisSatiri>()
        .Select()
        .Where($"FISID = {fisId}")
        .ToList();

    /// <summary>
    /// Each kept slip costs one line query plus Logo order, line and customer lookups; a
    /// LogoSiparis slip whose order isn't found puts a null element in the result instead of being
    /// dropped.
    /// </summary>
    public List<YalinUretimFisleriViewModel> YalinUretimFisleriniAl(int firmaNo, int donemNo, int uretimId)
    {
        var dbLogoCari = new LOGOCariDatabase(UretimCalismaVeritabani);
        var dbLogoSiparis = new LOGOSiparisDatabase(UretimCalismaVeritabani);
        var uretimMamulDatabase = new UretimMamulDatabase(UretimCalismaVeritabani);
        var uretimMamul = uretimMamulDatabase.ToList(uretimId).FirstOrDefault();

        return ToList(uretimId)
            .Where(x =>
                x.Tur == UretimFisTur.LogoSiparis ||
                x.Tur == UretimFisTur.StogaUretim)
            .Select(x =>
            {
                // Only the first line of a slip is used; its Miktar becomes SiparisMiktari, or 0
                // when the slip has no lines.
                var fisSatiri = FisSatirlariniAl(x.Id).FirstOrDefault();
                if (x.Tur == UretimFisTur.StogaUretim)
                {
                    // For StogaUretim the order lookup is used only for its LOGICALREF, which
                    // falls back to 0 when no order matches LogoFisId.
                    return new YalinUretimFisleriViewModel
                    {
                        FisId = x.Id,
                        Tur = x.Tur,
                        SiparisMiktari = fisSatiri?.Miktar ?? 0,
                        SiparisId = dbLogoSiparis.FirstOrDefault(firmaNo, donemNo, x.LogoFisId)?.LOGICALREF ?? 0
                    };
                }

                var siparis = dbLogoSiparis.FirstOrDefault(firmaNo, donemNo, x.LogoFisId);
                if (siparis == null)
                    return null;

                // The first order line is the default, but when the slip has a line it is replaced
                // by the order line whose LOGICALREF equals that line's LogoFisHareketId; if none
                // matches, SiparisSatirId is 0, TerminTarihi null and SatirAciklamasi empty.
                var siparisSatirlari = dbLogoSiparis.SiparisSatirlariniBul(firmaNo, donemNo, x.LogoFisId);
                var siparisSatiri = siparisSatirlari.FirstOrDefault();
                if (fisSatiri != null)
                {
                    siparisSatiri =
                        siparisSatirlari.FirstOrDefault(y => y.LOGICALREF == fisSatiri.LogoFisHareketId);
                }

                // A missing customer gives empty CariKod and CariUnvan rather than an error.
                var cari = dbLogoCari.FirstOrDefault(firmaNo, siparis.CLIENTREF);
                // SiparisTarihi joins the date part of DATE_ with TIME_ converted through
                // ToLogoTime.
                return new YalinUretimFisleriViewModel
                {
                    FisId = x.Id,
                    Tur = x.Tur,
                    BelgeNo = siparis.DOCODE,
                    CariKod = cari?.Kod ?? string.Empty,
                    CariUnvan = cari?.Aciklama ?? string.Empty,
                    SiparisId = siparis.LOGICALREF,
                    SiparisSatirId = siparisSatiri == null ? 0 : siparisSatiri.LOGICALREF,
                    SiparisNo = siparis.FICHENO,
                    SiparisTarihi = siparis.DATE_.Date.Add(siparis.TIME_.ToLogoTime()),
                    MusteriSiparisNo = siparis.CUSTORDNO,
                    DokumanIzlemeNo = siparis.DOCTRACKINGNR,
                    Aciklama1 = siparis.GENEXP1,
                    Aciklama2 = siparis.GENEXP2,
                    Aciklama3 = siparis.GENEXP3,
                    Aciklama4 = siparis.GENEXP4,
                    Aciklama5 = siparis.GENEXP5,
                    Aciklama6 = siparis.GENEXP6,
                    TerminTarihi = siparisSatiri?.DUEDATE,
                    SiparisMiktari = fisSatiri?.Miktar ?? 0,
                    SatirAciklamasi = siparisSatiri?.LINEEXP ?? string.Empty
                };
            })
            .ToList();
    }
}
