/*
 * Edits one packaging slip held in memory by putting material quantities into boxes (koli) and
 * pallets and taking them out again. Each slip line has a list of tracking entries, one per
 * box/pallet, serial/lot, location and source-movement combination, and every add or remove
 * changes an entry and the line total together. The barcode methods resolve a barcode through the
 * material service and copy its details into the caller's bilgiler object. They then call
 * MalzemeEkle or MalzemeCikar with the entered quantity multiplied by the barcode's own quantity.
 * MalzemeIzlemeHareketiBilgileriniDoldur copies slip header and entry data onto each entry's
 * movement record, and KayitHatalariniAl reports rule violations as messages instead of throwing.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class PaketlemeFisiManager
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly string _erpVeritabani;
        private readonly short _firmaNo;
        private readonly short _donemNo;
        private readonly PaketlemeFisi _paketlemeFisi;
        private readonly FirmContext _firmContext;
        private readonly PeriodContext _periodContext;
        /// <summary>
        /// _isTerminal and _kullaniciId are read only in SatirOlustur, to decide whether a new line
        /// goes to the top or the bottom of the slip.
        /// </summary>
        private readonly bool _isTerminal;
        private readonly int _kullaniciId;

        /// <summary>Miktar karşılaştırmalarındaki çift-nokta toleransı</summary>
        private const double Tolerans = 0.000001;

        /// <summary>
        /// The firm and period contexts are resolved once here from the slip's ERP database, firm
        /// and period. Every later lookup uses them, so the manager serves exactly the slip
        /// instance passed in.
        /// </summary>
        public PaketlemeFisiManager(SELNOTIAUnitOfWork selnotia, PaketlemeFisi paketlemeFisi, bool isTerminal, int kullaniciId)
        {
            _selnotia = selnotia;
            _erpVeritabani = paketlemeFisi.ERPVeritabani;
            _firmaNo = paketlemeFisi.FirmaNo;
            _donemNo = paketlemeFisi.DonemNo;
            _paketlemeFisi = paketlemeFisi;
            _firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
            _periodContext = _firmContext.GetPeriodContext(_donemNo);
            _isTerminal = isTerminal;
            _kullaniciId = kullaniciId;
        }

        /// <summary>
        /// The resolved barcode is checked in a fixed order: pallet, then box, then SELNOTIA
        /// location. The first match is returned without adding any material, so scanning a
        /// container only selects it, after the usability check. Material is added only when none
        /// of the three matched. For example, a barcode worth 12 pieces scanned with miktar 2 adds
        /// 24 in the barcode's unit. That amount is converted if the existing line uses another
        /// unit.
        /// </summary>
        public PaketlemeFisiBarkodSonucu BarkodIleEkle(string barkod, double miktar, int? barkodSablonuId, PaketlemeFisiManagerMalzemeBilgiler bilgiler)
        {
            if (string.IsNullOrWhiteSpace(barkod))
                throw new InvalidOperationException("Barkod gereklidir");

            // Trimming happens after the blank check, so surrounding spaces do not reach the
            // lookup.
            barkod = barkod.Trim();

            var cozum = _selnotia.ServiceContext.MalzemeService.BarkodCoz(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, new BarkodCozumSecenekleri
            {
                AmbarNo = _paketlemeFisi.AmbarNo,
                KoliPaletAra = true,
                StokYeriAra = true
            });
            if (cozum.Palet is { } palet)
                return new PaketlemeFisiBarkodSonucu { Palet = KullanilabilirPalet(palet) };
            if (cozum.Koli is { } koli)
                return new PaketlemeFisiBarkodSonucu { Koli = KullanilabilirKoli(koli) };
            if (cozum.SELNOTIAStokYeri is { } selnotiaStokYeri)
                return new PaketlemeFisiBarkodSonucu { SELNOTIAStokYeri = selnotiaStokYeri };

            var barkodMalzemesi = cozum.Malzeme;
            BarkodBilgileriniAta(barkodMalzemesi, bilgiler);

            var satir = MalzemeEkle(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);
            return new PaketlemeFisiBarkodSonucu { Satir = satir };
        }

        /// <summary>
        /// Unlike BarkodIleEkle, this looks only for material and does not trim. Any box or pallet
        /// filter must already be set in bilgiler.
        /// </summary>
        public PaketlemeFisSatiri BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, PaketlemeFisiManagerMalzemeBilgiler bilgiler)
        {
            if (string.IsNullOrWhiteSpace(barkod))
                throw new InvalidOperationException("Barkod gereklidir");

            var barkodMalzemesi = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, _paketlemeFisi.AmbarNo);
            BarkodBilgileriniAta(barkodMalzemesi, bilgiler);

            return MalzemeCikar(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);
        }

        /// <summary>
        /// Variant and unit are always overwritten, even with null. Serial/lot, both location ids
        /// and the tracking number are replaced only when the barcode carries a positive id or
        /// non-empty text, so values the caller chose survive a barcode that lacks them.
        /// </summary>
        private static void BarkodBilgileriniAta(BarkodMalzemesi malzeme, PaketlemeFisiManagerMalzemeBilgiler bilgiler)
        {
            bilgiler.VaryantId = malzeme.VaryantId;
            bilgiler.BirimId = malzeme.BirimId;
            if (malzeme.SeriLotId is > 0)
                bilgiler.SeriLotId = malzeme.SeriLotId;
            if (malzeme.ERPStokYeriId is > 0)
                bilgiler.ERPStokYeriId = malzeme.ERPStokYeriId;
            if (malzeme.SELNOTIAStokYeriId is > 0)
                bilgiler.SELNOTIAStokYeriId = malzeme.SELNOTIAStokYeriId;
            if (!string.IsNullOrEmpty(malzeme.IzlemeNumarasi))
                bilgiler.MalzemeIzlemeNumarasi = malzeme.IzlemeNumarasi;
        }

        /// <summary>
        /// A usable box or pallet is required; if both are given, new entries get both. A line with
        /// the same material and variant is reused unless YeniSatirOlustur is set. A new line is
        /// created in bilgiler's unit and needs no conversion, while an existing line in another
        /// unit gets the quantity converted to its unit first. The line total then grows by the
        /// whole miktar, and the entries grow by the chunk amounts from the split below.
        /// </summary>
        public PaketlemeFisSatiri MalzemeEkle(int malzemeId, double miktar, PaketlemeFisiManagerMalzemeBilgiler bilgiler)
        {
            if (miktar <= 0) throw new InvalidOperationException("Miktar sıfırdan büyük olmalıdır");

            // KoliBul and PaletBul throw for an unknown id, and the usability check throws for
            // another firm/period or a closed container, so a bad selection stops before anything
            // changes.
            var koli = bilgiler.KoliId is > 0 ? KullanilabilirKoli(KoliBul(bilgiler.KoliId.Value)) : null;
            var palet = bilgiler.PaletId is > 0 ? KullanilabilirPalet(PaletBul(bilgiler.PaletId.Value)) : null;
            if (koli is null && palet is null)
                throw new InvalidOperationException("Malzeme okutmadan önce koli veya palet barkodu okutunuz ya da seçiniz");

            // GetValueOrDefault makes a null variant and variant 0 match each other.
            var satir = bilgiler.YeniSatirOlustur ? null : _paketlemeFisi.Satirlar.FirstOrDefault(x => x.MalzemeId == malzemeId && x.VaryantId.GetValueOrDefault() == bilgiler.VaryantId.GetValueOrDefault());
            if (satir is null)
            {
                satir = SatirOlustur(malzemeId, bilgiler);
            }
            else if (bilgiler.BirimId is > 0 && satir.BirimId != bilgiler.BirimId.Value)
            {
                miktar = SatirBirimineCevir(satir, bilgiler.BirimId.Value, miktar);
            }

            // For location-tracked materials, fills the ERP location from the SELNOTIA location when
            // only the latter is known. The FIFO split and the new tracking entries need the ERP
            // id.
            if (satir.StokYeriTakibi && bilgiler.ERPStokYeriId is not > 0 && bilgiler.SELNOTIAStokYeriId is > 0)
                bilgiler.ERPStokYeriId = _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId.Value)?.StokYeriERPId;

            // With a serial/lot, the quantity is split by the FIFO distributor into chunks tied to
            // receipt movements. Without one, it stays as a single chunk with no movement. The
            // last argument passes every entry already on this slip as a pair of source movement
            // id and main-unit amount (Miktar / Carpan1 * Carpan2). For example, 3 in a unit with
            // Carpan1 1 and Carpan2 12 is passed as 36. Entries without a source pass id 0.
            var girisHareketleri = bilgiler.SeriLotId is > 0 ?
                SeriLotGirisHareketiFIFODagitici.Dagit(_periodContext, satir.MalzemeId, satir.BirimId, satir.Carpan1, satir.Carpan2, _paketlemeFisi.AmbarNo, satir.VaryantId ?? 0, bilgiler.ERPStokYeriId, bilgiler.SeriLotId.Value, miktar, _paketlemeFisi.Satirlar.SelectMany(s => s.Izlemeler.Select(x => (x.KaynakSeriLotHareketiErpId, x.Miktar / s.Carpan1 * s.Carpan2)))) :
                new List<(SeriLotGirisHareketi? GirisHareketi, double Miktar)> { (null, miktar) };
            foreach (var (girisHareketi, miktarIzlemeIslenir) in girisHareketleri)
            {
                // An entry is reused only when bilgiler reports it matches this chunk's movement.
                // Otherwise a new entry is built with the current box, pallet and details.
                var izleme = satir.Izlemeler.FirstOrDefault(x => bilgiler.IzlemeEslesiyorMu(x, girisHareketi));
                if (izleme is null)
                {
                    izleme = IzlemeOlustur(satir, koli, palet, bilgiler, girisHareketi);
                    satir.Izlemeler.Add(izleme);
                }
                izleme.Miktar += miktarIzlemeIslenir;
            }
            satir.Miktar += miktar;

            return satir;
        }

        /// <summary>
        /// The first entry that alone holds at least miktar and passes every filter given is
        /// chosen; filters without a value are ignored. A removal is never split across entries.
        /// For example, taking 5 when two matching entries hold 3 each throws, even though the line
        /// holds 6.
        /// </summary>
        public PaketlemeFisSatiri MalzemeCikar(int malzemeId, double miktar, PaketlemeFisiManagerMalzemeBilgiler bilgiler)
        {
            if (miktar <= 0) throw new InvalidOperationException("Miktar sıfırdan büyük olmalıdır");

            var satir = _paketlemeFisi.Satirlar.FirstOrDefault(x => x.MalzemeId == malzemeId && x.VaryantId.GetValueOrDefault() == bilgiler.VaryantId.GetValueOrDefault()) ??
                throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");

            if (bilgiler.BirimId is > 0 && satir.BirimId != bilgiler.BirimId.Value)
                miktar = SatirBirimineCevir(satir, bilgiler.BirimId.Value, miktar);

            var izleme = satir.Izlemeler.FirstOrDefault(x =>
            {
                // The tolerance lets an entry of 2.9999995 satisfy a removal of 3, because
                // 2.9999995 is not below 3 − 0.000001.
                if (x.Miktar < miktar - Tolerans) return false;
                if (bilgiler.KoliId is > 0 && x.KoliId != bilgiler.KoliId) return false;
                if (bilgiler.PaletId is > 0 && x.PaletId != bilgiler.PaletId) return false;
                if (bilgiler.SeriLotId is > 0 && x.SeriLotId != bilgiler.SeriLotId) return false;
                return string.IsNullOrEmpty(bilgiler.MalzemeIzlemeNumarasi) || x.IzlemeNumarasi == bilgiler.MalzemeIzlemeNumarasi;
            }) ??
                throw new InvalidOperationException("Seçili koli/palette çıkarılacak kadar miktar bulunmuyor");

            izleme.Miktar -= miktar;
            satir.Miktar -= miktar;

            // Entries and lines left at or below the tolerance are dropped, so rounding leftovers
            // do not linger as near-zero amounts.
            if (izleme.Miktar <= Tolerans)
                satir.Izlemeler.Remove(izleme);

            if (satir.Miktar <= Tolerans)
                MalzemeSil(_paketlemeFisi.Satirlar.IndexOf(satir));

            return satir;
        }

        /// <summary>
        /// The index is zero-based. After removal, SiraNo is rewritten to 1..n, so line numbers
        /// never have gaps.
        /// </summary>
        public void MalzemeSil(int index)
        {
            if (index < 0 || index >= _paketlemeFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            _paketlemeFisi.Satirlar.RemoveAt(index);
            SiraNumaralariniGuncelle();
        }

        /// <summary>
        /// The box or pallet is written only onto entries that have none, so existing assignments
        /// are kept. Indices are checked one at a time while looping. An invalid index therefore
        /// throws after the earlier lines have already been changed. A repeated index adds the same
        /// line to the result twice.
        /// </summary>
        public List<PaketlemeFisSatiri> SatirlaraKoliPaletAta(List<int> satirIndeksleri, int? koliId, int? paletId)
        {
            var koli = koliId is > 0 ? KullanilabilirKoli(KoliBul(koliId.Value)) : null;
            var palet = paletId is > 0 ? KullanilabilirPalet(PaletBul(paletId.Value)) : null;
            if (koli is null && palet is null)
                throw new InvalidOperationException("Koli veya palet seçimi gereklidir");

            var satirlar = new List<PaketlemeFisSatiri>();
            foreach (var satirIndeksi in satirIndeksleri)
            {
                if (satirIndeksi < 0 || satirIndeksi >= _paketlemeFisi.Satirlar.Count)
                    throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndeksi}");

                var satir = _paketlemeFisi.Satirlar[satirIndeksi];
                foreach (var izleme in satir.Izlemeler)
                {
                    if (koli is not null && !izleme.KoliId.HasValue)
                    {
                        izleme.KoliId = koli.Id;
                        izleme.Koli = koli;
                    }
                    if (palet is not null && !izleme.PaletId.HasValue)
                    {
                        izleme.PaletId = palet.Id;
                        izleme.Palet = palet;
                    }
                }
                satirlar.Add(satir);
            }
            return satirlar;
        }

        /// <summary>
        /// A movement record is created when missing and otherwise has its fields overwritten, so
        /// repeated calls leave the same result. The slip's current AmbarNo is also written onto
        /// every line, overriding the value set when the line was created.
        /// </summary>
        public void MalzemeIzlemeHareketiBilgileriniDoldur()
        {
            foreach (var satir in _paketlemeFisi.Satirlar)
            {
                satir.AmbarNo = _paketlemeFisi.AmbarNo;

                foreach (var izleme in satir.Izlemeler)
                {
                    izleme.MalzemeIzlemeHareketi ??= new();
                    var hareket = izleme.MalzemeIzlemeHareketi;

                    hareket.ERPVeritabani = _paketlemeFisi.ERPVeritabani;
                    hareket.FirmaNo = _paketlemeFisi.FirmaNo;
                    hareket.DonemNo = _paketlemeFisi.DonemNo;
                    hareket.Tur = MalzemeIzlemeHareketiTuru.Paketleme;
                    hareket.Tarih = _paketlemeFisi.FisTarihi;
                    hareket.MalzemeId = izleme.MalzemeId;
                    hareket.VaryantId = satir.VaryantId;
                    hareket.SeriLotId = izleme.SeriLotId;
                    hareket.SeriLotTuru = izleme.SeriLotTuru;
                    hareket.SeriLotKodu = izleme.SeriLotKodu;
                    hareket.ERPStokYeriId = izleme.ERPStokYeriId;
                    hareket.ERPStokYeriKodu = izleme.ERPStokYeriKodu;
                    hareket.SELNOTIAStokYeriId = izleme.SELNOTIAStokYeriId;
                    hareket.KoliId = izleme.KoliId;
                    hareket.PaletId = izleme.PaletId;
                    hareket.IzlemeNumarasi = izleme.IzlemeNumarasi;
                    hareket.BirimId = izleme.BirimId;
                    hareket.Miktar = izleme.Miktar;
                    // The main-unit amount is derived from the line's factors. For example, 2 in a
                    // unit with Carpan1 1 and Carpan2 6 gives 2 / 1 * 6 = 12.
                    hareket.AnaBirimMiktari = izleme.Miktar / satir.Carpan1 * satir.Carpan2;
                    hareket.Carpan1 = satir.Carpan1;
                    hareket.Carpan2 = satir.Carpan2;
                    hareket.AmbarNo = _paketlemeFisi.AmbarNo;
                    hareket.SonKullanmaTarihi = izleme.SonKullanmaTarihi;
                }
            }
        }

        /// <summary>
        /// All failing checks are collected rather than stopping at the first, and an empty list
        /// means none of the checks below failed. Each message names the line by SiraNo and
        /// material code.
        /// </summary>
        public List<string> KayitHatalariniAl()
        {
            var hatalar = new List<string>();

            if (_paketlemeFisi.Satirlar.Count == 0)
                hatalar.Add("Fiş satırı eklenmesi gerekmektedir");

            foreach (var satir in _paketlemeFisi.Satirlar)
            {
                var satirEtiketi = $"{satir.SiraNo}. satır ({satir.MalzemeKodu})";
                if (satir.Miktar <= 0)
                    hatalar.Add($"{satirEtiketi}: Miktar sıfırdan büyük olmalıdır");

                // This keeps the invariant that MalzemeEkle and MalzemeCikar maintain: the entry
                // amounts add up to the line quantity, within Tolerans.
                if (Math.Abs(satir.Izlemeler.Sum(x => x.Miktar) - satir.Miktar) > Tolerans)
                    hatalar.Add($"{satirEtiketi}: Koli/palet miktarları toplamı satır miktarına eşit olmalıdır");

                if (satir.Izlemeler.Any(x => !x.KoliId.HasValue && !x.PaletId.HasValue))
                    hatalar.Add($"{satirEtiketi}: Koli veya palet atanmamış miktar var");

                // Entries created without a serial/lot store 0, so for a tracked material they
                // fail this check.
                if (satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor)
                {
                    if (satir.Izlemeler.Any(x => x.SeriLotId <= 0))
                        hatalar.Add($"{satirEtiketi}: Seri/lot seçimi yapılmamış miktar var");
                }

                if (satir.StokYeriTakibi)
                {
                    // An entry whose location could not be resolved stores ERPStokYeriId 0 and is
                    // reported here.
                    if (satir.Izlemeler.Any(x => x.ERPStokYeriId <= 0))
                        hatalar.Add($"{satirEtiketi}: Stok yeri seçimi yapılmamış miktar var");
                }
            }

            return hatalar;
        }

        /// <summary>
        /// Returns the same slip object the manager edits, so changes made afterwards through the
        /// manager show up in it.
        /// </summary>
        public PaketlemeFisi Get()
        {
            return _paketlemeFisi;
        }

        /// <summary>
        /// The unit is bilgiler's BirimId when given, otherwise the unit set's main unit (MAINUNIT
        /// == 1). The material, unit, conversion factors and any given variant must all exist, or
        /// this throws before the slip is touched. The line is inserted at the top only for a
        /// terminal user whose parameter says IlkSatir, and appended in every other case. All lines
        /// are then renumbered.
        /// </summary>
        private PaketlemeFisSatiri SatirOlustur(int malzemeId, PaketlemeFisiManagerMalzemeBilgiler bilgiler)
        {
            var malzeme = _firmContext.ITEMS.IdIleBul(malzemeId) ?? throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
            if (malzeme.UNITSETREF == 0)
                throw new InvalidOperationException($"Malzeme birim seti bulunamadı. Id: {malzemeId}");

            var birimSetleri = _firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF);
            var birim = bilgiler.BirimId is > 0 ?
                birimSetleri.FirstOrDefault(x => x.LOGICALREF == bilgiler.BirimId.Value) :
                birimSetleri.FirstOrDefault(x => x.MAINUNIT == 1);
            if (birim is null)
                throw new InvalidOperationException($"Malzeme birimi bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {bilgiler.BirimId}");

            var birimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, birim.LOGICALREF) ??
                throw new InvalidOperationException($"Birim çarpanı bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {birim.LOGICALREF}");

            var varyant = bilgiler.VaryantId is > 0 ? _firmContext.VARIANT.IdIleBul(bilgiler.VaryantId.Value) : null;
            if (bilgiler.VaryantId is > 0 && varyant is null)
                throw new InvalidOperationException($"Varyant bulunamadı. Malzeme Id: {malzemeId}. Varyant Id: {bilgiler.VaryantId}");

            var satir = new PaketlemeFisSatiri
            {
                MalzemeId = malzeme.LOGICALREF,
                MalzemeKodu = malzeme.CODE,
                MalzemeAciklamasi = malzeme.NAME,
                Izleme = malzeme.TRACKTYPE.Cast<MalzemeIzlemeTuru>(),
                StokYeriTakibi = malzeme.LOCTRACKING == 1,
                Varyantli = malzeme.CANCONFIGURE == 1,
                VaryantId = varyant?.LOGICALREF,
                VaryantKodu = varyant?.CODE ?? string.Empty,
                BirimSetiId = malzeme.UNITSETREF,
                BirimId = birim.LOGICALREF,
                Birim = birim.CODE,
                Carpan1 = birimCarpani.Carpan1,
                Carpan2 = birimCarpani.Carpan2,
                AmbarNo = _paketlemeFisi.AmbarNo,
                Guid = Guid.NewGuid().ToString().ToUpper()
            };

            var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
            if (_isTerminal && kullaniciParametreleri.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
                _paketlemeFisi.Satirlar.Insert(0, satir);
            else
                _paketlemeFisi.Satirlar.Add(satir);
            SiraNumaralariniGuncelle();

            return satir;
        }

        /// <summary>
        /// The ERP location comes from the FIFO receipt movement when there is one, and otherwise
        /// from bilgiler. The source ids become 0 without a movement.
        /// </summary>
        private PaketlemeFisSatiriIzleme IzlemeOlustur(PaketlemeFisSatiri satir, Koli? koli, Palet? palet, PaketlemeFisiManagerMalzemeBilgiler bilgiler, SeriLotGirisHareketi? girisHareketi)
        {
            var seriLot = bilgiler.SeriLotId is > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId.Value) : null;
            if (bilgiler.SeriLotId is > 0 && seriLot is null)
                throw new InvalidOperationException($"Seri/lot bulunamadı. Id: {bilgiler.SeriLotId}");

            var erpStokYeriId = girisHareketi is not null ? girisHareketi.StokYeriId : bilgiler.ERPStokYeriId.GetValueOrDefault();
            var erpStokYeri = erpStokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(erpStokYeriId) : null;
            var selnotiaStokYeri = bilgiler.SELNOTIAStokYeriId is > 0 ? _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId.Value) : null;

            // A serial/lot of a different material is rejected, as is an SELNOTIA location outside the
            // slip's warehouse.
            if (seriLot is not null && seriLot.ITEMREF != satir.MalzemeId)
                throw new InvalidOperationException($"'{seriLot.CODE}' seri/lotu '{satir.MalzemeKodu}' malzemesine ait değil");

            if (selnotiaStokYeri is not null && selnotiaStokYeri.AmbarNo != _paketlemeFisi.AmbarNo)
                throw new InvalidOperationException($"'{selnotiaStokYeri.Kod}' stok yeri fişin ambarına ait değil");

            return new PaketlemeFisSatiriIzleme
            {
                MalzemeId = satir.MalzemeId,
                BirimId = satir.BirimId,
                KoliId = koli?.Id,
                Koli = koli,
                PaletId = palet?.Id,
                Palet = palet,
                SeriLotId = seriLot?.LOGICALREF ?? 0,
                SeriLotTuru = (short?)seriLot?.SLTYPE ?? 0,
                SeriLotKodu = seriLot?.CODE ?? string.Empty,
                KaynakStokFisSatiriErpId = girisHareketi?.GirisFisSatiriId ?? 0,
                KaynakSeriLotHareketiErpId = girisHareketi?.Id ?? 0,
                ERPStokYeriId = erpStokYeri?.LOGICALREF ?? 0,
                ERPStokYeriKodu = erpStokYeri?.CODE ?? string.Empty,
                SELNOTIAStokYeriId = selnotiaStokYeri?.Id,
                SELNOTIAStokYeri = selnotiaStokYeri,
                IzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
                SonKullanmaTarihi = girisHareketi?.SonKullanmaTarihi ?? DateTime.Now
            };
        }

        /// <summary>
        /// The quantity is first computed with the incoming unit's factors and then with the line
        /// unit's factors. Both factors are looked up by the line's material.
        /// </summary>
        private double SatirBirimineCevir(PaketlemeFisSatiri satir, int birimId, double miktar)
        {
            var hedefCarpan = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, birimId);
            var kayitCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, satir.BirimId);
            return kayitCarpani.AltBirimMiktariniHesapla(hedefCarpan.AnaBirimMiktariniHesapla(miktar));
        }

        /// <summary>
        /// SiraNo is a short, set to the one-based position in the list.
        /// </summary>
        private void SiraNumaralariniGuncelle()
        {
            for (int i = 0; i < _paketlemeFisi.Satirlar.Count; i++)
                _paketlemeFisi.Satirlar[i].SiraNo = (short)(i + 1);
        }

        /// <summary>
        /// The slip's own box and pallet lists are searched before the database.
        /// </summary>
        private Koli KoliBul(int koliId) => _paketlemeFisi.Koliler.FirstOrDefault(x => x.Id == koliId) ?? _selnotia.KoliDb.IdIleBul(koliId) ?? throw new InvalidOperationException($"Koli bulunamadı. Id: {koliId}");
        private Palet PaletBul(int paletId) => _paketlemeFisi.Paletler.FirstOrDefault(x => x.Id == paletId) ?? _selnotia.PaletDb.IdIleBul(paletId) ?? throw new InvalidOperationException($"Palet bulunamadı. Id: {paletId}");

        /// <summary>
        /// A box is usable only if it has the slip's ERP database, firm and period and is not
        /// closed. KullanilabilirPalet applies the same rules to pallets.
        /// </summary>
        private Koli KullanilabilirKoli(Koli koli)
        {
            if (koli.ERPVeritabani != _erpVeritabani || koli.FirmaNo != _firmaNo || koli.DonemNo != _donemNo)
                throw new InvalidOperationException($"'{koli.Numara}' numaralı koli bu firma/döneme ait değil");
            if (koli.Kapandi)
                throw new InvalidOperationException($"'{koli.Numara}' numaralı koli kapatıldığı için malzeme konulamaz");
            return koli;
        }

        private Palet KullanilabilirPalet(Palet palet)
        {
            if (palet.ERPVeritabani != _erpVeritabani || palet.FirmaNo != _firmaNo || palet.DonemNo != _donemNo)
                throw new InvalidOperationException($"'{palet.Numara}' numaralı palet bu firma/döneme ait değil");
            if (palet.Kapandi)
                throw new InvalidOperationException($"'{palet.Numara}' numaralı palet kapatıldığı için malzeme konulamaz");
            return palet;
        }
    }
}
