/*
 * Keeps the running tally for a shipment component check. It records how much of each flagged
 * consumed material and each finished product has been scanned against recipes fetched from the
 * VELNONIXApiClient. All add and remove operations mutate the single SevkiyatBilesenKontrolDto
 * passed in, so every call on one instance shares that state and Get returns it. Adding resolves
 * which recipe a material belongs to: a single match is applied directly, and several matches are
 * returned for the caller to choose from. Removing only searches recipes already in the tally.
 * When the system parameter for checking finished products is off, consumed quantities are folded
 * into finished-product counts by MamulHesapla.
 */
using SOLRETOR.Logo;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.Storage;
using SOLRETOR.VELNONIX.API.SDK;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;

/// <summary>
/// Cihaz Sevkiyat Ekranındaki SBK malzeme ve reçeteleri ile ilgili tüm metotları içerir.
/// </summary>
namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class SevkiyatBilesenKontrolManager
    {
        /// <summary>
        /// Unit of work used for reading system parameters and resolving barcodes; its ERP context
        /// is also resolved once in the constructor.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;

        /// <summary>
        /// The ERP database name, firm number and period number are passed together on every system
        /// parameter read and barcode lookup.
        /// </summary>
        private readonly string _erpVeritabani;
        private readonly short _firmaNo;
        private readonly short _donemNo;

        private readonly FirmContext _firmContext;

        private readonly PeriodContext _periodContext;

        private readonly VELNONIXApiClient _velnonix;

        /// <summary>
        /// Shared mutable tally; every quantity change in this class lands on recipe DTOs held in
        /// its Receteler list.
        /// </summary>
        private readonly SevkiyatBilesenKontrolDto _sbk;

        /// <summary>
        /// The firm and period contexts are resolved eagerly here, so an unknown database, firm or
        /// period surfaces when the manager is created rather than on first use.
        /// </summary>
        public SevkiyatBilesenKontrolManager(SELNOTIAUnitOfWork selnotia, string erpVeritabani, short firmaNo, short donemNo, VELNONIXApiClient velnonix, SevkiyatBilesenKontrolDto sbk)
        {
            _selnotia = selnotia;
            _erpVeritabani = erpVeritabani;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
            _velnonix = velnonix;
            _firmContext = selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
            _periodContext = _firmContext.GetPeriodContext(donemNo);
            _sbk = sbk;
        }

        /// <summary>
        /// Gelen malzeme Id'sine göre sarfı olan receteleri döndürür.
        /// </summary>
        /// <param name="malzemeId"></param>
        /// <returns></returns>
        public async Task<List<SevkiyatBilesenKontrolReceteDto>> SarfReceteleriniBulAsync(int malzemeId)
        {
            // Reçete sarflarını bul
            var receteSarflar = await _velnonix.ReceteSarflarAsync(new ReceteSarfFiltre() { MalzemeId = malzemeId, SevkiyatBilesenKontrol = true });

            // Recipes are fetched one at a time in the loop, so the result keeps the order
            // returned by ReceteSarflarAsync and costs one remote call per hit plus the initial
            // search.
            var receteler = new List<SevkiyatBilesenKontrolReceteDto>();

            // Each entry only carries a recipe id, so the full recipe with its product and
            // consumption lines is loaded separately.
            foreach (var rSarf in receteSarflar)
            {
                // Reçeteyi bul
                var recete = await _velnonix.ReceteAsync(rSarf.ReceteId);

                // SBK mamul listesini oluştur
                var mamuller = recete.Mamuller.Select(mamul => new SevkiyatBilesenKontrolMalzemeDto
                {
                    MalzemeId = mamul.MamulERPId,
                    MalzemeKodu = mamul.MamulKodu,
                    MalzemeAciklamasi = mamul.MamulAciklamasi,
                    BirimId = mamul.BirimId,
                    Birim = mamul.Birim,
                    Miktar = mamul.Miktar,
                    GerceklesenMiktar = 0
                }).ToList();

                // SBK sarf listesini oluştur
                var sarflar = recete.Sarflar.Where(x => x.SevkiyatBilesenKontrol).Select(sarfMalzeme => new SevkiyatBilesenKontrolMalzemeDto
                {
                    MalzemeId = sarfMalzeme.SarfERPId,
                    MalzemeKodu = sarfMalzeme.SarfKodu,
                    MalzemeAciklamasi = sarfMalzeme.SarfAciklamasi,
                    BirimId = sarfMalzeme.BirimId,
                    Birim = sarfMalzeme.Birim,
                    Miktar = sarfMalzeme.Miktar,
                    GerceklesenMiktar = 0
                }).ToList();

                // All products of the recipe are kept, but only consumption lines flagged
                // SevkiyatBilesenKontrol are kept. Both start with GerceklesenMiktar at zero, so a
                // freshly fetched recipe carries no scanned quantities.
                receteler.Add(new SevkiyatBilesenKontrolReceteDto
                {
                    Id = recete.Id,
                    ReceteKodu = recete.ReceteKodu,
                    ReceteAciklamasi = recete.ReceteAciklamasi,
                    Mamuller = mamuller,
                    Sarflar = sarflar
                });
            }

            // An empty list is returned when no recipe consumes the material; callers decide
            // whether that is an error.
            return receteler;
        }

        /// <summary>
        /// Gelen malzeme Id'sine göre mamul olan receteleri döndürür.
        /// </summary>
        /// <param name="malzemeId"></param>
        /// <returns></returns>
        public async Task<List<SevkiyatBilesenKontrolReceteDto>> MamulReceteleriniBulAsync(int malzemeId)
        {
            // Reçete mamüllerini bul
            var receteMamuller = await _velnonix.ReceteMamullerAsync(new ReceteMamulFiltre(){ MalzemeId = malzemeId });

            // Mirrors SarfReceteleriniBulAsync but starts from recipes where the material is a
            // finished product, and its filter does not ask for flagged lines.
            var receteler = new List<SevkiyatBilesenKontrolReceteDto>();

            foreach (var rMamul in receteMamuller)
            {
                // Reçeteyi bul
                var recete = await _velnonix.ReceteAsync(rMamul.ReceteId);

                // SBK sarf listesini oluştur
                var sarflar = recete.Sarflar.Where(x => x.SevkiyatBilesenKontrol).Select(sarfMalzeme => new SevkiyatBilesenKontrolMalzemeDto
                {
                    MalzemeId = sarfMalzeme.SarfERPId,
                    MalzemeKodu = sarfMalzeme.SarfKodu,
                    MalzemeAciklamasi = sarfMalzeme.SarfAciklamasi,
                    BirimId = sarfMalzeme.BirimId,
                    Birim = sarfMalzeme.Birim,
                    Miktar = sarfMalzeme.Miktar,
                    GerceklesenMiktar = 0
                }).ToList();

                // A recipe with no flagged consumption lines is dropped here, so a product whose
                // recipes have nothing to check yields an empty result. ReceteMamulMiktarEkleAsync
                // then throws "Reçete bulunamadı" for it.
                if (sarflar.Count == 0) continue;

                // SBK mamul listesini oluştur
                var mamuller = recete.Mamuller.Select(mamul => new SevkiyatBilesenKontrolMalzemeDto
                {
                    MalzemeId = mamul.MamulERPId,
                    MalzemeKodu = mamul.MamulKodu,
                    MalzemeAciklamasi = mamul.MamulAciklamasi,
                    BirimId = mamul.BirimId,
                    Birim = mamul.Birim,
                    Miktar = mamul.Miktar,
                    GerceklesenMiktar = 0
                }).ToList();

                // Only recipes that survived the flagged-line check reach the list.
                receteler.Add(new SevkiyatBilesenKontrolReceteDto
                {
                    Id = recete.Id,
                    ReceteKodu = recete.ReceteKodu,
                    ReceteAciklamasi = recete.ReceteAciklamasi,
                    Mamuller = mamuller,
                    Sarflar = sarflar
                });
            }

            return receteler;
        }

        /// <summary>
        /// Gelen reçeteye ait mamul bilgilerine malzeme ekler.
        /// </summary>
        /// <param name="receteId"></param>
        /// <param name="malzemeId"></param>
        /// <param name="miktar"></param>
        /// <exception cref="InvalidOperationException"></exception>
        public async Task ReceteMamulMiktarEkleAsync(int receteId, int malzemeId, double miktar)
        {
            // The tally is checked first so quantities keep accumulating on the same DTO instead
            // of on a new copy.
            var recete = _sbk.Receteler.FirstOrDefault(x => x.Id == receteId);

            // Arayüzde Seç'e dokunulmuşsa reçete DTO'su zaten geliyor, ancak gelmiyorsa bul
            if (recete == null)
            {
                // The fallback fetch searches by the material, not the recipe, so the requested
                // recipe id must be one where this material is a finished product with flagged
                // consumption lines.
                var receteler = await MamulReceteleriniBulAsync(malzemeId);
                recete = receteler.FirstOrDefault(x => x.Id == receteId);

                if (recete == null) throw new InvalidOperationException($"[SBK] Reçete bulunamadı. Id: {receteId}");

                // Adding the fetched recipe to the tally makes later add and remove calls for it
                // find it without another remote lookup.
                _sbk.Receteler.Add(recete);
            }

            var mamulMalzeme = recete.Mamuller.FirstOrDefault(x => x.MalzemeId == malzemeId);

            if (mamulMalzeme == null)
                throw new InvalidOperationException(
                    $"[SBK] Mamul bulunamadı. Reçete Id: {receteId}. Malzeme Id: {malzemeId}");

            // No upper limit is checked, so the scanned amount can exceed the recipe amount; for
            // example, 3 scanned against a recipe quantity of 2 is stored as 3.
            mamulMalzeme.GerceklesenMiktar += miktar;
        }

        /// <summary>
        /// Gelen reçeteye ait mamul bilgilerinden malzeme çıkarır.
        /// </summary>
        /// <param name="receteId"></param>
        /// <param name="malzemeId"></param>
        /// <param name="miktar"></param>
        /// <exception cref="InvalidOperationException"></exception>
        public void ReceteMamulMiktarCikar(int receteId, int malzemeId, double miktar)
        {
            // Removal never fetches: the recipe must already be in the tally, normally put there
            // by an earlier add.
            var recete = _sbk.Receteler.FirstOrDefault(x => x.Id == receteId);

            if (recete == null)
                throw new InvalidOperationException(
                    $"[SBK] Reçete bulunamadı. Id: {receteId}");

            var mamulMalzeme = recete.Mamuller.FirstOrDefault(x => x.MalzemeId == malzemeId);

            if (mamulMalzeme == null)
                throw new InvalidOperationException(
                    $"[SBK] Mamul bulunamadı. Reçete Id: {receteId}. Malzeme Id: {malzemeId}");

            // The tally may not go below zero. With 5 scanned and 7 requested, 5 - 7 = -2, so it
            // throws and leaves the value at 5; removing exactly 5 leaves 0.
            if (mamulMalzeme.GerceklesenMiktar - miktar < 0)
                throw new InvalidOperationException(
                    $"[SBK] Malzeme çıkarma işlemi geçersiz. Gerçekleşen miktar yetersiz. Id: {receteId}. Malzeme Id: {malzemeId}");

            mamulMalzeme.GerceklesenMiktar -= miktar;
        }

        /// <summary>
        /// Gelen reçeteye ait sarf bilgilerine malzeme ekler.
        /// </summary>
        /// <param name="receteId"></param>
        /// <param name="malzemeId"></param>
        /// <param name="miktar"></param>
        /// <exception cref="InvalidOperationException"></exception>
        public async Task ReceteSarfMiktarEkleAsync(int receteId, int malzemeId, double miktar)
        {
            // Same lookup-then-fetch flow as the product variant, but the fallback searches
            // recipes that consume the material.
            var recete = _sbk.Receteler.FirstOrDefault(x => x.Id == receteId);

            // Arayüzde Seç'e dokunulmuşsa reçete DTO'su zaten geliyor, ancak gelmiyorsa bul
            if (recete == null)
            {
                var receteler = await SarfReceteleriniBulAsync(malzemeId);
                recete = receteler.FirstOrDefault(x => x.Id == receteId);

                if (recete == null) throw new InvalidOperationException($"[SBK] Reçete bulunamadı. Id: {receteId}");

                _sbk.Receteler.Add(recete);
            }

            // Only flagged consumption lines exist on these DTOs, so an unflagged ingredient of
            // the recipe is reported as "Sarf bulunamadı".
            var sarfMalzeme = recete.Sarflar.FirstOrDefault(x => x.MalzemeId == malzemeId);

            if (sarfMalzeme == null)
                throw new InvalidOperationException($"[SBK] Sarf bulunamadı. Reçete Id: {receteId}. Malzeme Id: {malzemeId}");

            sarfMalzeme.GerceklesenMiktar += miktar;

            // The system parameter is read on every call, so a change to it takes effect on the
            // next scan without recreating the manager.
            var sevkiyatBilesenMamullerideKontrolEt = _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo)
                .SevkiyatBilesenMamullerideKontrolEt;

            // When finished products are not scanned directly, each consumption scan may complete
            // a full set. MamulHesapla then converts completed sets across all recipes in the
            // tally into product counts.
            if (sevkiyatBilesenMamullerideKontrolEt == false) MamulHesapla();
        }

        /// <summary>
        /// Gelen reçeteye ait sarf bilgilerinden malzeme çıkarır.
        /// </summary>
        /// <param name="receteId"></param>
        /// <param name="malzemeId"></param>
        /// <param name="miktar"></param>
        /// <exception cref="InvalidOperationException"></exception>
        public void ReceteSarfMiktarCikar(int receteId, int malzemeId, double miktar)
        {
            var recete = _sbk.Receteler.FirstOrDefault(x => x.Id == receteId);

            if (recete == null)
                throw new InvalidOperationException(
                    $"[SBK] Reçete bulunamadı. Id: {receteId}");

            var sarfMalzeme = recete.Sarflar.FirstOrDefault(x => x.MalzemeId == malzemeId);

            if (sarfMalzeme == null)
                throw new InvalidOperationException(
                    $"[SBK] Sarf bulunamadı. Reçete Id: {receteId}. Malzeme Id: {malzemeId}");

            if (sarfMalzeme.GerceklesenMiktar - miktar < 0)
                throw new InvalidOperationException(
                    $"[SBK] Malzeme çıkarma işlemi geçersiz. Gerçekleşen miktar yetersiz. Id: {receteId}. Malzeme Id: {malzemeId}");

            sarfMalzeme.GerceklesenMiktar -= miktar;
        }

        /// <summary>
        /// SBK listesine malzeme ekler.
        /// </summary>
        /// <param name="malzemeId"></param>
        /// <param name="miktar"></param>
        /// <param name="mamullerdeAra"></param>
        /// <param name="sarflardaAra"></param>
        /// <returns></returns>
        public async Task<SevkiyatBilesenKontrolMalzemeEkleSonucDto> MalzemeEkleAsync(int malzemeId, double miktar, bool mamullerdeAra, bool sarflardaAra)
        {
            // Candidates from both searches go into one list tagged Mamul or Sarf. A material that
            // is a product in one recipe and consumed in another therefore yields two candidates
            // and needs a choice.
            List<SevkiyatBilesenKontrolReceteSecBilgisiDto> tumReceteler = new List<SevkiyatBilesenKontrolReceteSecBilgisiDto>();

            if (mamullerdeAra)
            {
                // The product search runs only when the caller asks for it and the system
                // parameter allows it. With the parameter off, products are never matched by
                // scanning and only arise through MamulHesapla.
                var sevkiyatBilesenMamullerideKontrolEt = _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo)
                    .SevkiyatBilesenMamullerideKontrolEt;

                if (sevkiyatBilesenMamullerideKontrolEt)
                {
                    var receteler = await MamulReceteleriniBulAsync(malzemeId);
                    foreach (var rcete in receteler)
                    {
                        tumReceteler.Add(new SevkiyatBilesenKontrolReceteSecBilgisiDto
                        {
                            Recete = rcete,
                            Tur = SevkiyatBilesenKontrolReceteSecMalzemeTuru.Mamul
                        });
                    }
                }
            }

            if (sarflardaAra)
            {
                var receteler = await SarfReceteleriniBulAsync(malzemeId);
                foreach (var rcete in receteler)
                {
                    tumReceteler.Add(new SevkiyatBilesenKontrolReceteSecBilgisiDto
                    {
                        Recete = rcete ,
                        Tur = SevkiyatBilesenKontrolReceteSecMalzemeTuru.Sarf
                    });
                }
            }

            // Nothing is changed in the tally before this throw, because no candidate recipe
            // exists.
            if (tumReceteler.Count == 0)
                throw new InvalidOperationException(
                    $"[SBK] Malzemeye ait reçete bulunamadı. Id: {malzemeId}");

            // With exactly one candidate, the quantity is applied right away. The Ekle method
            // still checks the tally first and, if the recipe is not there yet, fetches it again
            // by material.
            if (tumReceteler.Count == 1)
            {
                var secilenRecete = tumReceteler[0];

                switch (secilenRecete.Tur)
                {
                    case SevkiyatBilesenKontrolReceteSecMalzemeTuru.Mamul:
                        await ReceteMamulMiktarEkleAsync(secilenRecete.Recete.Id, malzemeId, miktar);
                        break;

                    // Any type other than Mamul is handled as a consumption line.
                    default:
                        await ReceteSarfMiktarEkleAsync(secilenRecete.Recete.Id, malzemeId, miktar);
                        break;
                }

                // A successful single match reports no choice needed and leaves the other result
                // fields unset.
                return new SevkiyatBilesenKontrolMalzemeEkleSonucDto
                {
                    Basarili = true,
                    ReceteSecimiGerekli = false
                };
            }

            // With two or more candidates, no quantity is changed; the result carries the material
            // id and every candidate so the caller can pick one recipe.
            return new SevkiyatBilesenKontrolMalzemeEkleSonucDto
            {
                Basarili = false,
                ReceteSecimiGerekli = true,
                MalzemeId = malzemeId,
                Receteler = tumReceteler
            };
        }

        /// <summary>
        /// SBK listesinden malzeme çıkarır.
        /// </summary>
        /// <param name="malzemeId"></param>
        /// <param name="miktar"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public SevkiyatBilesenKontrolMalzemeCikarSonucDto MalzemeCikar(int malzemeId, double miktar)
        {
            // Removal works only against recipes already in the tally; unlike adding, it makes no
            // remote lookups.
            List<SevkiyatBilesenKontrolReceteDto> secilenReceteler;

            var sevkiyatBilesenMamullerideKontrolEt = _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo)
                .SevkiyatBilesenMamullerideKontrolEt;

            // With product checking on, product lines are searched first and consumption lines
            // only when no recipe in the tally has the material as a product.
            if (sevkiyatBilesenMamullerideKontrolEt == true)
            {
                var mds = _sbk.Receteler
                    .Where(r => r.Mamuller.Any(m => m.MalzemeId == malzemeId))
                    .ToList();

                // One owning recipe means the target is unambiguous. The subtraction can still
                // throw if less than the requested amount was scanned.
                if (mds.Count == 1)
                {
                    ReceteMamulMiktarCikar(mds[0].Id, malzemeId, miktar);

                    return new SevkiyatBilesenKontrolMalzemeCikarSonucDto
                    {
                        Basarili = true,
                    };
                }

                if (mds.Count == 0)
                {
                    var sds = _sbk.Receteler
                        .Where(x => x.Sarflar.Any(y => y.MalzemeId == malzemeId))
                        .ToList();

                    if (sds.Count == 1)
                    {
                        ReceteSarfMiktarCikar(sds[0].Id, malzemeId, miktar);

                        return new SevkiyatBilesenKontrolMalzemeCikarSonucDto
                        {
                            Basarili = true,
                        };
                    }
                    // Here sds holds zero or several recipes. Zero falls through to the throw
                    // below, and several are returned for the user to choose.
                    secilenReceteler = sds;
                }
                else
                {
                    // More than one recipe holds the material as a product, so the choice is left
                    // to the caller and product candidates take precedence over any consumption
                    // matches.
                    secilenReceteler = mds;
                }
            }
            else
            {
                // Recetelerin SBK Sarflarında var mı
                secilenReceteler = _sbk.Receteler
                    .Where(x => x.Sarflar.Any(y => y.MalzemeId == malzemeId))
                    .ToList();

                // With product checking off, only consumption lines are searched, because products
                // are then produced by MamulHesapla rather than scanned.
                if (secilenReceteler.Count == 0)
                    throw new InvalidOperationException(
                        $"[SBK] Malzemeye ait reçete bulunamadı. Id: {malzemeId}");

                if (secilenReceteler.Count == 1)
                {
                    ReceteSarfMiktarCikar(secilenReceteler[0].Id, malzemeId, miktar);

                    return new SevkiyatBilesenKontrolMalzemeCikarSonucDto
                    {
                        Basarili = true,
                    };
                }
            }

            // Reached only from the product-checking branch with no match in either product or
            // consumption lines.
            if (secilenReceteler.Count == 0)
                throw new InvalidOperationException(
                    $"[SBK] Malzemeye ait reçete bulunamadı. Id: {malzemeId}");

            // Several candidate recipes were found, so nothing is removed and the result asks the
            // caller to pick one.
            return new SevkiyatBilesenKontrolMalzemeCikarSonucDto
            {
                Basarili = false,
                Receteler = secilenReceteler,
                ReceteSecimiGerekli = true,
                MalzemeId = malzemeId
            };
        }

        /// <summary>
        /// Barkod ile SBK listesine malzeme ekler.
        /// </summary>
        /// <param name="barkod"></param>
        /// <param name="miktar"></param>
        /// <param name="barkodSablonuId"></param>
        /// <returns></returns>
        public async Task<SevkiyatBilesenKontrolMalzemeEkleSonucDto> BarkodIleMalzemeEkleAsync(string barkod, double miktar, int? barkodSablonuId)
        {
            // The barcode is resolved within the same database, firm and period. The optional
            // template id is passed through unchanged.
            var barkodMalzemesi = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId);

            // The scanned count is multiplied by the quantity the barcode stands for; for example,
            // 3 scans of a barcode with Miktar 12 add 36. Both product and consumption searches
            // are requested, though the product search still depends on the system parameter.
            return await MalzemeEkleAsync(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, true, true);
        }

        /// <summary>
        /// Barkod ile SBK listesinden malzeme çıkarır.
        /// </summary>
        /// <param name="barkod"></param>
        /// <param name="miktar"></param>
        /// <param name="barkodSablonuId"></param>
        /// <returns></returns>
        public SevkiyatBilesenKontrolMalzemeCikarSonucDto BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId)
        {
            // Resolved the same way as in BarkodIleMalzemeEkleAsync, so a barcode maps to the same
            // material and per-scan quantity when adding and removing.
            var barkodMalzemesi = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId);

            // Same multiplication as when adding, so 3 scans of a 12-unit barcode remove 36 and
            // fail if fewer than 36 were scanned on the matched line.
            return MalzemeCikar(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar);
        }

        /// <summary>
        /// Reçetelerdeki mamuller sarfları karşıladığında SBK'dan çıkar ve mamulleri arayüze aktar.
        /// </summary>
        public void MamulHesapla()
        {
            // Every recipe in the tally is processed, not only the one just scanned, so leftover
            // complete sets in other recipes are converted too.
            foreach (var rcete in _sbk.Receteler)
            {
                // Each pass turns one complete set of flagged consumption lines into one recipe's
                // worth of products. Example: lines A needing 2 and B needing 1 with 5 and 2
                // scanned give two passes, leaving A at 1, B at 0 and each product raised by twice
                // its recipe amount.
                while ((rcete.Sarflar.All(x => x.GerceklesenMiktar >= x.Miktar)))
                {
                    // Products are credited before consumption is debited; the loop condition is
                    // rechecked only after both steps.
                    rcete.Mamuller.ForEach(x => x.GerceklesenMiktar += x.Miktar);
                    rcete.Sarflar.ForEach(x => x.GerceklesenMiktar -= x.Miktar);
                }
            }
        }

        /// <summary>
        /// SBK bilgisini döndürür.
        /// </summary>
        /// <returns></returns>
        public SevkiyatBilesenKontrolDto Get()
        {
            // The live tally is returned, not a copy, so changes made by later calls are visible
            // through it.
            return _sbk;
        }
    }
}
