/*
 * Creates, updates and deletes MalzemeBilesen records. Each links a main ERP item to a component,
 * which is either another ERP item or a free-text code and description, and carries dimensions,
 * quantity and an optional default barcode. Requests pass DegerleriDogrula and BilesenKimliginiCoz
 * first, then the component code is checked for uniqueness within the main item. The main item's
 * code and name are copied from the ERP card on both insert and update. The default barcode lives
 * in the Barkodlar collection: it is added with a new component, reconciled by
 * VarsayilanBarkoduUzlastir on update, and removed with the component on delete.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class MalzemeBilesenService
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public MalzemeBilesenService(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    public async Task<MalzemeBilesen> EkleAsync(string erpVeritabani, short firmaNo, MalzemeBilesenEkleDuzenleIstek istek, int kullaniciId)
    {
        // Request checks that need no lookup run before any database access.
        DegerleriDogrula(istek);
        SOLRETOR.Logo.Models.LG_FFF_ITEMS anaMalzeme = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo).ITEMS.IdIleBul(istek.AnaMalzemeId)
                                                      ?? throw new InvalidOperationException($"Ana malzeme bulunamadı. Id: {istek.AnaMalzemeId}");

        var (bilesenKodu, bilesenAciklamasi) = BilesenKimliginiCoz(erpVeritabani, firmaNo, istek);
        // Component codes must be unique per main item; 0 excludes no record on insert.
        if (_selnotia.MalzemeBilesenDb.BilesenMalzemeKoduVarMi(erpVeritabani, firmaNo, istek.AnaMalzemeId, bilesenKodu, 0))
        {
            throw new InvalidOperationException($"'{bilesenKodu}' kodu bu malzemede zaten kullanılıyor.");
        }
        // A blank barcode resolves to null, so a component can be created without one; a non-blank
        // one must not already be in use.
        var barkod = BarkodDegeriniCoz(erpVeritabani, firmaNo, istek.Barkod);

        // Optional text fields are stored as empty strings rather than null.
        var bilesen = new MalzemeBilesen
        {
            ERPVeritabani = erpVeritabani,
            FirmaNo = firmaNo,
            AnaMalzemeId = istek.AnaMalzemeId,
            AnaMalzemeKodu = anaMalzeme.CODE,
            AnaMalzemeAciklamasi = anaMalzeme.NAME,
            BilesenMalzemeId = istek.BilesenMalzemeId,
            BilesenMalzemeKodu = bilesenKodu,
            BilesenMalzemeAciklamasi = bilesenAciklamasi,
            En = istek.En,
            Boy = istek.Boy,
            Derinlik = istek.Derinlik,
            Kalinlik = istek.Kalinlik,
            BilesenMiktari = istek.BilesenMiktari,
            Yon = istek.Yon ?? string.Empty,
            Sekil = istek.Sekil ?? string.Empty,
            Ozellik = istek.Ozellik ?? string.Empty,
            Birim = istek.Birim ?? string.Empty,
            Aktif = istek.Aktif,
        };
        bilesen.KayitBilgisiGuncelle(bilesen.Id, kullaniciId);
        if (barkod != null)
        {
            // varsayılan barkod alanı Barkodlar koleksiyonunda girildiğinden koleksiyona da eklenir
            bilesen.Barkodlar.Add(new MalzemeBilesenBarkod
            {
                ERPVeritabani = erpVeritabani,
                FirmaNo = firmaNo,
                Barkod = barkod,
                Varsayilan = true,
                MalzemeBilesen = bilesen,
            });
        }

        _selnotia.MalzemeBilesenDb.Ekle(bilesen);
        // Barcodes in the collection are also added to their own repository, and all rows are
        // written in one SaveChangesAsync.
        bilesen.Barkodlar.ForEach(_selnotia.MalzemeBilesenBarkodDb.Ekle);
        await _selnotia.SaveChangesAsync();
        return bilesen;
    }

    public async Task GuncelleAsync(string erpVeritabani, short firmaNo, int id, MalzemeBilesenEkleDuzenleIstek istek, int kullaniciId)
    {
        DegerleriDogrula(istek);

        MalzemeBilesen bilesen = _selnotia.MalzemeBilesenDb.IdIleBul(erpVeritabani, firmaNo, id)
                              ?? throw new InvalidOperationException($"Malzeme bileşeni bulunamadı. Id: {id}");
        // The main item is fixed after creation, so the request must repeat the stored
        // AnaMalzemeId.
        if (istek.AnaMalzemeId != bilesen.AnaMalzemeId)
        {
            throw new InvalidOperationException("Bileşenin bağlı olduğu ana malzeme değiştirilemez.");
        }

        var (bilesenKodu, bilesenAciklamasi) = BilesenKimliginiCoz(erpVeritabani, firmaNo, istek);
        // The component's own id is excluded, so keeping the same code does not collide with
        // itself.
        if (_selnotia.MalzemeBilesenDb.BilesenMalzemeKoduVarMi(erpVeritabani, firmaNo, bilesen.AnaMalzemeId, bilesenKodu, id))
        {
            throw new InvalidOperationException($"'{bilesenKodu}' kodu bu malzemede zaten kullanılıyor.");
        }

        // The main item's code and name are re-read from the ERP card on every update, picking up
        // changes made there.
        SOLRETOR.Logo.Models.LG_FFF_ITEMS anaMalzeme = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo).ITEMS.IdIleBul(bilesen.AnaMalzemeId)
                                               ?? throw new InvalidOperationException($"Ana malzeme bulunamadı. Id: {bilesen.AnaMalzemeId}");
        bilesen.AnaMalzemeKodu = anaMalzeme.CODE;
        bilesen.AnaMalzemeAciklamasi = anaMalzeme.NAME;
        bilesen.BilesenMalzemeId = istek.BilesenMalzemeId;
        bilesen.BilesenMalzemeKodu = bilesenKodu;
        bilesen.BilesenMalzemeAciklamasi = bilesenAciklamasi;
        bilesen.En = istek.En;
        bilesen.Boy = istek.Boy;
        bilesen.Derinlik = istek.Derinlik;
        bilesen.Kalinlik = istek.Kalinlik;
        bilesen.BilesenMiktari = istek.BilesenMiktari;
        bilesen.Yon = istek.Yon ?? string.Empty;
        bilesen.Sekil = istek.Sekil ?? string.Empty;
        bilesen.Ozellik = istek.Ozellik ?? string.Empty;
        bilesen.Birim = istek.Birim ?? string.Empty;
        bilesen.Aktif = istek.Aktif;
        bilesen.KayitBilgisiGuncelle(bilesen.Id, kullaniciId);

        _selnotia.MalzemeBilesenDb.Guncelle(bilesen);
        // Runs after Guncelle and before the single save, so field changes and barcode changes are
        // written together.
        VarsayilanBarkoduUzlastir(erpVeritabani, firmaNo, bilesen, istek.Barkod);
        await _selnotia.SaveChangesAsync();
    }

    /// <summary>
    /// Barkodların tek kaynağı ilişkili koleksiyondur. Birden fazla barkodu olan bileşenlerde
    /// istenen barkod mevcut varsayılan barkodla aynı
    /// değilse varsayılanın değeri değiştirilerek kaydedilir; fazladan barkodlar korunur.
    /// </summary>
    private void VarsayilanBarkoduUzlastir(string erpVeritabani, short firmaNo, MalzemeBilesen bilesen, string istenen)
    {
        // A null barcode in the request leaves the barcodes untouched, while a blank one deletes
        // the default.
        if (istenen == null)
        {
            return;
        }
        // When no barcode is flagged as default, the first barcode is used instead, so that one is
        // overwritten or deleted.
        MalzemeBilesenBarkod varsayilan = bilesen.Barkodlar.FirstOrDefault(x => x.Varsayilan)
                                       ?? bilesen.Barkodlar.FirstOrDefault();
        if (string.IsNullOrWhiteSpace(istenen))
        {
            if (varsayilan != null)
            {
                _selnotia.MalzemeBilesenBarkodDb.Sil(varsayilan);
            }
            return;
        }
        // The barcode being replaced is excluded from the in-use check. Example: with barcodes A
        // (default) and B, istenen "C" gives C (default) and B, and istenen "A" keeps A.
        var deger = BarkodDegeriniCoz(erpVeritabani, firmaNo, istenen, varsayilan?.Id ?? 0);
        if (varsayilan == null)
        {
            _selnotia.MalzemeBilesenBarkodDb.Ekle(new MalzemeBilesenBarkod
            {
                ERPVeritabani = erpVeritabani,
                FirmaNo = firmaNo,
                MalzemeBilesenId = bilesen.Id,
                Barkod = deger,
                Varsayilan = true,
            });
            return;
        }
        varsayilan.Barkod = deger;
        varsayilan.Varsayilan = true;
        _selnotia.MalzemeBilesenBarkodDb.Guncelle(varsayilan);
    }

    public async Task SilAsync(string erpVeritabani, short firmaNo, int id)
    {
        MalzemeBilesen bilesen = _selnotia.MalzemeBilesenDb.IdIleBul(erpVeritabani, firmaNo, id)
                              ?? throw new InvalidOperationException($"Malzeme bileşeni bulunamadı. Id: {id}");
        // Components referenced by fişler cannot be deleted; the message suggests setting them
        // inactive instead.
        if (_selnotia.MalzemeBilesenDb.FislerdeKullaniliyorMu(id))
        {
            throw new InvalidOperationException($"'{bilesen.BilesenMalzemeKodu}' bileşeni fişlerde kullanıldığı için silinemez. Pasif yapabilirsiniz.");
        }

        // Barcodes are removed before the component, and both deletions go out in the same save.
        _selnotia.MalzemeBilesenBarkodDb.Sil(bilesen.Barkodlar);
        _selnotia.MalzemeBilesenDb.Sil(bilesen);
        await _selnotia.SaveChangesAsync();
    }

    private static void DegerleriDogrula(MalzemeBilesenEkleDuzenleIstek istek)
    {
        if (istek.AnaMalzemeId <= 0)
        {
            throw new InvalidOperationException("Ana malzeme id'si zorunludur.");
        }
        // A null BilesenMalzemeId is allowed here and means a free-text component; only a supplied
        // value must be positive.
        if (istek.BilesenMalzemeId is { } bilesenId and <= 0)
        {
            throw new InvalidOperationException("Bileşen malzeme id'si 0'dan büyük olmalıdır.");
        }
        if (istek.BilesenMiktari <= 0)
        {
            throw new InvalidOperationException("Bileşen miktarı 0'dan büyük olmalıdır.");
        }
    }

    /// <summary>
    /// Bileşen malzemesi Logo kart listesinden seçilmişse kod/açıklama karttan, aksi halde
    /// istekteki elle girilen değerlerden alınır.
    /// </summary>
    private (string Kod, string Aciklama) BilesenKimliginiCoz(string erpVeritabani, short firmaNo, MalzemeBilesenEkleDuzenleIstek istek)
    {
        // Without a component item id, both code and description must be non-blank, and both are
        // trimmed.
        if (istek.BilesenMalzemeId is not { } bilesenId)
        {
            if (string.IsNullOrWhiteSpace(istek.BilesenMalzemeKodu))
            {
                throw new InvalidOperationException("Bileşen kodu zorunludur.");
            }
            if (string.IsNullOrWhiteSpace(istek.BilesenMalzemeAciklamasi))
            {
                throw new InvalidOperationException("Bileşen açıklaması zorunludur.");
            }
            return (istek.BilesenMalzemeKodu.Trim(), istek.BilesenMalzemeAciklamasi.Trim());
        }
        // A component item cannot be the main item itself; this is checked before the ERP lookup.
        if (bilesenId == istek.AnaMalzemeId)
        {
            throw new InvalidOperationException("Bir malzeme kendi bileşeni olarak seçilemez.");
        }

        SOLRETOR.Logo.Models.LG_FFF_ITEMS bilesenMalzeme = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo).ITEMS.IdIleBul(bilesenId)
                                                   ?? throw new InvalidOperationException($"Bileşen malzemesi bulunamadı. Id: {bilesenId}");
        // Code and name come from the ERP card as stored, without trimming.
        return (bilesenMalzeme.CODE, bilesenMalzeme.NAME);
    }

    /// <summary>
    /// Unlike the check in the barcode service, a blank value yields null instead of an error; a
    /// non-blank one is trimmed and must be unused apart from haricId.
    /// </summary>
    private string BarkodDegeriniCoz(string erpVeritabani, short firmaNo, string barkod, int haricId = 0)
    {
        if (string.IsNullOrWhiteSpace(barkod))
        {
            return null;
        }
        var deger = barkod.Trim();
        if (_selnotia.MalzemeBilesenBarkodDb.Kullanimda(erpVeritabani, firmaNo, deger, haricId))
        {
            throw new InvalidOperationException($"'{deger}' barkodu zaten kullanılıyor.");
        }
        return deger;
    }
}
