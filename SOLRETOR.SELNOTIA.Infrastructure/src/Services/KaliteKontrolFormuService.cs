/*
 * Converts quality-control forms between the stored entity tree (form, fields, field options,
 * field file links) and DTOs, and saves DTO edits back. FormDtoOlusturAsync copies the tree into
 * DTOs and then calls DosyalariDoldurAsync, which loads all linked files with one BulAsync call
 * and fills each file DTO's name, content type, size and Base64 content. KaydetAsync goes the
 * other way: it first hands newly uploaded images to the file store, then builds a fresh entity
 * tree from the DTO, inserts or updates it through the unit of work, and writes the saved id back
 * into the DTO.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Storage.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class KaliteKontrolFormuService
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<KaliteKontrolFormuService> _logger;

    public KaliteKontrolFormuService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _logger = loggerFactory.CreateLogger<KaliteKontrolFormuService>();
    }

    /// <summary>
    /// Copies the entity's fields, options and file links as they are on the object; file DTOs get
    /// only KayitId and DosyaId here, and the rest of their details come from DosyalariDoldurAsync.
    /// </summary>
    public async Task<KaliteKontrolFormuDto> FormDtoOlusturAsync(KaliteKontrolFormu form)
    {
        var formDto = new KaliteKontrolFormuDto
        {
            Id = form.Id,
            Aciklama = form.Aciklama,
            Aktif = form.Aktif,
            Alanlar = form.Alanlar.Select(alan => new KaliteKontrolFormAlaniDto
            {
                Id = alan.Id,
                KaliteKontrolFormuId = alan.KaliteKontrolFormuId,
                SiraNo = alan.SiraNo,
                Aciklama = alan.Aciklama,
                Tur = alan.Tur,
                VarsayilanDeger = alan.VarsayilanDeger,
                BaslangicDeger = alan.BaslangicDeger,
                BitisDeger = alan.BitisDeger,
                EkAciklama = alan.EkAciklama,
                Secenekler = alan.Secenekler
                                 .Select(secenek => new KaliteKontrolFormAlanSecenegiDto
                                 {
                                     Id = secenek.Id,
                                     KaliteKontrolFormAlaniId = secenek.KaliteKontrolFormAlaniId,
                                     Deger = secenek.Deger
                                 })
                                 .ToList(),
                Dosyalar = alan.Dosyalar
                               .Select(alanDosya => new DosyaBilgisiDto
                               {
                                   KayitId = alanDosya.Id,
                                   DosyaId = alanDosya.DosyaId
                               })
                               .ToList(),
            })
            .ToList(),
        };

        await DosyalariDoldurAsync(formDto);
        return formDto;
    }

    /// <summary>
    /// Collects the DosyaId of every file link across all fields and fetches them in one BulAsync
    /// call. For example, a field linking files 5 and 7 plus another field linking 5 gives the list
    /// [5, 7, 5]; duplicates are passed as they are, and both DTOs for 5 are filled from the same
    /// returned file.
    /// </summary>
    public async Task DosyalariDoldurAsync(KaliteKontrolFormuDto formDto)
    {
        var dosyaIdleri = formDto.Alanlar
                                 .SelectMany(x => x.Dosyalar)
                                 .Select(x => x.DosyaId)
                                 .ToList();

        // With no file links the store is not queried at all.
        if (dosyaIdleri.Count == 0)
            return;

        var dosyalar = await _selnotia.DosyaDepoServisi.BulAsync(dosyaIdleri);

        foreach (var alanDto in formDto.Alanlar)
        {
            foreach (var alanDosyaDto in alanDto.Dosyalar)
            {
                var dosya = dosyalar.FirstOrDefault(x => x.Id == alanDosyaDto.DosyaId);

                // A link whose file the store did not return keeps only its ids instead of failing
                // the whole form.
                if (dosya is null)
                    continue;

                alanDosyaDto.DosyaAdi = dosya.DosyaAdi;
                alanDosyaDto.IcerikTuru = dosya.IcerikTuru;
                alanDosyaDto.BoyutByte = dosya.BoyutByte;
                alanDosyaDto.Base64Data = Convert.ToBase64String(dosya.Data);
            }
        }
    }

    /// <summary>
    /// Saves the form for the given ERP database, firm and period. Only files in SabitGoruntu
    /// fields with DosyaId 0 count as new uploads; a link with DosyaId 0 in any other field type is
    /// saved with DosyaId 0 unchanged.
    /// </summary>
    public async Task KaydetAsync(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolFormuDto formDto, int kullaniciId)
    {
        var eklenecekDosyalar = formDto.Alanlar
                                       .Where(x => x.Tur == KaliteKontrolFormAlanTuru.SabitGoruntu)
                                       .SelectMany(x => x.Dosyalar)
                                       .Where(x => x.DosyaId == 0)
                                       .ToList();

        // Maps each uploaded file DTO to the stored Dosya, so the entity built below can replace
        // DosyaId 0 with the id the store assigned.
        var dosyalar = new Dictionary<DosyaBilgisiDto, Dosya>();

        foreach (var eklenecekDosyaBilgisi in eklenecekDosyalar)
        {
            // Invalid Base64 throws here, and files handled earlier in the loop have already been
            // passed to the store by then.
            var data = Convert.FromBase64String(eklenecekDosyaBilgisi.Base64Data);

            var dosya = await _selnotia.DosyaDepoServisi.KaydetAsync(eklenecekDosyaBilgisi.DosyaAdi, eklenecekDosyaBilgisi.IcerikTuru, data, kullaniciId);

            dosyalar.Add(eklenecekDosyaBilgisi, dosya);
        }

        // The entity is built anew from the DTO, so every field, option and file link the caller
        // sent back is included with the ids it carried; a file link uses the stored file's id
        // when it was uploaded above, otherwise its own DosyaId.
        var form = new KaliteKontrolFormu
        {
            Id = formDto.Id,
            ERPVeritabani = erpVeritabani,
            FirmaNo = firmaNo,
            DonemNo = donemNo,
            Aciklama = formDto.Aciklama,
            Aktif = formDto.Aktif,
            Alanlar = formDto.Alanlar.Select(alanDto => new KaliteKontrolFormAlani
            {
                Id = alanDto.Id,
                KaliteKontrolFormuId = alanDto.KaliteKontrolFormuId,
                SiraNo = alanDto.SiraNo,
                Aciklama = alanDto.Aciklama,
                Tur = alanDto.Tur,
                VarsayilanDeger = alanDto.VarsayilanDeger,
                BaslangicDeger = alanDto.BaslangicDeger,
                BitisDeger = alanDto.BitisDeger,
                EkAciklama = alanDto.EkAciklama,
                Secenekler = alanDto.Secenekler.Select(secenekDto => new KaliteKontrolFormAlanSecenegi
                {
                    Id = secenekDto.Id,
                    KaliteKontrolFormAlaniId = secenekDto.KaliteKontrolFormAlaniId,
                    Deger = secenekDto.Deger
                }).ToList(),
                Dosyalar = alanDto.Dosyalar.Select(dosyaBilgisi => new KaliteKontrolFormAlaniDosya
                {
                    Id = dosyaBilgisi.KayitId,
                    DosyaId = dosyalar.GetValueOrDefault(dosyaBilgisi)?.Id ?? dosyaBilgisi.DosyaId
                }).ToList()
            }).ToList(),
        };

        // Id 0 marks a new form, which is only inserted; an existing form sends the full tree to
        // EkleGuncelleSil.
        if (form.Id == 0)
        {
            _selnotia.KaliteKontrolFormuDb.Ekle(form);
        }
        else
        {
            _selnotia.KaliteKontrolFormuDb.EkleGuncelleSil(form);
        }

        // The form and its children are persisted here, after the uploads above have already gone
        // to DosyaDepoServisi.
        await _selnotia.SaveChangesAsync();

        // A new form gets its id on saving; the caller reads it from the DTO.
        formDto.Id = form.Id;
    }
}
