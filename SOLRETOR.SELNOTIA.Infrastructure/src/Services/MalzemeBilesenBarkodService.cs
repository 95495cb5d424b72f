/*
 * Adds, updates and deletes barcodes of a MalzemeBilesen, scoped by ERP database and firm number.
 * Every write passes the value through BarkodDegeriniDogrula, which requires a non-blank barcode,
 * trims it and rejects one already in use. Marking a barcode as Varsayilan clears that flag on the
 * component's other barcodes. Each public method ends in a single SaveChangesAsync, so the cleared
 * defaults and the new or changed row are saved together.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Threading.Tasks;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class MalzemeBilesenBarkodService
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public MalzemeBilesenBarkodService(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    public async Task<MalzemeBilesenBarkod> EkleAsync(string erpVeritabani, short firmaNo, MalzemeBilesenBarkodEkleDuzenleIstek istek)
    {
        // The id is checked before the lookup, so a missing id gets its own message instead of a
        // not-found one.
        if (istek.MalzemeBilesenId <= 0)
        {
            throw new InvalidOperationException("Malzeme bileşen id'si zorunludur.");
        }
        MalzemeBilesen bilesen = _selnotia.MalzemeBilesenDb.IdIleBul(erpVeritabani, firmaNo, istek.MalzemeBilesenId)
                              ?? throw new InvalidOperationException($"Malzeme bileşeni bulunamadı. Id: {istek.MalzemeBilesenId}");
        string barkod = BarkodDegeriniDogrula(erpVeritabani, firmaNo, istek.Barkod);

        var kayit = new MalzemeBilesenBarkod
        {
            ERPVeritabani = erpVeritabani,
            FirmaNo = firmaNo,
            MalzemeBilesenId = bilesen.Id,
            Barkod = barkod,
            Varsayilan = istek.Varsayilan,
        };

        // Earlier defaults are cleared before the insert; haricId stays 0 because the new record
        // is not yet stored.
        if (istek.Varsayilan)
        {
            DigerVarsayilanlariTemizle(bilesen.Id);
        }
        _selnotia.MalzemeBilesenBarkodDb.Ekle(kayit);
        await _selnotia.SaveChangesAsync();
        return kayit;
    }

    public async Task GuncelleAsync(string erpVeritabani, short firmaNo, int id, MalzemeBilesenBarkodEkleDuzenleIstek istek)
    {
        MalzemeBilesenBarkod kayit = _selnotia.MalzemeBilesenBarkodDb.IdIleBul(erpVeritabani, firmaNo, id)
                                  ?? throw new InvalidOperationException($"Barkod bulunamadı. Id: {id}");
        // A MalzemeBilesenId of 0 or less in the request keeps the owning component; only a
        // different positive id is refused.
        if (istek.MalzemeBilesenId > 0 && istek.MalzemeBilesenId != kayit.MalzemeBilesenId)
        {
            throw new InvalidOperationException("Barkodun bağlı olduğu bileşen değiştirilemez.");
        }

        // The record's own id is excluded from the in-use check, so saving an unchanged barcode
        // does not conflict with itself.
        kayit.Barkod = BarkodDegeriniDogrula(erpVeritabani, firmaNo, istek.Barkod, id);
        kayit.Varsayilan = istek.Varsayilan;
        if (istek.Varsayilan)
        {
            // The edited record is excluded so it is not cleared while being made the default.
            DigerVarsayilanlariTemizle(kayit.MalzemeBilesenId, id);
        }

        _selnotia.MalzemeBilesenBarkodDb.Guncelle(kayit);
        await _selnotia.SaveChangesAsync();
    }

    public async Task SilAsync(string erpVeritabani, short firmaNo, int id)
    {
        MalzemeBilesenBarkod kayit = _selnotia.MalzemeBilesenBarkodDb.IdIleBul(erpVeritabani, firmaNo, id)
                                  ?? throw new InvalidOperationException($"Barkod bulunamadı. Id: {id}");
        // Deleting a default barcode does not promote another one to default.
        _selnotia.MalzemeBilesenBarkodDb.Sil(kayit);
        await _selnotia.SaveChangesAsync();
    }

    /// <summary>
    /// Returns the trimmed barcode. haricId names a record to ignore in the uniqueness check and is
    /// 0 on insert.
    /// </summary>
    private string BarkodDegeriniDogrula(string erpVeritabani, short firmaNo, string barkod, int haricId = 0)
    {
        if (string.IsNullOrWhiteSpace(barkod))
        {
            throw new InvalidOperationException("Barkod zorunludur.");
        }
        var deger = barkod.Trim();
        if (_selnotia.MalzemeBilesenBarkodDb.Kullanimda(erpVeritabani, firmaNo, deger, haricId))
        {
            throw new InvalidOperationException($"'{deger}' barkodu zaten kullanılıyor.");
        }
        return deger;
    }

    /// <summary>
    /// Only the flags are changed and marked for update; nothing is written until the caller's
    /// SaveChangesAsync.
    /// </summary>
    private void DigerVarsayilanlariTemizle(int malzemeBilesenId, int haricId = 0)
    {
        foreach (var diger in _selnotia.MalzemeBilesenBarkodDb.VarsayilanlariBul(malzemeBilesenId, haricId))
        {
            diger.Varsayilan = false;
            _selnotia.MalzemeBilesenBarkodDb.Guncelle(diger);
        }
    }
}
