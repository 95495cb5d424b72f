/*
 * Keeps one receiving slip and its ordered rows in memory and edits them in place. The edits are
 * adding or removing stock by material id or barcode, splitting rows, and changing units, types,
 * quantities, prices, VAT and currency; row amounts and slip totals are then recomputed. The
 * constructor resolves ERP, firm and period contexts from the slip's own keys, and material, unit,
 * lot and location lookups go through them. Adds flow through MalzemeEkle into
 * MalzemeEkleInternal, which grows a row or inserts one. Many edits end in StokSatiriHesapla,
 * which also reruns slip-level discounts and totals.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Repositories;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    /// <summary>
    /// Each instance works on one slip object and changes it directly; Get hands back that same
    /// object. Rows are addressed by list position, so any index a caller holds is shifted by
    /// inserts in SatirAyir and MalzemeEkleInternal and by removals in SatirSil. A material row
    /// owns the discount and promotion rows after it, FisAltSatiri rows discount the whole slip,
    /// and the slip's Islem picks whether planned or counted quantity moves.
    /// </summary>
    public class MalKabulFisiManager
    {
        /// <summary>
        /// Source of the ERP contexts, user and system parameters, numbering service and the local
        /// stock-location and control stores used below.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        /// <summary>
        /// Copied from the slip once in the constructor; the contexts below are bound to these
        /// values for the life of the instance.
        /// </summary>
        private readonly string _erpVeritabani;
        private readonly short _firmaNo;
        private readonly short _donemNo;
        /// <summary>
        /// The slip being edited; every public method reads and writes this instance.
        /// </summary>
        private readonly MalKabulFisi _malKabulFisi;
        /// <summary>
        /// Resolved once in the constructor and reused for firm-wide lookups such as the firm
        /// record and daily exchange rates.
        /// </summary>
        private readonly LogoContext _logoContext;
        /// <summary>
        /// Gives access to materials, unit sets, variants, locations and the unit-factor service.
        /// </summary>
        private readonly FirmContext _firmContext;
        /// <summary>
        /// Used only to look up serial or lot records by id when tracking entries are created.
        /// </summary>
        private readonly PeriodContext _periodContext;
        /// <summary>
        /// Changes behaviour in one place only: together with a user parameter it makes
        /// MalzemeEkleInternal insert new rows at the top.
        /// </summary>
        private readonly bool _isTerminal;
        /// <summary>
        /// Key for the user parameters that can forbid unplanned materials in control mode and
        /// force new rows into the main unit.
        /// </summary>
        private readonly int _kullaniciId;

        public MalKabulFisiManager(SELNOTIAUnitOfWork selnotia, MalKabulFisi malKabulFisi, bool isTerminal, int kullaniciId)
        {
            _selnotia = selnotia;
            _erpVeritabani = malKabulFisi.ERPVeritabani;
            _firmaNo = malKabulFisi.FirmaNo;
            _donemNo = malKabulFisi.DonemNo;
            _malKabulFisi = malKabulFisi;

            // The three contexts must be resolved in this order, because each comes from the
            // previous one: database, then firm number, then period number.
            _logoContext = _selnotia.GetERPContext(_erpVeritabani);
            _firmContext = _logoContext.GetFirmContext(_firmaNo);
            _periodContext = _firmContext.GetPeriodContext(_donemNo);

            _isTerminal = isTerminal;
            _kullaniciId = kullaniciId;
        }

        /// <summary>
        /// Returns the rows that belong to the material row at indeks, walking forward until the
        /// next material row or the first slip-level row. Example: for rows [Malzeme, Indirim,
        /// Promosyon, Malzeme] and indeks 0 the result is rows 1 and 2. An index outside the list
        /// makes the List indexer throw ArgumentOutOfRangeException before the type check runs.
        /// </summary>
        public List<MalKabulFisSatiri> MalzemeAltSatirlariniAl(int indeks)
        {
            if (_malKabulFisi.Satirlar[indeks].Tur != MalKabulFisSatiriTuru.Malzeme)
                throw new InvalidOperationException($"Alt satırları istenilen kayıt malzeme satırı olmalıdır. İndeks: {indeks}");

            var altSatirlar = new List<MalKabulFisSatiri>();

            // The walk stops at a FisAltSatiri row, so a material's block never takes in slip-wide
            // discount rows even when they directly follow it.
            for (int i = indeks + 1; i < _malKabulFisi.Satirlar.Count; i++)
            {
                var satir = _malKabulFisi.Satirlar[i];
                if (satir.Tur == MalKabulFisSatiriTuru.Malzeme || satir.FisAltSatiri)
                    break;

                altSatirlar.Add(satir);
            }

            return altSatirlar;
        }

        /// <summary>
        /// Chooses the divisor used to turn local amounts into foreign ones. When the slip says
        /// rows follow the reporting currency, the row's reporting rate is used; otherwise the
        /// row's own rate is used. Callers test the result for zero before dividing.
        /// </summary>
        private double SatirDovizKuruDegeriAl(int index)
        {
            return _malKabulFisi.DovizTuruSatirlar == DovizTuruSatirlar.RaporlamaDovizi
                ? _malKabulFisi.Satirlar[index].DovizKuruRaporlama
                : _malKabulFisi.Satirlar[index].DovizKuru;
        }

        /// <summary>
        /// Splits miktar off the material row at indeks into a copy of the whole block (the
        /// material row plus its discount rows), placed right after the original block. Example:
        /// the row has Miktar 10 and PlanlamaMiktari 6, and 4 is split off. The original is left
        /// with Miktar 6 and plan 2, and the copy gets Miktar 4 and plan 4. Any sub-row that is not
        /// a discount, such as a promotion, blocks the split.
        /// </summary>
        public MalKabulFisSatiri SatirAyir(int indeks, double miktar)
        {
            if (_malKabulFisi.Satirlar[indeks].Tur != MalKabulFisSatiriTuru.Malzeme)
                throw new InvalidOperationException($"Satır türü malzeme olmadığı için satır ayırma işlemi yapılamaz. İndeks: {indeks}");

            foreach (var altSatir in MalzemeAltSatirlariniAl(indeks))
            {
                if (altSatir.Tur != MalKabulFisSatiriTuru.Indirim)
                    throw new InvalidOperationException($"Malzemeye ait indirim harici satır olduğu için ayırma işlemi yapılamaz. Satır Türü: {altSatir.Tur}. İndeks: {indeks}");
            }

            var mevcutSatir = _malKabulFisi.Satirlar[indeks];

            var yeniSatirlar = new List<MalKabulFisSatiri>();
            // The copies are taken before the quantities below are changed, so the copied discount
            // rows keep their rates and the new material row only needs its two quantities
            // overwritten.
            yeniSatirlar.Add(mevcutSatir.Clone());
            foreach (var altSatir in MalzemeAltSatirlariniAl(indeks))
            {
                yeniSatirlar.Add(altSatir.Clone());
            }

            var yeniSatir = yeniSatirlar[0];
            // This is the first position after the original block, which is contiguous. Example: a
            // material at 2 with one discount row gives two copies, so indeks2 is 4 and the copies
            // land at 4 and 5.
            var indeks2 = indeks + yeniSatirlar.Count;

            // Moves at most the original's planned amount. With a plan of 6, splitting 4 moves 4;
            // splitting 8 moves all 6 and leaves the original with plan 0.
            var planlanan = Math.Min(mevcutSatir.PlanlamaMiktari, miktar);

            mevcutSatir.Miktar -= miktar;
            mevcutSatir.PlanlamaMiktari -= planlanan;

            yeniSatir.Miktar = miktar;
            yeniSatir.PlanlamaMiktari = planlanan;

            var ind = indeks2;
            foreach (var satir in yeniSatirlar)
            {
                _malKabulFisi.Satirlar.Insert(ind++, satir);
            }

            // SiraNo is rewritten as position plus one from the inserted block onward. Rows before
            // indeks2 keep their numbers, because nothing before them moved.
            for (var i = indeks2; i < _malKabulFisi.Satirlar.Count; i++)
            {
                _malKabulFisi.Satirlar[i].SiraNo = (short)(i + 1);
            }

            // Both material rows are recomputed so their discount rows get new amounts; each call
            // also refreshes slip-level discounts and totals.
            StokSatiriHesapla(indeks);
            StokSatiriHesapla(indeks2);

            return yeniSatir;
        }

        /// <summary>
        /// Only the slip-level setting changes here. Hesapla then recomputes every stock row and
        /// the totals.
        /// </summary>
        public void DovizTuruGenelDegistir(DovizTuruGenel dovizTuruGenel)
        {
            _malKabulFisi.DovizTuruGenel = dovizTuruGenel;

            Hesapla();
        }

        /// <summary>
        /// After the slip switches which rate rows follow, each stock row's foreign unit price is
        /// re-derived from its local price using the newly chosen rate. Example: BirimFiyat 100
        /// with a rate of 25 gives BirimFiyatDoviz 4; a rate of 0 gives 0. Non-stock rows and
        /// slip-level rows are left alone.
        /// </summary>
        public void DovizTuruSatirlarDegistir(DovizTuruSatirlar dovizTuruSatirlar)
        {
            _malKabulFisi.DovizTuruSatirlar = dovizTuruSatirlar;

            for (var i = 0; i < _malKabulFisi.Satirlar.Count; i++)
            {
                var satir = _malKabulFisi.Satirlar[i];
                if (!satir.StokSatiriMi() || satir.FisAltSatiri) continue;

                // This runs after the slip setting is assigned on the line above, so
                // SatirDovizKuruDegeriAl already picks the rate for the new mode.
                satir.BirimFiyatDoviz = SatirDovizKuruDegeriAl(i) == 0 ? 0 : (satir.BirimFiyat / SatirDovizKuruDegeriAl(i));
            }

            Hesapla();
        }

        /// <summary>
        /// Sets the currency type and clears the slip rate to 0. Rows on a different currency take
        /// the new type and also get a rate of 0, while rows already on this currency keep their
        /// rate. Until a rate is set again, the zero guards make the foreign net, VAT and discount
        /// values of those rows 0.
        /// </summary>
        public void DovizTuruDegistir(DovizTuru dovizTuru)
        {
            _malKabulFisi.DovizTuru = dovizTuru;
            _malKabulFisi.DovizKuru = 0;

            _malKabulFisi.Satirlar.ForEach(x =>
            {
                if (x.DovizTuru != dovizTuru)
                {
                    x.DovizTuru = dovizTuru;
                    x.DovizKuru = 0;
                }
            });

            Hesapla();
        }

        /// <summary>
        /// Gives the slip and every row the same rate and one shared timestamp. BirimFiyatDoviz is
        /// not touched, so in Hesapla TutarDoviz still comes from the stored foreign unit price.
        /// NetTutarDoviz, however, is NetTutar divided by whichever rate SatirDovizKuruDegeriAl
        /// returns.
        /// </summary>
        public void DovizKuruDegistir(double dovizKuru)
        {
            var now = DateTime.Now;

            _malKabulFisi.DovizKuru = dovizKuru;
            _malKabulFisi.Satirlar.ForEach(x =>
            {
                x.DovizKuruTarihi = now;
                x.DovizKuru = dovizKuru;
            });

            Hesapla();
        }

        /// <summary>
        /// Fetches the daily exchange record for the firm at the current time and passes one of its
        /// four rate columns to DovizKuruDegistir. A missing firm throws. A missing exchange record
        /// sets the rate to 0 instead of throwing.
        /// </summary>
        public void GuncelDovizKuruAta()
        {
            var firma = _logoContext.CAPIFIRM.FirmaNoIleBul(_firmaNo);
            if (firma == null)
                throw new InvalidOperationException($"Firma {_firmaNo} numarasıyla bulunamadı.");

            var raporlamaDovizTipi = firma.FIRMREPCURR;
            var doviz = _logoContext.DAILYEXCHANGES.Bul(_firmaNo, DateTime.Now, raporlamaDovizTipi);
            if (doviz == null)
            {
                DovizKuruDegistir(0);
                return;
            }

            var sistemParametreleri = _selnotia.SistemParametreleriniAl(_malKabulFisi);

            // The system parameter picks the column. A value outside these four cases matches
            // nothing, so the rate stays unchanged and nothing is recomputed.
            switch (sistemParametreleri.DovizKurAlani)
            {
                case DovizKurAlani.Tur1: DovizKuruDegistir(dovizKuru: doviz.RATES1); break;
                case DovizKurAlani.Tur2: DovizKuruDegistir(dovizKuru: doviz.RATES2); break;
                case DovizKurAlani.Tur3: DovizKuruDegistir(dovizKuru: doviz.RATES3); break;
                case DovizKurAlani.Tur4: DovizKuruDegistir(dovizKuru: doviz.RATES4); break;
            }
        }

        /// <summary>
        /// Setting the reporting rate also recomputes every row's BirimFiyatDoviz from the local
        /// price when rows use the reporting rate. A rate of 0 gives 0.
        /// </summary>
        public void DovizKuruRaporlamaDegistir(double dovizKuruRaporlama)
        {
            _malKabulFisi.DovizKuruRaporlama = dovizKuruRaporlama;
            _malKabulFisi.Satirlar.ForEach(x =>
            {
                x.DovizKuruRaporlama = dovizKuruRaporlama;
                if (_malKabulFisi.DovizTuruSatirlar == DovizTuruSatirlar.RaporlamaDovizi)
                    x.BirimFiyatDoviz = dovizKuruRaporlama == 0 ? 0 : x.BirimFiyat / dovizKuruRaporlama;
            });

            // Hesapla then recomputes every stock row so net and VAT foreign values use the new
            // reporting rate.
            Hesapla();
        }

        /// <summary>
        /// Looks up the daily record for the slip's currency type at the current time. When none is
        /// found, the reporting rate becomes 0 rather than keeping its old value.
        /// </summary>
        public void GuncelDovizKuruRaporlamaAta()
        {
            var rapDovizi = _logoContext.DAILYEXCHANGES.Bul(_firmaNo, DateTime.Now, _malKabulFisi.DovizTuru.Cast<CURTYPE>());
            if (rapDovizi == null)
            {
                DovizKuruRaporlamaDegistir(0);
                return;
            }

            var sistemParametreleri = _selnotia.SistemParametreleriniAl(_malKabulFisi);

            // Uses the same column choice as GuncelDovizKuruAta; an unlisted value again leaves
            // the reporting rate as it is.
            switch (sistemParametreleri.DovizKurAlani)
            {
                case DovizKurAlani.Tur1: DovizKuruRaporlamaDegistir(dovizKuruRaporlama: rapDovizi.RATES1); break;
                case DovizKurAlani.Tur2: DovizKuruRaporlamaDegistir(dovizKuruRaporlama: rapDovizi.RATES2); break;
                case DovizKurAlani.Tur3: DovizKuruRaporlamaDegistir(dovizKuruRaporlama: rapDovizi.RATES3); break;
                case DovizKurAlani.Tur4: DovizKuruRaporlamaDegistir(dovizKuruRaporlama: rapDovizi.RATES4); break;
            }
        }

        /// <summary>
        /// Fills the row type from the material's parameters only when the caller left SatirTuru
        /// null. SecimYok leaves it null, and MalzemeEkleInternal then falls back to Malzeme. An
        /// unknown setting throws. Because the result is written into the shared bilgiler object,
        /// the list overloads restore the caller's value before each material.
        /// </summary>
        private void VarsayilanParametreleriAyarla(int malzemeId, MalKabulFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            if (bilgiler.SatirTuru != null) return;

            var malzemeParametreleri = _selnotia.MalzemeParametreleriniAl(_malKabulFisi, malzemeId);

            switch (malzemeParametreleri.VarsayilanMalzemeTuru)
            {
                case VarsayilanMalzemeTuru.SecimYok:
                    break;
                case VarsayilanMalzemeTuru.Malzeme:
                    bilgiler.SatirTuru = MalKabulFisSatiriTuru.Malzeme;
                    break;
                case VarsayilanMalzemeTuru.Promosyon:
                    bilgiler.SatirTuru = MalKabulFisSatiriTuru.Promosyon;
                    break;
                default:
                    throw new InvalidOperationException($"Varsayılan malzeme türü parametresi tanımlı değil. Malzeme Id: {malzemeId}, Değer: {malzemeParametreleri.VarsayilanMalzemeTuru}");
            }
        }

        /// <summary>
        /// Adds the same quantity for each material id in turn and returns one row per id. The
        /// returned row is the one MalzemeEkle touched last for that id.
        /// </summary>
        public List<MalKabulFisSatiri> MalzemeEkle(IEnumerable<int> malzemeIdleri, double miktar, MalKabulFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            var satirlar = new List<MalKabulFisSatiri>();
            var satirTuru = bilgiler.SatirTuru;
            foreach (var malzemeId in malzemeIdleri)
            {
                // Without this reset, a default type filled in for one material would be applied
                // to every later material in the list.
                bilgiler.SatirTuru = satirTuru;
                var yeniSatir = MalzemeEkle(malzemeId, miktar, bilgiler);
                satirlar.Add(yeniSatir);
            }
            return satirlar;
        }

        /// <summary>
        /// Spreads miktar over matching stock rows of the material. Each pass prefers a row whose
        /// counted quantity is still below its plan, then falls back to any matching row, and
        /// otherwise marks a new row with index -1. The returned row is the one written in the last
        /// pass.
        /// </summary>
        public MalKabulFisSatiri MalzemeEkle(int malzemeId, double miktar, MalKabulFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            VarsayilanParametreleriAyarla(malzemeId, bilgiler);

            MalKabulFisSatiri? ilkSatir = null;

            do
            {
                // The open-row test compares Miktar and PlanlamaMiktari in the row's own unit,
                // before any unit conversion.
                var indeks = _malKabulFisi.Satirlar.FindIndex(x =>
                    x.StokSatiriMi() &&
                    x.UrunId == malzemeId &&
                    x.Miktar < x.PlanlamaMiktari &&
                    bilgiler.EslesiyorMu(x, _malKabulFisi)
                );

                if (indeks < 0)
                {
                    indeks = _malKabulFisi.Satirlar.FindIndex(x =>
                        x.StokSatiriMi() &&
                        x.UrunId == malzemeId &&
                        bilgiler.EslesiyorMu(x, _malKabulFisi)
                    );
                }

                // Example, adding 10: row A has plan 6 and Miktar 2, so it takes 4. Row B has plan
                // 3 and Miktar 0, so it takes 3. With no open row left, the fallback finds A,
                // whose remainder is now 0, so A takes the last 3.
                var eklenecekMiktar = miktar;

                if (indeks >= 0)
                {
                    var satir = _malKabulFisi.Satirlar[indeks];
                    if (satir.PlanlamaMiktari > 0)
                    {
                        // Math.Max keeps an over-received row from yielding a negative remainder:
                        // plan 5 with Miktar 7 gives 0, and the whole quantity goes to that row.
                        var kalanMiktar = Math.Max(0, satir.PlanlamaMiktari - satir.Miktar);
                        // The remainder is in the row's unit and is converted to the unit being
                        // added, so the cap below compares like with like.
                        if (kalanMiktar > 0 && bilgiler.BirimId > 0)
                            kalanMiktar = _firmContext.Services.Birim.BirimMiktariHesapla(satir.UrunId, kalanMiktar, satir.BirimId, bilgiler.BirimId.Value);
                        if (kalanMiktar > 0)
                        {
                            eklenecekMiktar = Math.Min(kalanMiktar, miktar);
                        }
                    }
                }

                // Every pass removes at least the amount passed on below. A zero or negative
                // miktar therefore runs one pass and ends, and a positive one shrinks each time
                // until the loop exits.
                miktar -= eklenecekMiktar;

                ilkSatir = MalzemeEkleInternal(indeks, malzemeId, miktar: eklenecekMiktar, bilgiler);
            }
            while (miktar > 0);

            return ilkSatir;
        }

        /// <summary>
        /// With a row index and no request for a new row, this grows that row. Otherwise it builds
        /// a new row from the ERP material record. In both cases the quantity is first converted to
        /// the target row's unit, tracking quantity is recorded, and the row is recomputed.
        /// </summary>
        public MalKabulFisSatiri MalzemeEkleInternal(int satirIndex, int malzemeId, double miktar, MalKabulFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            // A variant id of zero or less is treated the same as no variant.
            var varyantId = bilgiler.VaryantId != null && bilgiler.VaryantId.Value > 0 ? bilgiler.VaryantId.Value : (int?)null;

            if (satirIndex >= 0 &&
                !bilgiler.YeniSatirOlustur)
            {
                var satir = _malKabulFisi.Satirlar[satirIndex];

                // These codes are filled only when the row's value is blank, so an existing code
                // is never overwritten by a later add.
                if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu))
                    satir.HareketOzelKodu = bilgiler.HareketOzelKodu;
                if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2))
                    satir.HareketOzelKodu2 = bilgiler.HareketOzelKodu2;
                if (string.IsNullOrWhiteSpace(satir.GirisIzlemeNumarasi))
                    satir.GirisIzlemeNumarasi = bilgiler.GirisIzlemeNumarasi;

                // Terminalden gelen miktarın birim çarpanını dikkate almak lazım
                if (bilgiler.BirimId != null &&
                    bilgiler.BirimId > 0 &&
                    satir.BirimId != bilgiler.BirimId)
                {
                    var malzemeBirimCarpaniGelen = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, bilgiler.BirimId.Value);
                    var malzemeBirimCarpaniSatir = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, satir.BirimId);

                    var satirinAnabirimi = malzemeBirimCarpaniGelen.AnaBirimMiktariniHesapla(miktar);
                    miktar = malzemeBirimCarpaniSatir.AltBirimMiktariniHesapla(satirinAnabirimi);
                }

                // Planning adds to the planned quantity and control adds to the counted quantity.
                // Any other Islem changes neither, but the tracking quantity below is still added.
                switch (_malKabulFisi.Islem)
                {
                    case MalKabulFisiIslem.Planlama:
                        satir.PlanlamaMiktari += miktar;
                        break;
                    case MalKabulFisiIslem.Kontrol:
                        satir.Miktar += miktar;
                        break;
                }

                MalzemeIzlemeMiktariEkle(satir, miktar, bilgiler);

                StokSatiriHesapla(satirIndex);

                return satir;
            }

            // From here on, a new row is built. In control mode a user parameter can forbid
            // materials that have no row yet, and the error is raised before any lookup.
            var parametreler = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
            if (parametreler.MalKabulPlanlamadaOlamayanMalzemeKontrolIslemindeEkleyemez && _malKabulFisi.Islem == MalKabulFisiIslem.Kontrol)
                throw new InvalidOperationException($"Planlamada olmayan malzeme eklenemez.");

            var malzeme = _firmContext.ITEMS.IdIleBul(malzemeId);
            if (malzeme == null)
                throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
            // A material with unit-set reference 0 has no unit set to read units from, so it is
            // rejected.
            if (malzeme.UNITSETREF == 0)
                throw new InvalidOperationException($"Malzeme birim seti bulunamadı. Id: {malzemeId}");

            var birimSeti = _firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF);
            // The main unit is the unit-set line flagged with MAINUNIT 1; it is the default target
            // when no unit is passed.
            var anaBirim = birimSeti.FirstOrDefault(x => x.MAINUNIT == 1);
            if (anaBirim == null)
                throw new InvalidOperationException($"Ana birim bulunamadı. Malzeme Id: {malzemeId}");

            var malzemeBirimCarpaniAnaBirim = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, anaBirim.LOGICALREF);

            var varyant = varyantId != null && varyantId.Value > 0 ? _firmContext.VARIANT.IdIleBul(varyantId.Value) : null;
            if (varyantId != null && varyantId.Value > 0 && varyant == null)
                throw new InvalidOperationException($"Varyant bulunamadı. Malzeme Id: {malzemeId}. Varyant Id: {varyantId}");

            // A requested unit must belong to this material's unit set, or the add fails; without
            // a requested unit the main unit is used.
            var birim = bilgiler.BirimId != null && bilgiler.BirimId > 0 ? birimSeti.FirstOrDefault(x => x.LOGICALREF == bilgiler.BirimId.Value) : anaBirim;
            if (birim == null)
                throw new InvalidOperationException($"Hedef birim bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {bilgiler.BirimId}");

            var malzemeBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, birim.LOGICALREF);
            if (malzemeBirimCarpani == null)
                throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {birim.LOGICALREF}");

            // When the user parameter is set, the row is stored in the main unit even if another
            // unit was requested. The block below then converts the incoming quantity, because
            // birim no longer equals BirimId.
            if (parametreler.MalKabulYeniSatirBiriminiAnaBirimeCevir)
            {
                birim = anaBirim;
                malzemeBirimCarpani = malzemeBirimCarpaniAnaBirim;
            }

            // Terminalden gelen miktarın birim çarpanını dikkate almak lazım
            if (bilgiler.BirimId != null &&
                bilgiler.BirimId > 0 &&
                birim.LOGICALREF != bilgiler.BirimId)
            {
                var malzemeBirimCarpaniGelen = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, bilgiler.BirimId.Value);

                var satirinAnabirimi = malzemeBirimCarpaniGelen.AnaBirimMiktariniHesapla(miktar);
                miktar = malzemeBirimCarpani.AltBirimMiktariniHesapla(satirinAnabirimi);
            }

            // The rows are sorted by SiraNo first, because the insert position below is a list
            // index and the new SiraNo is derived from it.
            _malKabulFisi.Satirlar = _malKabulFisi.Satirlar.OrderBy(x => x.SiraNo).ToList();

            // The new row goes just after the last non-slip-level row, which places it before any
            // trailing slip-wide discounts. Example: for [M, I, M, F] it is inserted at 3 with
            // SiraNo 4. An empty list, or one holding only slip-level rows, gives position 0.
            var fisSonIndex = _malKabulFisi.Satirlar.FindLastIndex(x => !x.FisAltSatiri) + 1;

            // Terminal adds can be configured to insert at the top instead of after the last row.
            if (_isTerminal && parametreler.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
            {
                fisSonIndex = 0;
            }

            // Promotion rows start with Oran 100. Only the quantity matching the current Islem is
            // set, so an Islem that is neither planning nor control leaves both at 0.
            var yeniSatir = new MalKabulFisSatiri()
            {
                FisAltSatiri = false,
                SiraNo = (short)(fisSonIndex + 1),
                Tur = bilgiler.SatirTuru ?? MalKabulFisSatiriTuru.Malzeme,
                Oran = (bilgiler.SatirTuru ?? MalKabulFisSatiriTuru.Malzeme) == MalKabulFisSatiriTuru.Promosyon ? 100 : 0,
                UrunId = malzeme.LOGICALREF,
                Kod = malzeme.CODE,
                Aciklama = malzeme.NAME,
                Aciklama2 = malzeme.NAME3,
                Aciklama3 = malzeme.NAME4,
                BirimSetiId = malzeme.UNITSETREF,
                BirimId = birim.LOGICALREF,
                Birim = birim.CODE,
                Carpan1 = malzemeBirimCarpani.Carpan1,
                Carpan2 = malzemeBirimCarpani.Carpan2,
                Izleme = malzeme.TRACKTYPE.Cast<MalzemeIzlemeTuru>(),
                StokYeriTakibi = malzeme.LOCTRACKING == 1,
                Varyantli = malzeme.CANCONFIGURE == 1,
                VaryantId = varyantId,
                VaryantKodu = varyant?.CODE ?? string.Empty,
                Miktar = _malKabulFisi.Islem == MalKabulFisiIslem.Kontrol ? miktar : 0,
                PlanlamaMiktari = _malKabulFisi.Islem == MalKabulFisiIslem.Planlama ? miktar : 0,
                DovizTuru = _malKabulFisi.DovizTuru,
                DovizKuru = _malKabulFisi.DovizKuru,
                DovizKuruRaporlama = _malKabulFisi.DovizKuruRaporlama,
                KdvOrani = malzeme.VAT,
                AmbarNo = _malKabulFisi.AmbarNo,
                AmbarAdi = _malKabulFisi.AmbarAdi,
                HareketOzelKodu = bilgiler.HareketOzelKodu,
                HareketOzelKodu2 = bilgiler.HareketOzelKodu2,
                GirisIzlemeNumarasi = bilgiler.GirisIzlemeNumarasi,
                Guid = Guid.NewGuid().ToString().ToUpper(),
            };

            // Tracking details from the caller go into a matching serial or lot entry. Otherwise,
            // for an untracked material and when the system parameter asks for it, one number is
            // drawn from the tracking template and a single entry is added. That entry holds the
            // row's counted quantity, which is 0 in planning mode. The row keeps its own tracking
            // number if the caller supplied one.
            if (bilgiler.MalzemeIzlemeBilgileriVarMi())
            {
                MalzemeIzlemeMiktariEkle(yeniSatir, miktar, bilgiler);
            }
            else if (yeniSatir.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor && _selnotia.SistemParametreleriniAl(_malKabulFisi).GirisIslemlerindeSELNOTIAIzlemeNumarasiOlustur)
            {
                var izlemeNumarasi = _selnotia.ServiceContext.GenelNumaraSablonlariService.NumaraArttir(
                        _erpVeritabani,
                        _firmaNo,
                        _donemNo,
                        GenelNumaraSablonTuru.Izleme,
                        1
                    ).First();

                if (string.IsNullOrWhiteSpace(yeniSatir.GirisIzlemeNumarasi))
                    yeniSatir.GirisIzlemeNumarasi = izlemeNumarasi;

                yeniSatir.SeriLotlar.Add(new MalKabulFisSatiriSeriLot()
                {
                    MalzemeId = malzeme.LOGICALREF,
                    BirimId = birim.LOGICALREF,
                    GirisIzlemeNumarasi = izlemeNumarasi,
                    Miktar = yeniSatir.Miktar,
                    ERPStokYeriId = 0,
                    ERPStokYeriKodu = string.Empty,
                    SeriLotId = 0,
                    SeriLotTuru = 0,
                    SeriLotKodu = string.Empty,
                    SonKullanmaTarihi = Constants.VarsayilanSonKullanmaTarihi,
                });
            }

            // After the insert, rows from the next position on are renumbered as position plus
            // one, matching the SiraNo given to the new row.
            _malKabulFisi.Satirlar.Insert(fisSonIndex, yeniSatir);
            for (var i = fisSonIndex + 1; i < _malKabulFisi.Satirlar.Count; i++)
            {
                _malKabulFisi.Satirlar[i].SiraNo = (short)(i + 1);
            }

            StokSatiriHesapla(fisSonIndex);
            FisToplamlariniHesapla();

            return yeniSatir;
        }

        /// <summary>
        /// Adds miktar, already in the row's unit, to the serial or lot entry that matches the
        /// caller's tracking details, creating the entry with 0 first when none matches. It does
        /// nothing when no tracking details are given. Lot, ERP location and local location are
        /// looked up only for ids above 0; a missing record leaves 0, empty or null in the entry.
        /// </summary>
        public void MalzemeIzlemeMiktariEkle(MalKabulFisSatiri satir, double miktar, MalKabulFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            if (!bilgiler.MalzemeIzlemeBilgileriVarMi()) return;

            var satirSeriLot = satir.SeriLotlar.FirstOrDefault(x => bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
            if (satirSeriLot == null)
            {
                var seriLot = bilgiler.SeriLotId != null && bilgiler.SeriLotId > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId.Value) : null;
                var erpStokYeri = bilgiler.ERPStokYeriId != null && bilgiler.ERPStokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(bilgiler.ERPStokYeriId.Value) : null;
                var selnotiaStokYeri = bilgiler.SELNOTIAStokYeriId != null && bilgiler.SELNOTIAStokYeriId > 0 ? _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId.Value) : null;

                satirSeriLot = new MalKabulFisSatiriSeriLot()
                {
                    MalzemeId = satir.UrunId,
                    BirimId = satir.BirimId,
                    // MIKTAR
                    Miktar = 0,
                    // IZLEMENO
                    GirisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
                    // SERILOTN
                    SeriLotId = seriLot?.LOGICALREF ?? 0,
                    SeriLotTuru = (short?)seriLot?.SLTYPE ?? 0,
                    SeriLotKodu = seriLot?.CODE ?? string.Empty,
                    // LOCATION
                    ERPStokYeriId = erpStokYeri?.LOGICALREF ?? 0,
                    ERPStokYeriKodu = erpStokYeri?.CODE ?? string.Empty,
                    // LOCATION
                    SELNOTIAStokYeriId = selnotiaStokYeri?.Id,
                    SELNOTIAStokYeri = selnotiaStokYeri,
                    SonKullanmaTarihi = Constants.VarsayilanSonKullanmaTarihi,
                };

                satir.SeriLotlar.Add(satirSeriLot);
            }
            satirSeriLot.Miktar += miktar;
        }

        /// <summary>
        /// Resolves the barcode to a material and a per-scan quantity, then adds the scanned count
        /// times that quantity. Example: 2 scans of a barcode that carries 12 adds 24.
        /// Smart-barcode fields are copied onto the returned row and the slip header only after the
        /// add succeeds.
        /// </summary>
        public MalKabulFisSatiri BarkodIleMalzemeEkle(string barkod, double miktar, int? barkodSablonuId, MalKabulFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            var barkodMalzemesi = BarkodMalzemesiniBul(barkod, barkodSablonuId, bilgiler);

            if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
            {
                var tekrarKontrolNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
                // Repeat-control numbers are checked both on this slip's rows and in the stored
                // control records.
                if (_malKabulFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == tekrarKontrolNo)) ||
                    _selnotia.MalKabulFisSatiriKontrolDb.TekrarKontrolNoVarMi(tekrarKontrolNo))
                {
                    throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");
                }
            }

            // When the quantity is spread over several rows, the returned row, and so the control
            // record attached below, is the one MalzemeEkle touched last.
            var yeniSatir = MalzemeEkle(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);
            if (barkodMalzemesi.AkilliBarkod != null)
            {
                AkilliBarkodAlanlariniAta(barkodMalzemesi.AkilliBarkod, yeniSatir);
            }

            return yeniSatir;
        }

        /// <summary>
        /// Looks up the barcode against the slip's warehouse and writes the result into the
        /// caller's bilgiler. The smart barcode's tracking number and order number then override
        /// those values, so later row matching and the new row's codes use them.
        /// </summary>
        private BarkodMalzemesi BarkodMalzemesiniBul(string barkod, int? barkodSablonuId, MalKabulFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            var barkodMalzemesi = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, _malKabulFisi.AmbarNo);

            bilgiler.BarkodMalzemesiniAta(barkodMalzemesi);

            if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.GirisIzlemeNumarasi) == true)
            {
                bilgiler.GirisIzlemeNumarasi = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.GirisIzlemeNumarasi);
            }
            if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.SiparisNo) == true)
            {
                bilgiler.SiparisNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SiparisNo);
            }

            return barkodMalzemesi;
        }

        /// <summary>
        /// A repeat-control number may appear only once across this slip and the stored controls;
        /// BarkodIleMalzemeEkle refuses a second scan before anything is recorded. Slip header
        /// fields are overwritten by the last barcode that carries them.
        /// </summary>
        private void AkilliBarkodAlanlariniAta(AkilliBarkodOkuSonuc akilliBarkod, MalKabulFisSatiri satir)
        {
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
            {
                var tekrarKontrolNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
                // The control record is stamped with local time; BarkodIleMalzemeCikar later
                // removes it by number.
                satir.Kontroller.Add(new MalKabulFisSatiriKontrol()
                {
                    KontrolNo = tekrarKontrolNo,
                    Tarih = DateTime.Now,
                });
            }

            // Each header field is written only when the barcode template has that field, so
            // fields missing from a scan keep their earlier values.
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.BelgeNo))
            {
                _malKabulFisi.BelgeNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.BelgeNo);
            }
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.OzelKod))
            {
                _malKabulFisi.OzelKod = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.OzelKod);
            }
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.FisAciklamasi))
            {
                _malKabulFisi.Aciklama = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.FisAciklamasi);
            }
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.SatirAciklamasi))
            {
                satir.SatirAciklamasi = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SatirAciklamasi);
            }
        }

        /// <summary>
        /// Removes the same quantity for each material id, restoring the caller's row type before
        /// each one for the same reason as in the list add.
        /// </summary>
        public List<MalKabulFisSatiri> MalzemeCikar(IEnumerable<int> malzemeIdleri, double miktar, MalKabulFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            var satirlar = new List<MalKabulFisSatiri>();
            var satirTuru = bilgiler.SatirTuru;
            foreach (var malzemeId in malzemeIdleri)
            {
                bilgiler.SatirTuru = satirTuru;
                var yeniSatir = MalzemeCikar(malzemeId, miktar, bilgiler);
                satirlar.Add(yeniSatir);
            }
            return satirlar;
        }

        /// <summary>
        /// Reduces planned quantity in planning mode or counted quantity in control mode. It takes
        /// the first matching row that still has some of that quantity, preferring one whose
        /// tracking entries also match. Any other Islem, or no such row, ends in the exception at
        /// the end.
        /// </summary>
        public MalKabulFisSatiri MalzemeCikar(int malzemeId, double miktar, MalKabulFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            VarsayilanParametreleriAyarla(malzemeId, bilgiler);

            if (_malKabulFisi.Islem == MalKabulFisiIslem.Planlama)
            {
                var indeks = _malKabulFisi.Satirlar.FindIndex(x =>
                    x.StokSatiriMi() &&
                    x.UrunId == malzemeId &&
                    x.PlanlamaMiktari > 0 &&
                    bilgiler.EslesiyorMu(x, _malKabulFisi) &&
                    bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar)
                );

                if (indeks < 0)
                {
                    indeks = _malKabulFisi.Satirlar.FindIndex(x =>
                        x.StokSatiriMi() &&
                        x.UrunId == malzemeId &&
                        x.PlanlamaMiktari > 0 &&
                        bilgiler.EslesiyorMu(x, _malKabulFisi)
                    );
                }

                if (indeks >= 0)
                {
                    var satir = _malKabulFisi.Satirlar[indeks];

                    // Terminalden gelen miktarın birim çarpanını dikkate almak lazım
                    if (bilgiler.BirimId != null &&
                        bilgiler.BirimId > 0 &&
                        satir.BirimId != bilgiler.BirimId)
                    {
                        var malzemeBirimCarpaniGelen = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, bilgiler.BirimId.Value);
                        var malzemeBirimCarpaniSatir = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, satir.BirimId);

                        var satirinAnabirimi = malzemeBirimCarpaniGelen.AnaBirimMiktariniHesapla(miktar);
                        miktar = malzemeBirimCarpaniSatir.AltBirimMiktariniHesapla(satirinAnabirimi);
                    }

                    // One tracking entry must hold the whole amount. Entries of 3 and 4 cannot
                    // cover a removal of 5, even though together they hold 7, so the call throws
                    // before any quantity changes.
                    if (bilgiler.MalzemeIzlemeBilgileriVarMi() && satir.SeriLotlar.Count > 0)
                    {
                        var satirSeriLot = satir.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
                        if (satirSeriLot == null)
                            throw new InvalidOperationException("Malzeme izleme satırında yeterli miktar bulunmuyor");

                        satirSeriLot.Miktar = satirSeriLot.Miktar - miktar;
                    }

                    // The planned quantity is lowered by the converted amount with no floor at
                    // zero.
                    satir.PlanlamaMiktari -= miktar;

                    StokSatiriHesapla(indeks);

                    return satir;
                }
            }
            else if (_malKabulFisi.Islem == MalKabulFisiIslem.Kontrol)
            {
                // Control mode repeats the planning search but tests and lowers counted quantity
                // instead of planned quantity.
                var indeks = _malKabulFisi.Satirlar.FindIndex(x =>
                    x.StokSatiriMi() &&
                    x.UrunId == malzemeId &&
                    x.Miktar > 0 &&
                    bilgiler.EslesiyorMu(x, _malKabulFisi) &&
                    bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar)
                );

                if (indeks < 0)
                {
                    indeks = _malKabulFisi.Satirlar.FindIndex(x =>
                        x.StokSatiriMi() &&
                        x.UrunId == malzemeId &&
                        x.Miktar > 0 &&
                        bilgiler.EslesiyorMu(x, _malKabulFisi)
                    );
                }

                if (indeks >= 0)
                {
                    var satir = _malKabulFisi.Satirlar[indeks];

                    // Terminalden gelen miktarın birim çarpanını dikkate almak lazım
                    if (bilgiler.BirimId != null &&
                        bilgiler.BirimId > 0 &&
                        satir.BirimId != bilgiler.BirimId)
                    {
                        var malzemeBirimCarpaniGelen = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, bilgiler.BirimId.Value);
                        var malzemeBirimCarpaniSatir = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, satir.BirimId);

                        var satirinAnabirimi = malzemeBirimCarpaniGelen.AnaBirimMiktariniHesapla(miktar);
                        miktar = malzemeBirimCarpaniSatir.AltBirimMiktariniHesapla(satirinAnabirimi);
                    }

                    // Control mode takes tracking quantity out of the matching entry the same way,
                    // before the counted quantity is lowered.
                    if (bilgiler.MalzemeIzlemeBilgileriVarMi() && satir.SeriLotlar.Count > 0)
                    {
                        var satirSeriLot = satir.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
                        if (satirSeriLot == null)
                            throw new InvalidOperationException("Malzeme izleme satırında yeterli miktar bulunmuyor");

                        satirSeriLot.Miktar = satirSeriLot.Miktar - miktar;
                    }

                    satir.Miktar -= miktar;

                    StokSatiriHesapla(indeks);

                    return satir;
                }
            }

            // Reached when no matching row was found, or when Islem is neither planning nor
            // control.
            throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");
        }

        /// <summary>
        /// Reverses a repeat-control scan. The control number must exist on the slip before the
        /// quantity is removed.
        /// </summary>
        public MalKabulFisSatiri BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, MalKabulFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            var barkodMalzemesi = BarkodMalzemesiniBul(barkod, barkodSablonuId, bilgiler);

            // Unlike the add path, only this slip's rows are searched for the repeat-control
            // number, not the stored control records.
            if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true &&
                _malKabulFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu))) == false)
            {
                throw new InvalidOperationException("Bu barkod daha önce okutuğu için işlem yapılamaz");
            }

            // The removed quantity is scaled by the barcode's per-scan quantity, in the same way
            // as the add path.
            var silinenSatir = MalzemeCikar(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);

            if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
            {
                var tekrarKontrolNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
                // Every control with this number on the returned row is removed; controls on other
                // rows are not touched.
                silinenSatir.Kontroller.RemoveAll(x => x.KontrolNo == tekrarKontrolNo);
            }

            return silinenSatir;
        }

        /// <summary>
        /// Deletes a material or promotion row; a material row takes its discount and promotion
        /// sub-rows with it. A negative index passes the range check and makes the List indexer
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public void SatirSil(int index)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            if (satir.StokSatiriMi() == false)
                throw new InvalidOperationException($"Sadece satır türü 'Malzeme' veya 'Promosyon' olan satırlar silinebilir. İndeks: {index}");

            if (satir.Tur == MalKabulFisSatiriTuru.Malzeme)
            {
                // Sub-rows are removed by reference before RemoveAt, which still finds the
                // material at index because its sub-rows all sit after it.
                foreach (var altSatir in MalzemeAltSatirlariniAl(index))
                {
                    _malKabulFisi.Satirlar.Remove(altSatir);
                }
            }

            _malKabulFisi.Satirlar.RemoveAt(index);

            // SiraNoDuzelt is handed a getter and a setter taking the row and a position, so it
            // can rewrite SiraNo; the list is then sorted by the new numbers.
            SiraNoKontrolu.SiraNoDuzelt(_malKabulFisi.Satirlar, siraNo => siraNo.SiraNo, (siraNo, i) => siraNo.SiraNo = (short)i);
            _malKabulFisi.Satirlar = _malKabulFisi.Satirlar.OrderBy(x => x.SiraNo).ToList();

            // Only the slip-level discount amounts are refreshed here; row and slip totals are not
            // recalculated in this method.
            AltIndirimSatirlariniHesapla();
        }

        /// <summary>
        /// Moves a row to another unit of the same unit set and copies that unit's factors. Miktar
        /// keeps its number and is now read in the new unit, and all serial or lot entries on the
        /// row are cleared. No amounts are recalculated here.
        /// </summary>
        public void BirimDegistir(int index, int birimId)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            var birim = _firmContext.UNITSETL.IdIleBul(birimId);
            if (birim == null)
                throw new InvalidOperationException($"Birim bulunamadı. Id: {birimId}");
            if (satir.BirimSetiId != birim.UNITSETREF)
                throw new InvalidOperationException($"Birim seti referansları uyuşmuyor. Satır Birim Seti Id: {satir.BirimSetiId}. Birim Id: {birimId}");

            var malzemeBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, birimId);
            if (malzemeBirimCarpani == null)
                throw new InvalidOperationException($"Birim çarpanları bilgisi bulunamadı. Malzeme Id: {satir.UrunId}. Id: {birimId}");

            satir.BirimId = birim.LOGICALREF;
            satir.Birim = birim.CODE;
            satir.Carpan1 = malzemeBirimCarpani.Carpan1;
            satir.Carpan2 = malzemeBirimCarpani.Carpan2;

            if (satir.SeriLotlar != null)
                satir.SeriLotlar.Clear();
        }

        /// <summary>
        /// Changes the rate of one discount row. Every stock row is recomputed, because a slip-wide
        /// discount row's rate feeds into every material row's distributed discount.
        /// </summary>
        public void OranDegistir(int index, double oran)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            if (satir.Tur != MalKabulFisSatiriTuru.Indirim)
                throw new InvalidOperationException($"Satır türü İndirim olmalıdır. İndeks: {index}");

            satir.Oran = oran;

            for (var i = 0; i < _malKabulFisi.Satirlar.Count; i++)
            {
                if (_malKabulFisi.Satirlar[i].StokSatiriMi())
                {
                    StokSatiriHesapla(i);
                }
            }
        }

        public void SatirTuruDegistir(int index, MalKabulFisSatiriTuru yeniTur)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            if (!satir.StokSatiriMi())
                throw new InvalidOperationException($"Yalnızca malzeme ve promosyon satırlarının türleri değiştirilebilir. İndeks: {index}");

            if (satir.Tur == yeniTur)
                return;

            if (yeniTur != MalKabulFisSatiriTuru.Malzeme && yeniTur != MalKabulFisSatiriTuru.Promosyon)
                throw new InvalidOperationException($"Sadece malzeme veya promosyon satır türüne değiştirebilirsiniz. Yeni Satır Türü: {yeniTur}");

            if (yeniTur == MalKabulFisSatiriTuru.Promosyon)
            {
                if (index == 0)
                    throw new InvalidOperationException("İlk satırın türü promosyon yapılamaz");

                if (MalzemeAltSatirlariniAl(index).Any())
                    throw new InvalidOperationException($"Alt satırı bulunan malzeme, promosyon olarak değiştirilemez. İndeks: {index}");
            }
            else if (yeniTur == MalKabulFisSatiriTuru.Malzeme)
            {
                var sonrakiSatir = index + 1 < _malKabulFisi.Satirlar.Count ? _malKabulFisi.Satirlar[index + 1] : null;
                if (sonrakiSatir != null &&
                    sonrakiSatir.FisAltSatiri == false &&
                    sonrakiSatir.Tur != MalKabulFisSatiriTuru.Malzeme)
                {
                    throw new InvalidOperationException($"Bu satırdan sonra ana malzeme ait satırlar bulunduğu için türü değiştiremezsiniz. İndeks: {index}");
                }
            }

            satir.Tur = yeniTur;
            satir.Oran = (yeniTur == MalKabulFisSatiriTuru.Promosyon) ? 100 : 0;

            StokSatiriHesapla(index);
        }

        /// <summary>
        /// Sets the counted quantity directly whatever the Islem is; the planned quantity is not
        /// changed.
        /// </summary>
        public void MiktarDegistir(int index, double miktar)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            if (!satir.StokSatiriMi())
                throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

            satir.Miktar = miktar;

            StokSatiriHesapla(index);
        }

        /// <summary>
        /// Stores the local price and derives the foreign one from the rate chosen by
        /// SatirDovizKuruDegeriAl. Example: 50 at a rate of 25 gives 2; a rate of 0 gives 0.
        /// </summary>
        public void BirimFiyatDegistir(int index, double birimFiyat)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            if (!satir.StokSatiriMi())
                throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

            satir.BirimFiyat = birimFiyat;
            satir.BirimFiyatDoviz = SatirDovizKuruDegeriAl(index) == 0 ? 0 : (birimFiyat / SatirDovizKuruDegeriAl(index));

            StokSatiriHesapla(index);
        }

        /// <summary>
        /// The reverse of BirimFiyatDegistir: 2 at a rate of 25 gives a local price of 50, and a
        /// rate of 0 makes the local price 0.
        /// </summary>
        public void BirimFiyatDovizDegistir(int index, double birimFiyatDoviz)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            if (!satir.StokSatiriMi())
                throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

            satir.BirimFiyat = birimFiyatDoviz * SatirDovizKuruDegeriAl(index);
            satir.BirimFiyatDoviz = birimFiyatDoviz;

            StokSatiriHesapla(index);
        }

        /// <summary>
        /// Only the VAT rate changes; StokSatiriHesapla then derives the VAT amounts from the net
        /// amounts.
        /// </summary>
        public void KdvOraniDegistir(int index, double kdvOrani)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            if (!satir.StokSatiriMi())
                throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");

            satir.KdvOrani = kdvOrani;

            StokSatiriHesapla(index);
        }

        /// <summary>
        /// Recomputes one stock row. The local gross amount is not rounded, and the foreign gross
        /// is rounded to 2 places. For a material row, its discount rows and then every slip-level
        /// rate are applied one after another. Example: gross 1000 with 10% then 5% gives 100 and
        /// 45. A slip rate of 2% adds 17.1, for 162.1 in total and a net of 837.9. At 20% VAT that
        /// is 167.58; at rate 25 the foreign net is 33.52.
        /// </summary>
        public void StokSatiriHesapla(int index)
        {
            if (index >= _malKabulFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            var satir = _malKabulFisi.Satirlar[index];
            satir.Tutar = satir.BirimFiyat * satir.Miktar;
            satir.TutarDoviz = Math.Round(satir.BirimFiyatDoviz * satir.Miktar, 2);

            // Reset first so a recompute does not add onto an earlier run's distributed discount.
            satir.DagitilanIndirimTutari = 0;

            if (satir.Tur == MalKabulFisSatiriTuru.Malzeme)
            {
                for (var i = index + 1; i < _malKabulFisi.Satirlar.Count; i++)
                {
                    var altSatir = _malKabulFisi.Satirlar[i];
                    // Promotion rows are skipped. Non-slip discount rows take their rate from what
                    // is left after earlier discounts. The scan ends at the first other row or at
                    // a slip-level discount row, since the inner break leaves the switch and the
                    // outer break leaves the loop.
                    switch (altSatir.Tur)
                    {
                        case MalKabulFisSatiriTuru.Promosyon:
                            continue;

                        case MalKabulFisSatiriTuru.Indirim:
                            {
                                if (altSatir.FisAltSatiri)
                                    break;

                                // Each discount row's own amount is overwritten here, so a
                                // discount row's stored Tutar always comes from the last recompute
                                // of its material row.
                                altSatir.Tutar = Math.Round((satir.Tutar - satir.DagitilanIndirimTutari) * altSatir.Oran / 100, 2);
                                satir.DagitilanIndirimTutari += altSatir.Tutar;
                            }
                            continue;
                    }

                    break;
                }

                // Slip-level rates are applied to the remainder in list order and added to this
                // row's distributed discount; the slip-level rows' own amounts are set in
                // AltIndirimSatirlariniHesapla.
                foreach (var altSatir in _malKabulFisi.Satirlar.Where(x => x.FisAltSatiri))
                {
                    var tutar = Math.Round((satir.Tutar - satir.DagitilanIndirimTutari) * altSatir.Oran / 100, 2);
                    satir.DagitilanIndirimTutari += tutar;
                }
            }

            satir.DagitilanMaliyetTutari = satir.DagitilanIndirimTutari;
            satir.NetTutar = satir.Tutar - satir.DagitilanMaliyetTutari;
            // Promotion rows never enter the block above, so their net equals their gross; the
            // foreign net is the local net divided by the row's chosen rate, rounded to 2 places.
            satir.NetTutarDoviz = SatirDovizKuruDegeriAl(index) == 0 ? 0 : Math.Round(satir.NetTutar / SatirDovizKuruDegeriAl(index), 2);
            satir.KdvMatrahi = satir.NetTutar;
            satir.KdvMatrahiDoviz = satir.NetTutarDoviz;
            satir.KdvTutari = Math.Round(satir.KdvMatrahi * satir.KdvOrani / 100, 2);
            satir.KdvTutariDoviz = Math.Round(satir.KdvMatrahiDoviz * satir.KdvOrani / 100, 2);

            AltIndirimSatirlariniHesapla();
            FisToplamlariniHesapla();
        }

        /// <summary>
        /// Sets each slip-level row's amount from a base made of the gross of all non-slip,
        /// non-promotion rows, with discount rows subtracted. Each row takes its rate from what
        /// remains. Example: materials 1000 and 500 with a discount row of 100 give a base of 1400.
        /// Then 5% gives 70, leaving 1330, and 10% gives 133.
        /// </summary>
        private void AltIndirimSatirlariniHesapla()
        {
            var tutar = _malKabulFisi.Satirlar.Where(x => x.FisAltSatiri == false && x.Tur != MalKabulFisSatiriTuru.Promosyon).Sum(x => x.Tutar * (x.Tur == MalKabulFisSatiriTuru.Indirim ? -1 : 1));
            foreach (var altIndirimSatirlari in _malKabulFisi.Satirlar.Where(x => x.FisAltSatiri))
            {
                altIndirimSatirlari.Tutar = Math.Round(tutar * altIndirimSatirlari.Oran / 100, 2);
                tutar -= altIndirimSatirlari.Tutar;
            }
        }

        /// <summary>
        /// Rolls row values into the slip header. Gross covers materials and promotions. Total
        /// discount is every distributed discount plus the full amount of every promotion row. VAT
        /// and net come from material rows only, so promotions add to gross and discount but not to
        /// net or VAT.
        /// </summary>
        public void FisToplamlariniHesapla()
        {
            _malKabulFisi.BrutTutar = _malKabulFisi.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => x.Tutar);

            _malKabulFisi.BrutTutarDoviz = _malKabulFisi.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => x.TutarDoviz);

            _malKabulFisi.ToplamIndirim =
                _malKabulFisi.Satirlar.Sum(x => x.DagitilanIndirimTutari) +
                _malKabulFisi.Satirlar.Where(x => x.Tur == MalKabulFisSatiriTuru.Promosyon).Sum(x => x.Tutar);

            _malKabulFisi.ToplamEkIndirim =
                _malKabulFisi.Satirlar.Where(x => x.FisAltSatiri == true).Sum(x => x.Tutar);

            // The foreign discount is built row by row: promotions add their foreign gross, and
            // other rows add their distributed discount divided by their own rate. A zero rate
            // adds 0, and the sum is rounded once at the end.
            _malKabulFisi.ToplamIndirimDoviz = 0;
            for (var i = 0; i < _malKabulFisi.Satirlar.Count; i++)
            {
                var satir = _malKabulFisi.Satirlar[i];
                var dovizKuru = SatirDovizKuruDegeriAl(i);

                if (satir.Tur == MalKabulFisSatiriTuru.Promosyon)
                {
                    _malKabulFisi.ToplamIndirimDoviz += satir.TutarDoviz;
                }
                else
                {
                    _malKabulFisi.ToplamIndirimDoviz += dovizKuru == 0 ? 0 : satir.DagitilanIndirimTutari / dovizKuru;
                }
            }
            _malKabulFisi.ToplamIndirimDoviz = Math.Round(_malKabulFisi.ToplamIndirimDoviz, 2);

            _malKabulFisi.ToplamKdv = _malKabulFisi.Satirlar.Where(x => x.Tur == MalKabulFisSatiriTuru.Malzeme).Sum(x => x.KdvTutari);

            _malKabulFisi.ToplamKdvDoviz = _malKabulFisi.Satirlar.Where(x => x.Tur == MalKabulFisSatiriTuru.Malzeme).Sum(x => x.KdvTutariDoviz);

            _malKabulFisi.NetTutar = _malKabulFisi.Satirlar.Where(x => x.Tur == MalKabulFisSatiriTuru.Malzeme).Sum(x => x.NetTutar + x.KdvTutari);

            _malKabulFisi.NetTutarDoviz = _malKabulFisi.Satirlar.Where(x => x.Tur == MalKabulFisSatiriTuru.Malzeme).Sum(x => x.NetTutarDoviz + x.KdvTutariDoviz);
        }

        /// <summary>
        /// Recomputes every stock row in list order. Each StokSatiriHesapla call already refreshes
        /// slip-level discounts and totals, so the final call here works from the last row's state.
        /// </summary>
        public void Hesapla()
        {
            for (var i = 0; i < _malKabulFisi.Satirlar.Count; i++)
            {
                if (!_malKabulFisi.Satirlar[i].StokSatiriMi())
                    continue;

                StokSatiriHesapla(i);
            }

            FisToplamlariniHesapla();
        }

        /// <summary>
        /// Builds or refreshes an inbound tracking movement for every serial or lot entry, copying
        /// the slip's keys and date and the entry's lot, location, number and quantity. Main-unit
        /// quantity is Miktar / Carpan1 * Carpan2; for example 6 with factors 2 and 24 gives 72. A
        /// zero Carpan1 produces an infinite or NaN double rather than an exception.
        /// </summary>
        public void MalzemeIzlemeHareketiBilgileriniDoldur()
        {
            foreach (var satir in _malKabulFisi.Satirlar)
            {
                foreach (var satirSeriLot in satir.SeriLotlar)
                {
                    // An existing movement object is reused and overwritten field by field, so
                    // anything it holds that is not set below keeps its earlier value.
                    if (satirSeriLot.MalzemeIzlemeHareketi == null)
                        satirSeriLot.MalzemeIzlemeHareketi = new MalzemeIzlemeHareketi();

                    satirSeriLot.MalzemeIzlemeHareketi.ERPVeritabani = _malKabulFisi.ERPVeritabani;
                    satirSeriLot.MalzemeIzlemeHareketi.FirmaNo = _malKabulFisi.FirmaNo;
                    satirSeriLot.MalzemeIzlemeHareketi.DonemNo = _malKabulFisi.DonemNo;
                    satirSeriLot.MalzemeIzlemeHareketi.Tur = MalzemeIzlemeHareketiTuru.Giris;
                    satirSeriLot.MalzemeIzlemeHareketi.Tarih = _malKabulFisi.FisTarihi;

                    satirSeriLot.MalzemeIzlemeHareketi.MalzemeId = satirSeriLot.MalzemeId;
                    satirSeriLot.MalzemeIzlemeHareketi.VaryantId = satir.VaryantId;

                    satirSeriLot.MalzemeIzlemeHareketi.SeriLotId = satirSeriLot.SeriLotId;
                    satirSeriLot.MalzemeIzlemeHareketi.SeriLotTuru = satirSeriLot.SeriLotTuru;
                    satirSeriLot.MalzemeIzlemeHareketi.SeriLotKodu = satirSeriLot.SeriLotKodu;

                    satirSeriLot.MalzemeIzlemeHareketi.ERPStokYeriId = satirSeriLot.ERPStokYeriId;
                    satirSeriLot.MalzemeIzlemeHareketi.ERPStokYeriKodu = satirSeriLot.ERPStokYeriKodu;
                    satirSeriLot.MalzemeIzlemeHareketi.SELNOTIAStokYeriId = satirSeriLot.SELNOTIAStokYeriId;

                    satirSeriLot.MalzemeIzlemeHareketi.IzlemeNumarasi = satirSeriLot.GirisIzlemeNumarasi;

                    satirSeriLot.MalzemeIzlemeHareketi.BirimId = satirSeriLot.BirimId;
                    satirSeriLot.MalzemeIzlemeHareketi.Miktar = satirSeriLot.Miktar;
                    satirSeriLot.MalzemeIzlemeHareketi.AnaBirimMiktari = (satirSeriLot.Miktar / satir.Carpan1) * satir.Carpan2;
                    satirSeriLot.MalzemeIzlemeHareketi.Carpan1 = satir.Carpan1;
                    satirSeriLot.MalzemeIzlemeHareketi.Carpan2 = satir.Carpan2;

                    satirSeriLot.MalzemeIzlemeHareketi.AmbarNo = satir.AmbarNo;

                    satirSeriLot.MalzemeIzlemeHareketi.SonKullanmaTarihi = satirSeriLot.SonKullanmaTarihi;
                }
            }
        }

        /// <summary>
        /// Returns the live slip rather than a copy, so later calls on this manager keep changing
        /// the object the caller holds.
        /// </summary>
        public MalKabulFisi Get()
        {
            return _malKabulFisi;
        }
    }
}
