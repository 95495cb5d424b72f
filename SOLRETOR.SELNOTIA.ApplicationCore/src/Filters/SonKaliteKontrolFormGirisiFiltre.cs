/*
 * Chooses, by KayitTuru, which link column of a form entry to compare with KayitId, and returns
 * the narrowed query. An entry passes if any one of its Baglantilar rows points at that id.
 * Matching entries are returned without any ordering.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

/// <summary>
/// Kaynak fiş için en son kalite kontrol form girişini getirmek için kullanılır.
/// </summary>
public class SonKaliteKontrolFormGirisiFiltre
{
    /// <summary>
    /// KayitTuru selects which of seven Baglantilar id columns is matched. Any other value makes
    /// Uygula throw InvalidOperationException.
    /// </summary>
    public SonKaliteKontrolFormGirisiKayitTuru KayitTuru { get; set; }
    public int KayitId { get; set; }

    /// <summary>
    /// The switch runs when Uygula is called, so an unsupported type throws before the query is
    /// enumerated. For example, MalCikisFisi with KayitId 12 keeps entries with at least one link
    /// whose MalCikisFisiId is 12.
    /// </summary>
    public IQueryable<KaliteKontrolFormGirisi> Uygula(IQueryable<KaliteKontrolFormGirisi> query) => KayitTuru switch
    {
        SonKaliteKontrolFormGirisiKayitTuru.MalKabulFisi => query.Where(x =>
            x.Baglantilar.Any(y => y.MalKabulFisiId == KayitId)
        ),
        SonKaliteKontrolFormGirisiKayitTuru.MalKabulFisSatiri => query.Where(x =>
            x.Baglantilar.Any(y => y.MalKabulFisSatiriId == KayitId)
        ),
        SonKaliteKontrolFormGirisiKayitTuru.SevkiyatPlaniFisi => query.Where(x =>
            x.Baglantilar.Any(y => y.SevkiyatPlaniFisiId == KayitId)
        ),
        SonKaliteKontrolFormGirisiKayitTuru.MalCikisFisi => query.Where(x =>
            x.Baglantilar.Any(y => y.MalCikisFisiId == KayitId)
        ),
        SonKaliteKontrolFormGirisiKayitTuru.MalCikisFisSatiri => query.Where(x =>
            x.Baglantilar.Any(y => y.MalCikisFisSatiriId == KayitId)
        ),
        SonKaliteKontrolFormGirisiKayitTuru.DepoTransferFisi => query.Where(x =>
            x.Baglantilar.Any(y => y.DepoTransferFisiId == KayitId)
        ),
        SonKaliteKontrolFormGirisiKayitTuru.DepoTransferFisSatiri => query.Where(x =>
            x.Baglantilar.Any(y => y.DepoTransferFisSatiriId == KayitId)
        ),
        _ => throw new InvalidOperationException($"Son kalite kontrol form girişi kayıt türü desteklenmiyor. Tür: {KayitTuru}"),
    };
}
