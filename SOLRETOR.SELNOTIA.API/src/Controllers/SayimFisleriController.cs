/*
 * Serves HTTP endpoints that list, read, build, save, update and delete SayimFisi records within
 * the caller's ERPVeritabani, FirmaNo and DonemNo. It also offers PATCH endpoints that take a
 * whole slip in the request body, apply one edit through a SayimFisiManager and return the edited
 * slip without storing anything. SayimEmriKontrolu sits on the new-slip, save, update and delete
 * paths. It requires an active SayimEmri in the caller's scope and copies that order's workplace
 * and warehouse onto the slip and its lines, so stored slips take these from the order rather than
 * from the client. Save and update also run SayimFisiValidator and call KayitBilgisiGuncelle on
 * the slip and each line before SaveChangesAsync on the shared SELNOTIAUnitOfWork.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using static SOLRETOR.SELNOTIA.ApplicationCore.Attributes.KullaniciIslemAttribute;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    /// <summary>
    /// KullaniciId, IsTerminal, ERPVeritabani, FirmaNo and DonemNo used below come from
    /// SELNOTIAControllerBase; apart from the injected unit of work and logger, the controller
    /// holds no state between requests.
    /// </summary>
    public class SayimFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<SayimFisleriController> logger) : SELNOTIAControllerBase
    {
        [HttpGet]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SayimFisiGoruntule)]
        public List<SayimFisi> Get([FromQuery] SayimFisiFiltre filtre)
        {
            var kullaniciParametreleri = selnotia.KullaniciParametreleriniAl(KullaniciId);
            // Taken before the filter is narrowed, because afterwards an emptied list could not be
            // told apart from a request that named no warehouse at all.
            bool ambarNolarBelirtilmisti = filtre.AmbarNolar.Count > 0;
            filtre.AmbarNolar = kullaniciParametreleri.YetkiliAmbarlariAl(filtre.AmbarNolar);
            // When the caller asked for specific warehouses and none of them survive
            // YetkiliAmbarlariAl, an empty result is returned instead of querying with an empty
            // AmbarNolar.
            if(ambarNolarBelirtilmisti && filtre.AmbarNolar.Count == 0)
            {
                return [];
            }
            // The default order is applied only when the client chose none, the request comes from
            // a terminal and the user's listing type is YenidenEskiye. New slips get FisNo "SYM"
            // plus yyMMddHHmmss, so a descending sort on FisNo puts later-numbered slips of that
            // form first.
            if (filtre.Sirala == null && IsTerminal && kullaniciParametreleri.TerminalFisListelemeTuru == TerminalFisListelemeTuru.YenidenEskiye)
            {
                filtre.Sirala = SayimFisiSiralamaAlani.FisNo;
                filtre.SiralamaTuru = SiralamaTuru.Azalan;
            }
            return selnotia.SayimFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
        }

        [HttpGet("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SayimFisiGoruntule)]
        public ActionResult<SayimFisi> IdIleBul(int id)
        {
            var fis = selnotia.SayimFisiDb.IdIleBul(id);
            // A missing slip yields 400, not 404, and the same happens below for a slip outside
            // the caller's scope.
            if (fis == null)
            {
                return BadRequest("Fiş bulunamadı");
            }
            // Rejects a slip from another ERP database, firm or period than the caller's, even though it exists.
            if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            {
                return BadRequest("Firma/Dönem hatalı");
            }
            KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo);
            return Ok(fis);
        }

        [HttpPost("Olustur/Yeni")]
        public ActionResult<SayimFisi> YeniSayimFisiOlustur([FromQuery] int? sayimEmriId)
        {
            // Reads user parameters through KullaniciParametreDb.ModelOlarakAl, unlike Get and the
            // barcode endpoints, which use KullaniciParametreleriniAl.
            var kullaniciParametreleri = selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);
            var sistemParametreleri = selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);

            // Checked only after both parameter lookups have run; a missing sayimEmriId still
            // returns 400 before any ERP query.
            if (sayimEmriId == null)
            {
                return BadRequest("Sayım fişi bir sayım emrine bağlı olmalıdır");
            }

            var erp = selnotia.GetERPContext(ERPVeritabani);
            var isyerleri = erp.CAPIDIV.FirmaNoIleBul(FirmaNo);
            var ambarlar = erp.CAPIWHOUSE.FirmaNoIleBul(FirmaNo);
            // Prefers the user's VarsayilanGirisAmbari among the firm's warehouses and falls back
            // to the first warehouse the ERP returns.
            var ambar = ambarlar.FirstOrDefault(x => x.NR == kullaniciParametreleri.VarsayilanGirisAmbari) ?? ambarlar.FirstOrDefault();

            if (ambar == null)
            {
                // Thrown rather than returned as 400, so the caller sees a server error when the
                // firm has no warehouse.
                throw new InvalidOperationException("Kullanıcı ambar parametresini kontrol ediniz");
            }

            // First throws if no workplace in the firm has the NR given by the warehouse's
            // DIVISNR.
            var isyeri = isyerleri.First(x => x.NR == ambar.DIVISNR);

            // Builds an unsaved template for the client to fill and later post to Kaydet. FisNo
            // has second resolution (twelve digits after "SYM"), so two templates made in the same
            // second share a number, and Kaydet accepts only the first of them.
            var fis = new SayimFisi
            {
                ERPVeritabani = ERPVeritabani,
                FirmaNo = FirmaNo,
                DonemNo = DonemNo,
                FisTarihi = DateTime.Now,
                FisNo = string.Format("SYM{0}", DateTime.Now.ToString("yyMMddHHmmss")),
                IsyeriNo = isyeri.NR,
                IsyeriAdi = isyeri.NAME,

                AmbarNo = ambar.NR,
                AmbarAdi = ambar.NAME,

                SELNOTIAStokYeriKontrolTuru = sistemParametreleri.VarsayilanSELNOTIAStokYeriKontrolTuru,
                SayimEmriId = (int)sayimEmriId,
            };

            // On success SayimEmriKontrolu overwrites IsyeriNo, IsyeriAdi, AmbarNo and AmbarAdi
            // with the order's values. The warehouse chosen above therefore matters only because
            // its lookups can fail first.
            var hatasiVarMi = SayimEmriKontrolu(fis);

            if (hatasiVarMi != null)
            {
                return BadRequest(hatasiVarMi);
            }

            // The order is attached only to the returned template, after the check has confirmed
            // it exists, is active and belongs to the caller's scope.
            fis.SayimEmri = selnotia.SayimEmriDb.IdIleBul((int)sayimEmriId);

            return fis;
        }



        [HttpPost]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SayimFisiEkle)]
        public async Task<ActionResult> Kaydet(SayimFisi fis)
        {
            logger.LogDebug("Request Kaydet: {request}", System.Text.Json.JsonSerializer.Serialize(fis));
            // The duplicate check looks up FisNo alone, without firm or period.
            var mevcut = selnotia.SayimFisiDb.FisNoIleBul(fis.FisNo);
            if (mevcut != null)
            {
                return BadRequest(fis.FisNo + " fiş numarası ile bir fiş zaten mevcut");
            }
            // A slip with a null or empty line list is rejected before any order lookup.
            if (fis.Satirlar == null || !fis.Satirlar.Any())
            {
                return BadRequest("Fiş satırı eklenmesi gerekmektedir.");
            }
            // The scope is overwritten from the caller before the order check, so the slip is
            // stored under the caller's database, firm and period whatever the body says.
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            // Passing true adds the stock location check against the order's selected locations,
            // which Sil and YeniSayimFisiOlustur skip.
            var hataVarMi = SayimEmriKontrolu(fis, true);
            if (hataVarMi != null)
            {
                return BadRequest(hataVarMi);
            }
            var validator = new SayimFisiValidator(selnotia, fis);
            var hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Any())
            {
                return BadRequest(hatalar);
            }
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));
            selnotia.SayimFisiDb.Ekle(fis);
            await selnotia.SaveChangesAsync();
            // Called after SaveChangesAsync, so it receives fis.Id as it stands once the slip is
            // stored.
            KullaniciIslemKaynakIdAta(fis.Id);
            KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo);
            return Ok();
        }

        [HttpPut("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SayimFisiDegistir)]
        public async Task<ActionResult> Guncelle(int id, SayimFisi fis)
        {
            logger.LogDebug("Request Guncelle ({id}): {request}", id, System.Text.Json.JsonSerializer.Serialize(fis));
            // The route id and the body's Id must match before anything is loaded.
            if (id != fis.Id)
            {
                return BadRequest("Id ile fis.id aynı değil");
            }
            var eskiFis = selnotia.SayimFisiDb.IdIleBul(id);
            if (eskiFis == null)
            {
                return BadRequest($"Sayım fişi bulunamadı. Id: {id}");
            }
            // SayimEmriId always comes from the stored slip, so an update cannot move a slip to a
            // different order.
            fis.SayimEmriId = eskiFis.SayimEmriId;
            fis.ERPVeritabani = ERPVeritabani;
            fis.FirmaNo = FirmaNo;
            fis.DonemNo = DonemNo;
            var hataVarMi = SayimEmriKontrolu(fis, true);
            if (hataVarMi != null)
            {
                return BadRequest(hataVarMi);
            }
            var validator = new SayimFisiValidator(selnotia, fis);
            var hatalar = validator.KayitIslemiHatalariniAl();
            if (hatalar.Any())
            {
                return BadRequest(hatalar);
            }
            KayitBilgisiGuncelle(fis.Id, fis);
            fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));
            // Persists through EkleGuncelleSil on the incoming object rather than Ekle as in
            // Kaydet.
            selnotia.SayimFisiDb.EkleGuncelleSil(fis);
            await selnotia.SaveChangesAsync();
            KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo);
            return Ok();
        }

        [HttpDelete("{id}")]
        [KullaniciIslemAttribute(KullaniciIslemTuru.SayimFisiSil)]
        public async Task<ActionResult> Sil(int id)
        {
            var fis = selnotia.SayimFisiDb.IdIleBul(id);
            if (fis == null)
            {
                return BadRequest("Fiş bulunamadı");
            }
            // Delete needs only an active order in the caller's scope; stock locations are not
            // checked.
            var hataVarMi = SayimEmriKontrolu(fis);
            if (hataVarMi != null)
            {
                return BadRequest(hataVarMi);
            }
            selnotia.SayimFisiDb.Sil(fis);
            await selnotia.SaveChangesAsync();
            KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo);
            return Ok();
        }

        [HttpPatch("Goruntule/Ekle/Satir/Barkod")]
        public async Task<ActionResult<SayimFisiGoruntuleBarkodEkleCevap>> GoruntuleBarkodIleSatirEkle(SayimFisiGoruntuleSatirEkleBarkodIstek istek)
        {
            // An empty or whitespace barcode is rejected before the manager is built.
            if (string.IsNullOrWhiteSpace(istek.Barkod))
            {
                return BadRequest("Barkod gereklidir");
            }
            // The slip travels in the request; the manager edits that copy and nothing is stored,
            // so the client must send the returned slip to Kaydet or Guncelle.
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            var kullaniciParametreleri = selnotia.KullaniciParametreleriniAl(KullaniciId);
            // A template id above zero in the request wins; zero or null falls back to the user's
            // SayimFisiBarkodSablonuId.
            int? barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParametreleri.SayimFisiBarkodSablonuId;
            var sonuc = await manager.BarkodIleEkleAsync(istek.Barkod, (double)istek.Miktar, barkodSablonuId, new SayimFisiManagerMalzemeEkleBilgiler
            {
                SELNOTIAStokYeriId = istek.SELNOTIAStokYeriId > 0 ? istek.SELNOTIAStokYeriId : null,
            });
            // With no MalzemeEkleSonucu the reply carries only the SELNOTIAStokYeri from the
            // result and leaves Fis unset.
            if (sonuc.MalzemeEkleSonucu == null)
            {
                return new SayimFisiGoruntuleBarkodEkleCevap { SELNOTIAStokYeri = sonuc.SELNOTIAStokYeri };
            }
            var fis = manager.Get();
            return new SayimFisiGoruntuleBarkodEkleCevap
            {
                Fis = fis,
                SatirIndeks = fis.Satirlar.IndexOf(sonuc.MalzemeEkleSonucu.Satir),
                SeriLotSatirIndeks = sonuc.MalzemeEkleSonucu.IzlemeIndeksi
            };
        }

        [HttpPatch("Goruntule/Cikar/Satir/Barkod")]
        public ActionResult<SayimFisiGoruntuleSatirVeSeriLotIslemCevap> GoruntuleBarkodIleSatirCikar(SayimFisiGoruntuleSatirCikarBarkodIstek istek)
        {
            if (string.IsNullOrWhiteSpace(istek.Barkod))
            {
                return BadRequest("Barkod gereklidir");
            }
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            var kullaniciParametreleri = selnotia.KullaniciParametreleriniAl(KullaniciId);
            int? barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParametreleri.SayimFisiBarkodSablonuId;
            // Unlike the add path, the removal takes no stock location and always returns the slip
            // with indices.
            var sonuc = manager.BarkodIleMalzemeCikar(istek.Barkod, (double)istek.Miktar, barkodSablonuId, new SayimFisiManagerMalzemeEkleBilgiler());
            var fis = manager.Get();
            return new SayimFisiGoruntuleSatirVeSeriLotIslemCevap
            {
                Fis = fis,
                SatirIndeks = fis.Satirlar.IndexOf(sonuc.Satir),
                SeriLotSatirIndeks = sonuc.IzlemeIndeksi
            };
        }

        [HttpPatch("Goruntule/Ekle/Satir")]
        public async Task<ActionResult<SayimFisiGoruntuleSatirVeSeriLotIslemCevap>> GoruntuleSatirEkle(SayimFisiGoruntuleSatirEkleIstek istek)
        {
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            var ekleSonucu = await manager.MalzemeEkleAsync(istek.MalzemeIdleri, istek.Miktar, new SayimFisiManagerMalzemeEkleBilgiler
            {
                SELNOTIAStokYeriId = istek.SELNOTIAStokYeriId > 0 ? istek.SELNOTIAStokYeriId : null,
            });
            // Only the first result is reported even when several MalzemeIdleri are sent. First
            // throws InvalidOperationException if the manager returns no results.
            var ekleIslemSonucu = ekleSonucu.First();
            var fis = manager.Get();
            return new SayimFisiGoruntuleSatirVeSeriLotIslemCevap
            {
                Fis = fis,
                SatirIndeks = fis.Satirlar.IndexOf(ekleIslemSonucu.Satir),
                SeriLotSatirIndeks = ekleIslemSonucu.IzlemeIndeksi
            };
        }

        [HttpPatch("Goruntule/Cikar/Satir")]
        public async Task<ActionResult<SayimFisiGoruntuleSatirVeSeriLotIslemCevap>> GoruntuleSatirCikar(SayimFisiGoruntuleSatirCikarIstek istek)
        {
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            // Mirrors GoruntuleSatirEkle for removal; the result is read the same way, again
            // through First.
            var ekleSonucu = await manager.MalzemeCikarAsync(istek.MalzemeIdleri, istek.Miktar, new SayimFisiManagerMalzemeEkleBilgiler());
            var ekleIslemSonucu = ekleSonucu.First();
            var fis = manager.Get();
            return new SayimFisiGoruntuleSatirVeSeriLotIslemCevap
            {
                Fis = fis,
                SatirIndeks = fis.Satirlar.IndexOf(ekleIslemSonucu.Satir),
                SeriLotSatirIndeks = ekleIslemSonucu.IzlemeIndeksi
            };
        }

        [HttpPatch("Goruntule/Sil/Satir")]
        public ActionResult<SayimFisiGoruntuleSatirIslemCevap> GoruntuleSatirSil(SayimFisiGoruntuleSatirIstek istek)
        {
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            // The line is addressed by its position in the posted slip, so indices the client
            // holds for later lines are valid only against the returned slip.
            manager.SatirSil(istek.SatirIndeks);
            return new SayimFisiGoruntuleSatirIslemCevap
            {
                Fis = manager.Get(),
            };
        }

        [HttpPatch("Goruntule/Ekle/Izleme")]
        public ActionResult<SayimFisiGoruntuleSatirIslemCevap> GoruntuleSeriLotEkle(SayimFisiGoruntuleIzlemeEkleIstek istek)
        {
            // A null or empty IzlemeBilgileri list is rejected before the manager is built.
            if(istek.IzlemeBilgileri == null || istek.IzlemeBilgileri.Count == 0)
            {
                return BadRequest("İzleme bilgileri gereklidir");
            }
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            manager.IzlemeSatiriEkle(istek.SatirIndeks, istek.IzlemeSatirIndeksi, istek.IzlemeBilgileri);
            // The indices in the reply are echoed from the request, not recomputed after the
            // insert.
            var sonuc = new SayimFisiGoruntuleSatirIslemCevap
            {
                Fis = manager.Get(),
                SatirIndeks = istek.SatirIndeks,
                IzlemeSatirIndeksi = istek.IzlemeSatirIndeksi
            };
            return sonuc;
        }

        [HttpPatch("Goruntule/Degistir/SeriLotSayimMiktari")]
        public SayimFisi GoruntuleDegistirSeriLotSayimMiktari(SayimFisiGoruntuleSeriLotDegistirIstek istek)
        {
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            // The serial/lot line is addressed by two indices: the slip line and the serial/lot
            // row within it.
            manager.SeriLotSayimMiktariDegistir(istek.SatirIndeks, istek.SeriLotSatirIndeks, istek.Miktar);
            return manager.Get();
        }

        [HttpPatch("Goruntule/Degistir/Birim")]
        public SayimFisi GoruntuleDegistirBirim(SayimFisiGoruntuleSatirDegistirIstek<int> istek)
        {
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            // istek.Deger is the unit value passed as an int to BirimDegistir for the line at
            // SatirIndeks.
            manager.BirimDegistir(istek.SatirIndeks, istek.Deger);
            return manager.Get();
        }

        /// <summary>
        /// Returns null when the slip may proceed, otherwise one error message. On success it also
        /// mutates fis, copying the order's workplace and warehouse onto the header and every line.
        /// </summary>
        private string? SayimEmriKontrolu(SayimFisi fis, bool stokYeriKontrolu = false)
        {
            // Zero or a negative id counts as no order.
            if (fis.SayimEmriId <= 0)
            {
                return "Sayım fişi bir sayım emrine bağlı olmalıdır";
            }
            var sayimEmri = selnotia.SayimEmriDb.IdIleBul(fis.SayimEmriId);
            if (sayimEmri == null)
            {
                return "Sayım emri bulunamadı";
            }
            // An order from another database, firm or period is refused even when it exists.
            if (sayimEmri.ERPVeritabani != ERPVeritabani || sayimEmri.FirmaNo != FirmaNo || sayimEmri.DonemNo != DonemNo)
            {
                return "Sayım emri firma/dönem bilgisi hatalı";
            }
            // Any state other than Aktif blocks the operation, and the message names the order's
            // EmirNo.
            if (sayimEmri.Durum != SayimEmriDurum.Aktif)
            {
                return sayimEmri.EmirNo + " numaralı sayım emri aktif olmadığı için işlem yapılamaz";
            }

            fis.IsyeriNo = sayimEmri.IsyeriNo;
            fis.IsyeriAdi = sayimEmri.IsyeriAdi;
            fis.AmbarNo = sayimEmri.AmbarNo;
            fis.AmbarAdi = sayimEmri.AmbarAdi;
            // Each line's warehouse is reset too, so lines sent with a different warehouse are
            // stored with the order's warehouse.
            foreach (var fisSatiri in fis.Satirlar)
            {
                fisSatiri.AmbarNo = sayimEmri.AmbarNo;
                fisSatiri.AmbarAdi = sayimEmri.AmbarAdi;
            }

            if (stokYeriKontrolu)
            {
                var manager = new SayimEmriManager(selnotia, sayimEmri);
                var secililStokYeriIdleri = manager.SeciliStokYeriIdleri();
                // A null list from SeciliStokYeriIdleri skips the location check entirely.
                if (secililStokYeriIdleri != null)
                {
                    var hatalar = SayimEmriManager.SeciliStokYeriHatalariniAl([fis], secililStokYeriIdleri);
                    if (hatalar.Count > 0)
                    {
                        // Several location errors are returned as one string separated by ". ".
                        return string.Join(". ", hatalar);
                    }
                }
            }
            return null;
        }

        [HttpPatch("Goruntule/Degistir/SayimMiktari")]
        public SayimFisi GoruntuleDegistirSayimMiktari(SayimFisiGoruntuleSatirDegistirIstek<double> istek)
        {
            var manager = new SayimFisiManager(selnotia, istek.Fis, IsTerminal, KullaniciId);
            // Sets the counted quantity of the line at SatirIndeks to istek.Deger and returns the
            // whole edited slip, not just the line.
            manager.SayimMiktariDegistir(istek.SatirIndeks, istek.Deger);
            return manager.Get();
        }
    }
}
