/*
 * Reads and writes shift and operator check-in/check-out movements for production stations, and
 * derives from them the rules and summaries that work orders and the station HMI use. Active
 * general shifts and date-bounded special shifts are merged into one VardiyaSecenegi shape, and
 * the option, status, movement and card methods all build on that shape. Every write builds
 * VardiyaOperatorHareketi rows through HareketOlustur and persists them in one batch through
 * HareketleriKaydet. Current in/out state is always taken from the latest stored movement, so
 * callers read state before they append a toggle. The operation-start check combines licensing,
 * settings and the station's latest movement of the current day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Vardiya / operatör giriş-çıkış davranışı.
    /// Genel ve özel vardiyaların birleşik olarak okunması, operasyon başlatma kuralları ve
    /// iş emri operatör listesinin hareket kaydıyla senkronizasyonu burada toplanır.
    /// </summary>
    public class VardiyaHareketService
    {
        /// <summary>
        /// Shown as the station text when a shift lists no stations, which IstasyonuKapsiyor treats
        /// as covering every station.
        /// </summary>
        private const string TumIstasyonlar = "Tüm istasyonlar";
        /// <summary>
        /// Card status values: started when the day's latest shift movement is an entry, completed
        /// when it is an exit, and no movement when none exists.
        /// </summary>
        private const string DurumBasladi = "Başladı";
        private const string DurumTamamlandi = "Tamamlandı";
        private const string DurumHareketYok = "Hareket Yok";
        /// <summary>
        /// Unit of work that supplies every repository used here; each write path ends with its
        /// SaveChanges.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<VardiyaHareketService> _logger;

        public VardiyaHareketService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<VardiyaHareketService>();
        }

        #region Seçenekler

        /// <summary>
        /// Belirtilen istasyonda geçerli vardiyaları (genel + özel) tüketime hazır listeler.
        /// </summary>
        public List<VardiyaSecenegi> VardiyaSecenekleriniAl(int istasyonId, DateTime baslangic, DateTime bitis)
        {
            // Lookups are built once per call so that building each option does not query again.
            var istasyonAdlari = IstasyonAdlariniAl();
            var varsayilanOperatorler = VarsayilanVardiyaOperatorleriniAl();
            // General shifts are filtered only by active state and station, never by date; special
            // shifts below are also limited to the requested date range.
            var sonuc = _velnonix.GenelVardiyaDb.AktifOlanlariDetayliListele()
                .Where(x => IstasyonuKapsiyor(x.Istasyonlar.Select(i => i.IstasyonId), istasyonId))
                .Select(x => GenelSecenek(x, istasyonAdlari, varsayilanOperatorler))
                .ToList();
            sonuc.AddRange(_velnonix.OzelVardiyaDb.TarihAraligiIleBul(baslangic, bitis)
                .Where(x => IstasyonuKapsiyor(x.Istasyonlar.Select(i => i.IstasyonId), istasyonId))
                .Select(x => OzelSecenek(x, istasyonAdlari)));
            return sonuc;
        }

        public List<VardiyaSecenegi> GunlukVardiyalariAl(int istasyonId, DateTime gun)
        {
            // Passes the same date as both bounds, so only special shifts that the repository
            // matches for that single day are included.
            return VardiyaSecenekleriniAl(istasyonId, gun.Date, gun.Date);
        }

        /// <summary>
        /// Vardiya referansının güncel tanımını çözer. Kayıt bulunamazsa null döner.
        /// </summary>
        public VardiyaSecenegi SecenekBul(VardiyaReferansi referans)
        {
            // A null reference resolves to null instead of throwing.
            if (referans == null) return null;
            var istasyonAdlari = IstasyonAdlariniAl();
            // Any type other than Genel is looked up as a special shift.
            if (referans.Tur == VardiyaTuru.Genel)
            {
                var v = _velnonix.GenelVardiyaDb.DetayliBul(referans.Id);
                // Default-shift operators are loaded only for general shifts, because only
                // GenelSecenek merges them in.
                return v == null ? null : GenelSecenek(v, istasyonAdlari, VarsayilanVardiyaOperatorleriniAl());
            }
            var o = _velnonix.OzelVardiyaDb.DetayliBul(referans.Id);
            return o == null ? null : OzelSecenek(o, istasyonAdlari);
        }

        #endregion

        #region İş emri vardiya listesi

        public List<VardiyaReferansi> IsEmriVardiyaReferanslari(IsEmri isEmri)
        {
            // The work order's list of shift references is decoded from its single VardiyaId
            // value, the same value that IsEmriVardiyalariniKaydet writes.
            return VardiyaReferansi.ListeyeCevir(isEmri?.VardiyaId);
        }

        public List<VardiyaSecenegi> IsEmriVardiyalariniAl(int isEmriId)
        {
            // Throws VELNONIXException through IsEmriAl when the work order does not exist.
            var isEmri = IsEmriAl(isEmriId);
            // References whose shift record has since been deleted resolve to null and are dropped
            // silently.
            return IsEmriVardiyaReferanslari(isEmri)
                .Select(SecenekBul)
                .Where(x => x != null)
                .ToList();
        }

        public List<VardiyaSecenegi> IsEmriIcinSecilebilirVardiyalariAl(int isEmriId)
        {
            var isEmri = IsEmriAl(isEmriId);
            // Offers the work order's station shifts within its start and end dates as the choices
            // for assignment.
            return VardiyaSecenekleriniAl(isEmri.IstasyonId, isEmri.BaslangicTarihi, isEmri.BitisTarihi);
        }

        public void IsEmriVardiyalariniKaydet(int isEmriId, List<VardiyaReferansi> referanslar)
        {
            var isEmri = IsEmriAl(isEmriId);
            // Replaces the whole list rather than appending, so callers must pass every reference
            // to keep.
            isEmri.VardiyaId = VardiyaReferansi.Birlestir(referanslar);
            _velnonix.IsEmriDb.Guncelle(isEmri);
            _velnonix.SaveChanges();
            _logger.LogInformation("İş emri vardiyaları kaydedildi. IsEmriId: {IsEmriId}, Vardiyalar: {Vardiyalar}",
                isEmriId, isEmri.VardiyaId);
        }

        #endregion

        #region Operasyon başlatma kontrolü

        /// <summary>
        /// İş emri için operasyon başlatma kuralını değerlendirir. Lisanslı değilse uygun döner;
        /// vardiya zorunluysa iş emrinde vardiya tanımı, vardiya kontrolü açıksa istasyonun
        /// bugüne ait son hareketinin giriş olması aranır.
        /// </summary>
        public OperasyonBaslatmaKontrolSonucu OperasyonBaslatmaKontrolu(int isEmriId)
        {
            var lisansliMi = _velnonix.ServiceContext.LisansModulService.ProgramModulKontrol(ProgramModul.VardiyaYonetimi);
            var ayarlar = _velnonix.SistemAyarlari;
            return OperasyonBaslatmaKontrolu(IsEmriAl(isEmriId), lisansliMi,
                ayarlar.VardiyaZorunlulukDurumu, ayarlar.IsEmirleriVardiyaKontrolu);
        }

        /// <summary>
        /// Yukarıdaki kuralın ayarlardan bağımsız çekirdeği.
        /// </summary>
        public OperasyonBaslatmaKontrolSonucu OperasyonBaslatmaKontrolu(IsEmri isEmri, bool lisansliMi,
            bool vardiyaZorunlu, bool vardiyaKontrolu)
        {
            // The checks run in order: an unlicensed shift module allows every start, and the
            // planning rule is checked before, and independently of, the movement rule.
            if (!lisansliMi) return OperasyonBaslatmaKontrolSonucu.Uygun;
            // A missing shift plan is reported with vardiyaHareketiGerekli false, because a
            // check-in cannot resolve it; the movement failures below report true.
            if (vardiyaZorunlu && IsEmriVardiyaReferanslari(isEmri).Count == 0)
                return OperasyonBaslatmaKontrolSonucu.Engelle(
                    "Öncelikle vardiya planlaması yapılmalıdır: iş emrine vardiya tanımlayın.", vardiyaHareketiGerekli: false);
            if (!vardiyaKontrolu) return OperasyonBaslatmaKontrolSonucu.Uygun;

            var son = _velnonix.VardiyaOperatorHareketiDb.IstasyonSonHareketi(isEmri.IstasyonId);
            // Compares against the local DateTime.Today. For example, an entry recorded yesterday
            // at 23:50 still blocks a start today until a new entry is written.
            if (son == null || son.IslemTarihi.Date != DateTime.Today)
                return OperasyonBaslatmaKontrolSonucu.Engelle(
                    "Bugüne ait vardiya / operatör hareketi yok. Önce vardiya girişi yapınız.", vardiyaHareketiGerekli: true);
            // Only the literal "Giriş" counts as checked in; any other type blocks the start.
            if (son.IslemTipi != "Giriş")
                return OperasyonBaslatmaKontrolSonucu.Engelle(
                    "Vardiya çıkış durumunda; operasyon başlatılamaz. Önce vardiya girişi yapınız.", vardiyaHareketiGerekli: true);
            return OperasyonBaslatmaKontrolSonucu.Uygun;
        }

        #endregion

        #region Durum

        public bool VardiyaGiristeMi(int istasyonId, VardiyaReferansi referans)
        {
            // The reference must be non-null, because its Kod selects the shift's movements.
            var son = _velnonix.VardiyaOperatorHareketiDb.VardiyaSonHareketi(istasyonId, referans.Kod);
            return son?.IslemTipi == "Giriş";
        }

        public bool OperatorGiristeMi(int istasyonId, int operatorNo)
        {
            var son = _velnonix.VardiyaOperatorHareketiDb.OperatorSonHareketi(operatorNo, istasyonId);
            return son?.IslemTipi == "Giriş";
        }

        /// <summary>
        /// İstenen operatörlerin anlık giriş durumunu tek hareket sorgusuyla hesaplar. Hareket
        /// geçmişi olmayan operatör çıkış durumunda (false) döner.
        /// </summary>
        public Dictionary<int, bool> OperatorDurumlariniAl(int istasyonId, List<int> operatorNolari)
        {
            // Duplicate numbers collapse to one key, and each operator defaults to false, so
            // operators without history report as checked out.
            var sonuc = (operatorNolari ?? new List<int>()).Distinct().ToDictionary(x => x, x => false);
            var hareketler = _velnonix.VardiyaOperatorHareketiDb.OperatorHareketleri(istasyonId, sonuc.Keys.ToList());
            // OperatorNo is stored as text, so it is parsed back; keys that do not parse, or that
            // were not requested, are ignored.
            foreach (var grup in hareketler.GroupBy(x => x.OperatorNo))
            {
                if (int.TryParse(grup.Key, out int operatorNo) && sonuc.ContainsKey(operatorNo))
                    sonuc[operatorNo] = grup.OrderByDescending(x => x.Id).First().IslemTipi == "Giriş";
            }
            return sonuc;
        }

        public List<VardiyaHareketSatiri> VardiyaHareketleriniAl(int istasyonId, VardiyaReferansi referans)
        {
            return SatirlaraCevir(_velnonix.VardiyaOperatorHareketiDb.VardiyaHareketleri(istasyonId, referans.Kod));
        }

        public List<VardiyaHareketSatiri> OperatorHareketleriniAl(int istasyonId, List<int> operatorNolari)
        {
            return SatirlaraCevir(_velnonix.VardiyaOperatorHareketiDb.OperatorHareketleri(istasyonId, operatorNolari));
        }

        #endregion

        #region Giriş çıkış

        public List<VardiyaOperatorHareketi> VardiyaGirisCikis(int istasyonId, VardiyaReferansi referans,
            bool giris, string aciklama)
        {
            // Validation runs in order: the shift must exist, must have staff, and its current
            // state must differ from the requested one.
            var secenek = SecenekBul(referans);
            if (secenek == null) throw new VELNONIXException("Vardiya bulunamadı (" + referans?.Kod + ").");
            if (secenek.OperatorNolari.Count == 0)
                throw new VELNONIXException("'" + secenek.Ad + "' vardiyasına personel atanmamış. Vardiya giriş/çıkışı için önce personel atayınız.");

            var mevcutDurum = VardiyaGiristeMi(istasyonId, referans);
            if (giris && mevcutDurum) throw new VELNONIXException("'" + secenek.Ad + "' vardiyası zaten giriş durumunda.");
            if (!giris && !mevcutDurum) throw new VELNONIXException("'" + secenek.Ad + "' vardiyası zaten çıkış durumunda.");

            // One shift-level row with operator number 0 is written first, then one row for each
            // assigned operator. For example, a shift with operators [4, 9] produces three rows.
            var hareketler = new List<VardiyaOperatorHareketi>
            {
                HareketOlustur(istasyonId, "Vardiya", referans.Kod, 0, giris, aciklama)
            };
            // Operator rows are written whatever each operator's individual state is; only the
            // shift's own state is checked above.
            hareketler.AddRange(secenek.OperatorNolari
                .Select(no => HareketOlustur(istasyonId, "Operator", referans.Kod, no, giris, aciklama)));
            // All rows are persisted with a single SaveChanges.
            HareketleriKaydet(hareketler);
            return hareketler;
        }

        /// <summary>
        /// İstasyon HMI'daki operatör paneli girişi: operatörü mevcut durumunun tersine çevirir.
        /// </summary>
        public VardiyaOperatorHareketi OperatorDurumDegistir(int istasyonId, int operatorNo, string aciklama)
        {
            // The row has an empty shift code, so it is a standalone operator toggle that belongs
            // to no shift. The new state is the inverse of the latest stored movement.
            var hareket = HareketOlustur(istasyonId, "Operator", string.Empty, operatorNo,
                !OperatorGiristeMi(istasyonId, operatorNo), aciklama);
            HareketleriKaydet(new List<VardiyaOperatorHareketi> { hareket });
            return hareket;
        }

        public List<VardiyaOperatorHareketi> OperatorGirisCikis(int istasyonId, List<int> operatorNolari,
            bool giris, string aciklama)
        {
            // Only operators whose state differs from the requested one get a row, so operators
            // already in that state are skipped without error. For example, an entry for [1, 2, 2]
            // when 2 is already in writes one row for operator 1.
            var hareketler = (operatorNolari ?? new List<int>()).Distinct()
                .Where(no => OperatorGiristeMi(istasyonId, no) != giris)
                .Select(no => HareketOlustur(istasyonId, "Operator", string.Empty, no, giris, aciklama))
                .ToList();
            // An empty result writes nothing, because HareketleriKaydet returns early.
            HareketleriKaydet(hareketler);
            return hareketler;
        }

        /// <summary>
        /// Bölüm tabanlı toplu giriş/çıkış; her aktif personeli mevcut durumunun tersine çevirir.
        /// </summary>
        public List<VardiyaOperatorHareketi> BolumGirisCikis(int istasyonId, int bolumId, string aciklama)
        {
            var operatorNolari = BolumOperatorNolariniAl(bolumId);
            if (operatorNolari.Count == 0) throw new VELNONIXException("Bölüme ait aktif personel yok.");

            // Each operator is flipped on their own state, so a mixed department stays mixed. For
            // example, two operators in and one out become two out and one in.
            var hareketler = operatorNolari
                .Select(no => HareketOlustur(istasyonId, "Operator", string.Empty, no,
                    !OperatorGiristeMi(istasyonId, no), aciklama))
                .ToList();
            HareketleriKaydet(hareketler);
            return hareketler;
        }

        /// <summary>
        /// Kart komutu: operatör kartıysa operatör panelini, bölüm kartıysa bölüm toplu girişini çalıştırır.
        /// </summary>
        public List<VardiyaOperatorHareketi> KartOkut(int istasyonId, string kartKodu, string aciklama)
        {
            if (string.IsNullOrWhiteSpace(kartKodu)) throw new VELNONIXException("Kart kodu giriniz.");
            // The code is trimmed before lookup, so surrounding whitespace from a reader does not
            // cause a miss.
            kartKodu = kartKodu.Trim();

            // Operator cards are checked first, so a code that matches both an operator and a
            // department acts as an operator card.
            var operatorKarti = _velnonix.OperatorDb.KartKoduIleBul(kartKodu);
            if (operatorKarti != null)
                return new List<VardiyaOperatorHareketi> { OperatorDurumDegistir(istasyonId, operatorKarti.No, aciklama) };

            var bolumKarti = _velnonix.BolumDb.KartKoduIleBul(kartKodu);
            if (bolumKarti != null)
                return BolumGirisCikis(istasyonId, bolumKarti.Id, aciklama);

            throw new VELNONIXException("Geçersiz veya tanımlanmayan kart kodu.");
        }

        public List<int> BolumOperatorNolariniAl(int bolumId)
        {
            // Department membership is intersected with active operators, so inactive members are
            // excluded, and duplicate memberships collapse.
            var operatorNolari = new HashSet<int>(_velnonix.OperatorDb.AktifOlanlariListele().Select(x => x.No));
            return _velnonix.BolumOperatorDb.BolumIdIleBul(bolumId)
                .Select(x => x.OperatorNo)
                .Where(operatorNolari.Contains)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Operasyon başlatılırken seçilen operatörleri iş emri durum hareketinin operatör
        /// listesine de işler.
        /// </summary>
        public void IsEmriHareketOperatorleriniGuncelle(int isEmriId, List<int> operatorNolari)
        {
            var isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);
            // Returns silently for an unknown work order or an empty operator list, so no existing
            // lists are cleared.
            if (isEmri == null || operatorNolari == null || operatorNolari.Count == 0) return;
            // Builds a sorted, distinct, comma-separated list. For example, [5, 2, 5] becomes "2,
            // 5".
            var metin = string.Join(", ", operatorNolari.Distinct().OrderBy(x => x));
            // Only status movements whose Islem matches the work order's current Durum are
            // overwritten; earlier stages keep their lists.
            foreach (var hareket in _velnonix.IsEmriDurumHareketiDb.IsEmriIdIleBul(isEmriId)
                .Where(x => x.Islem == isEmri.Durum))
            {
                hareket.OperatorIdleri = metin;
                _velnonix.IsEmriDurumHareketiDb.Guncelle(hareket);
            }
            _velnonix.SaveChanges();
        }

        #endregion

        #region İzleme kartları

        /// <summary>
        /// HMI'daki günlük vardiya kartları: planlı iş emirleri, üretim adedi, sevk ve personel durum özeti.
        /// </summary>
        public List<VardiyaIzlemeKarti> IzlemeKartlariniAl(DateTime gun)
        {
            gun = gun.Date;
            var istasyonAdlari = IstasyonAdlariniAl();
            var varsayilanOperatorler = VarsayilanVardiyaOperatorleriniAl();
            var operatorAdlari = OperatorAdlariniAl();
            // Leaves are fetched one day beyond each side of the day, and the exact overlap with
            // the day is tested per operator in KartOlustur.
            var izinler = _velnonix.OperatorIzinDb.TarihAraligiIleBul(gun.AddDays(-1), gun.AddDays(1));
            var hareketler = _velnonix.VardiyaOperatorHareketiDb.GunlukHareketler(gun);
            // General shifts here are not filtered by station, so cards cover every station. The
            // combined list is materialized before cards are built, and each card then runs its
            // own work-order, production and shipment queries.
            return _velnonix.GenelVardiyaDb.AktifOlanlariDetayliListele()
                .Select(x => GenelSecenek(x, istasyonAdlari, varsayilanOperatorler))
                .Concat(_velnonix.OzelVardiyaDb.TarihAraligiIleBul(gun, gun).Select(x => OzelSecenek(x, istasyonAdlari)))
                .ToList()
                .Select(secenek => KartOlustur(secenek, gun, hareketler, izinler, operatorAdlari))
                .ToList();
        }

        private VardiyaIzlemeKarti KartOlustur(VardiyaSecenegi secenek, DateTime gun,
            List<VardiyaOperatorHareketi> gunlukHareketler, List<OperatorIzin> izinler,
            Dictionary<int, string> operatorAdlari)
        {
            var kart = new VardiyaIzlemeKarti
            {
                Tur = secenek.Tur,
                Id = secenek.Id,
                Kod = secenek.Kod,
                Ad = secenek.Ad,
                TurAciklama = secenek.TurAciklama,
                IstasyonAciklama = secenek.IstasyonAciklama,
                SaatAraligi = secenek.SaatAraligi,
                TanimliPersonel = secenek.OperatorNolari.Count
            };

            // Shift status comes from the day's latest shift-level row, chosen by highest Id,
            // whose code matches this shift.
            var vardiyaHareketi = gunlukHareketler
                .Where(x => x.Tur == "Vardiya" && x.VardiyaNo == secenek.Kod)
                .OrderByDescending(x => x.Id)
                .FirstOrDefault();
            kart.Durum = vardiyaHareketi == null ? DurumHareketYok
                : vardiyaHareketi.IslemTipi == "Giriş" ? DurumBasladi : DurumTamamlandi;
            kart.SonHareketSaati = vardiyaHareketi?.IslemSaati ?? string.Empty;

            var gunBitisi = gun.AddDays(1);
            foreach (var operatorNo in secenek.OperatorNolari)
            {
                var personel = new VardiyaIzlemePersoneli
                {
                    OperatorNo = operatorNo,
                    OperatorAdi = operatorAdlari.TryGetValue(operatorNo, out var ad) ? ad : operatorNo.ToString()
                };
                var operatorNoMetni = operatorNo.ToString();
                // Operator rows are matched by type and operator number only, not by shift code,
                // so an operator's standalone or card toggles that day also count toward this
                // card.
                var hareketleri = gunlukHareketler
                    .Where(x => x.Tur == "Operator" && x.OperatorNo == operatorNoMetni)
                    .OrderBy(x => x.Id)
                    .ToList();
                var girdi = hareketleri.LastOrDefault(x => x.IslemTipi == "Giriş");
                var cikti = hareketleri.LastOrDefault(x => x.IslemTipi == "Çıkış");
                personel.GirisSaati = girdi?.IslemSaati ?? string.Empty;
                personel.CikisSaati = cikti?.IslemSaati ?? string.Empty;
                // Working time is set only when the last exit follows the last entry. For example,
                // entry Id 20 at 08:00 and exit Id 25 at 16:30 give 8:30; if an entry comes after
                // the exit, it is left unset.
                if (girdi != null && cikti != null && cikti.Id > girdi.Id)
                    personel.CalismaSuresi = cikti.IslemTarihi - girdi.IslemTarihi;
                // A leave counts when it overlaps the day: it starts before the next midnight and
                // ends after this midnight. Leave takes precedence over any movement status.
                if (izinler.Any(x => x.OperatorNo == operatorNo && x.IzinBaslamaTarih < gunBitisi && gun < x.IzinBitisTarih))
                {
                    personel.Durum = "İzinli";
                    kart.IzinliPersonel++;
                }
                else if (hareketleri.Count == 0)
                    personel.Durum = DurumHareketYok;
                else if (hareketleri.Last().IslemTipi == "Giriş")
                { personel.Durum = "Girişte"; kart.AktifPersonel++; }
                else
                { personel.Durum = "Çıkışta"; kart.CikistakiPersonel++; }
                kart.Personeller.Add(personel);
            }

            // Planned work orders are those whose stored shift value matches this shift's code;
            // production quantities are summed over their distinct production ids.
            var isEmirleri = _velnonix.IsEmriDb.VardiyaKoduIleBul(secenek.Kod);
            kart.PlanliIsEmriSayisi = isEmirleri.Count;
            kart.UretimMiktari = _velnonix.UretimDb.MiktarlariAl(isEmirleri.Select(x => x.UretimId).Distinct().ToList()).Values.Sum();
            kart.SevkSayisi = _velnonix.IsEmriMalzemeHareketiDb.VardiyaSevkSayisi(secenek.Tur, secenek.Id);
            return kart;
        }

        #endregion

        #region Yardımcılar

        private IsEmri IsEmriAl(int isEmriId)
        {
            return _velnonix.IsEmriDb.IdIleBul(isEmriId)
                ?? throw new VELNONIXException($"İş emri bulunamadı (Id: {isEmriId})");
        }

        /// <summary>
        /// The sequence is materialized once so that it is enumerated only one time. An empty
        /// station list means the shift applies to every station; for example, stations [3, 5]
        /// exclude station 4.
        /// </summary>
        private static bool IstasyonuKapsiyor(IEnumerable<int> vardiyaIstasyonlari, int istasyonId)
        {
            var liste = vardiyaIstasyonlari.ToList();
            return liste.Count == 0 || liste.Contains(istasyonId);
        }

        private VardiyaSecenegi GenelSecenek(GenelVardiya vardiya, Dictionary<int, string> istasyonAdlari,
            Dictionary<int, List<int>> varsayilanOperatorler)
        {
            // The staff list is the explicitly assigned operators plus active operators whose
            // default general shift is this one, deduplicated and sorted. For example, assigned
            // [3, 8] and defaults [8, 11] give [3, 8, 11].
            var operatorNolari = vardiya.Operatorler.Select(x => x.OperatorNo).ToList();
            if (varsayilanOperatorler.TryGetValue(vardiya.Id, out var varsayilanlar))
                operatorNolari.AddRange(varsayilanlar);

            return new VardiyaSecenegi
            {
                Tur = VardiyaTuru.Genel,
                Id = vardiya.Id,
                Kod = VardiyaReferansi.Genel(vardiya.Id).Kod,
                Ad = vardiya.Ad,
                TurAciklama = "Genel Vardiya",
                IstasyonAciklama = IstasyonMetni(vardiya.Istasyonlar.Select(x => x.IstasyonId), istasyonAdlari),
                SaatAraligi = $"{vardiya.Baslangic:hh\\:mm} - {vardiya.Bitis:hh\\:mm}",
                OperatorNolari = operatorNolari.Distinct().OrderBy(x => x).ToList()
            };
        }

        private static VardiyaSecenegi OzelSecenek(OzelVardiya vardiya, Dictionary<int, string> istasyonAdlari)
        {
            // Special shifts carry no default operators and take their name from Aciklama; their
            // date bounds are copied so callers can show the validity period.
            return new VardiyaSecenegi
            {
                Tur = VardiyaTuru.Ozel,
                Id = vardiya.Id,
                Kod = VardiyaReferansi.Ozel(vardiya.Id).Kod,
                Ad = vardiya.Aciklama,
                TurAciklama = "Özel Vardiya - " + vardiya.Tur.ToDisplayString(),
                IstasyonAciklama = IstasyonMetni(vardiya.Istasyonlar.Select(x => x.IstasyonId), istasyonAdlari),
                BaslangicTarihi = vardiya.BaslangicTarihi,
                BitisTarihi = vardiya.BitisTarihi,
                SaatAraligi = vardiya.SaatAraligi,
                OperatorNolari = vardiya.Operatorler.Select(x => x.OperatorNo).Distinct().OrderBy(x => x).ToList()
            };
        }

        private Dictionary<int, List<int>> VarsayilanVardiyaOperatorleriniAl()
        {
            // Only active operators with a default general shift are grouped, keyed by that
            // shift's id.
            return _velnonix.OperatorDb.AktifOlanlariListele()
                .Where(x => x.VarsayilanGenelVardiyaId.HasValue)
                .GroupBy(x => x.VarsayilanGenelVardiyaId.Value)
                .ToDictionary(g => g.Key, g => g.Select(x => x.No).ToList());
        }

        private Dictionary<int, string> IstasyonAdlariniAl()
        {
            // Grouping by id keeps the first name when ids repeat, where a plain ToDictionary
            // would throw on the duplicate key.
            return _velnonix.IstasyonDb.Listele().GroupBy(x => x.Id)
                .ToDictionary(g => g.Key, g => g.First().Aciklama);
        }

        private Dictionary<int, string> OperatorAdlariniAl()
        {
            return _velnonix.OperatorDb.Listele().GroupBy(x => x.No)
                .ToDictionary(g => g.Key, g => g.First().OperatorAdi);
        }

        private static string IstasyonMetni(IEnumerable<int> istasyonIdleri, Dictionary<int, string> istasyonAdlari)
        {
            var liste = istasyonIdleri.ToList();
            if (liste.Count == 0) return TumIstasyonlar;
            // Station ids without a known name are shown as the number itself.
            return string.Join(", ", liste.Select(x => istasyonAdlari.TryGetValue(x, out var ad) ? ad : x.ToString()));
        }

        private static VardiyaOperatorHareketi HareketOlustur(int istasyonId, string tur, string vardiyaKodu,
            int operatorNo, bool giris, string aciklama)
        {
            // One timestamp feeds both the date and the 24-hour time text, so the two fields
            // always agree.
            var simdi = DateTime.Now;
            return new VardiyaOperatorHareketi
            {
                IstasyonNo = istasyonId,
                Tur = tur,
                VardiyaNo = vardiyaKodu ?? string.Empty,
                OperatorNo = operatorNo.ToString(),
                IslemTipi = giris ? "Giriş" : "Çıkış",
                IslemTarihi = simdi,
                IslemSaati = simdi.ToString("HH:mm:ss"),
                Aciklama = aciklama ?? string.Empty,
                Aciklama2 = aciklama ?? string.Empty
            };
        }

        private void HareketleriKaydet(List<VardiyaOperatorHareketi> hareketler)
        {
            // An empty batch neither touches the database nor logs.
            if (hareketler.Count == 0) return;
            foreach (var hareket in hareketler) _velnonix.VardiyaOperatorHareketiDb.Ekle(hareket);
            _velnonix.SaveChanges();
            // Logs the row count together with the station and operation type of the first row
            // only.
            _logger.LogInformation("Vardiya/operatör hareketi yazıldı. Adet: {Adet}, İstasyon: {Istasyon}, İşlem: {Islem}",
                hareketler.Count, hareketler[0].IstasyonNo, hareketler[0].IslemTipi);
        }

        private List<VardiyaHareketSatiri> SatirlaraCevir(List<VardiyaOperatorHareketi> hareketler)
        {
            // Returns early so that empty results skip the name lookup queries.
            if (hareketler.Count == 0) return new List<VardiyaHareketSatiri>();
            var istasyonAdlari = IstasyonAdlariniAl();
            var operatorAdlari = OperatorAdlariniAl();
            var vardiyaAdlari = new Dictionary<string, string>();
            // Each distinct shift code is resolved once; codes that do not parse, or whose shift
            // no longer exists, fall back to the raw code.
            foreach (var kod in hareketler.Select(x => x.VardiyaNo).Where(x => !string.IsNullOrWhiteSpace(x)).Distinct())
            {
                vardiyaAdlari[kod] = VardiyaReferansi.Dene(kod, out var referans)
                    ? (SecenekBul(referans)?.Ad ?? kod) : kod;
            }
            return hareketler.Select(x =>
            {
                var operatorMu = x.Tur == "Operator";
                // Operator numbers that do not parse become 0, fail the name lookup, and fall back
                // to the stored text.
                var operatorNo = int.TryParse(x.OperatorNo, out var no) ? no : 0;
                return new VardiyaHareketSatiri
                {
                    Id = x.Id,
                    Tur = operatorMu ? "Operatör" : "Vardiya",
                    Kod = operatorMu ? x.OperatorNo : x.VardiyaNo,
                    Ad = operatorMu
                        ? (operatorAdlari.TryGetValue(operatorNo, out var ad) ? ad : x.OperatorNo)
                        : (vardiyaAdlari.TryGetValue(x.VardiyaNo, out var vardiyaAdi) ? vardiyaAdi : x.VardiyaNo),
                    IslemTipi = x.IslemTipi,
                    Tarih = x.IslemTarihi,
                    Saat = x.IslemSaati?.Trim() ?? string.Empty,
                    IstasyonNo = x.IstasyonNo,
                    IstasyonAdi = istasyonAdlari.TryGetValue(x.IstasyonNo, out var istasyonAdi) ? istasyonAdi : string.Empty,
                    Aciklama = (operatorMu ? x.Aciklama2 : x.Aciklama)?.Trim() ?? string.Empty
                };
            }).ToList();
        }

        #endregion
    }
}
