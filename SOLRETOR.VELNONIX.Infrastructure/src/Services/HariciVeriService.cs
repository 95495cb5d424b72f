using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Repositories;
using SOLRETOR.Logo.Views;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Mappers;
using SOLRETOR.VELNONIX.Infrastructure.Managers;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Holds per-instance caches filled by MalzemeleriYukle, so one instance serves one firm at a
    /// time; calling MalzemeleriYukle again with another firm number replaces every cache.
    /// </summary>
    public class HariciVeriService
    {
        // Tarih kolonu olarak kabul edilen aday adlar (SQL sorgusunda kullanılan alias'lar).
        // Sorgunun sonucunda bu kolonlardan biri bulunursa Tarih alanı doldurulur.
        private static readonly string[] TarihKolonAdaylari = new[]
        {
            "Tarih", "Effective", "EffectiveDate", "Date", "Tarihi"
        };

        /// <summary>
        /// Gives access to the ERP firm and period contexts, the application repositories (recipes,
        /// routes, expenses, file databases), system settings and the recipe save service.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<HariciVeriService> _logger;

        /// <summary>
        /// Maps ERP material CODE to its card, with the default case-sensitive string comparer, so
        /// a lookup with "ab01" misses a card coded "AB01".
        /// </summary>
        private Dictionary<string, LG_FFF_ITEMS> _malzemelerDict;
        /// <summary>
        /// Maps expense Kod to its record for the loaded firm.
        /// </summary>
        private Dictionary<string, Masraf> _masraflarDict;
        /// <summary>
        /// Groups the firm's unit lines by UNITSETREF; a material's main unit is taken as the first
        /// line of its group.
        /// </summary>
        private Dictionary<int, List<LG_FFF_UNITSETL>> _birimSetineGoreBirimlerDict;
        /// <summary>
        /// The firm's expense center whose code is "STOK"; null when none exists, in which case
        /// consumers fall back to id 0 and an empty code.
        /// </summary>
        private LG_FFF_EMCENTER _stokMasrafMerkezi;

        /// <summary>
        /// These names are used both to read order rows and to build the UPDATE in
        /// SiparisUretildiGuncelle, so the external table must use the same column names in both
        /// places.
        /// </summary>
        private const string SiparisDetayTabloAdi = "dbo.SIPARISDETAY";
        private const string SiparisDetayBelgeNoKol = "BELGENO";
        private const string SiparisDetayMalzemeKol = "MALZEMEKODU";
        private const string SiparisDetayUretildiKol = "URETILDI";

        public HariciVeriService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<HariciVeriService>();
        }

        /// <summary>
        /// Fills every cache for one firm. ToDictionary throws ArgumentException if two materials
        /// share a CODE or two expenses share a Kod, and the caches set before that point stay
        /// replaced.
        /// </summary>
        public void MalzemeleriYukle(short firmaNo)
        {
            FirmContext firmaContext = _velnonix.ErpContext.GetFirmContext(firmaNo);

            List<LG_FFF_ITEMS> malzemeler = firmaContext.ITEMS.Bul(new MalzemeFiltre());
            _malzemelerDict = malzemeler.ToDictionary(x => x.CODE);
            var masraflar = _velnonix.MasrafDb.Bul(firmaNo, new MasrafFiltre());

            _masraflarDict = masraflar.ToDictionary(x => x.Kod);

            List<LG_FFF_UNITSETL> birimler = firmaContext.UNITSETL.Bul(new BirimFiltre());
            // Example: unit lines with UNITSETREF 7, 7 and 9 give two keys; key 7 holds both of
            // its lines in the order Bul returned them.
            _birimSetineGoreBirimlerDict = birimler.GroupBy(x => x.UNITSETREF).ToDictionary(y => y.Key, y => y.ToList());

            // The filter narrows by code, and the extra case-insensitive equality keeps only an
            // exact "STOK" match; with no match the field becomes null.
            _stokMasrafMerkezi = firmaContext.EMCENTER.Bul(new MasrafMerkeziFiltre { Kod = "STOK" }).FirstOrDefault(x => string.Equals(x.CODE, "STOK", StringComparison.OrdinalIgnoreCase));
        }

        // Harici SQL Server veritabanında tanımdaki sorguyu çalıştırır. Sorgu sonucu, kolon adına göre
        // dinamik olarak HariciVeriDTO'ya eşlenir: farklı/eksik kolonlar için patlamaz, o alan
        // default değer olarak kalır. Sorgu @date1'i kendisi DECLARE etmiyorsa date1/date2 parametre olarak eklenir.
        public List<HariciVeriDTO> SorguCalistir(HariciVeriTanim tanim, DateTime? date1 = null, DateTime? date2 = null)
        {
            // The connection string is built from the definition's server, database and SQL login;
            // the three query methods and the update method repeat the same construction.
            string connectionString = new SqlConnectionStringBuilder
            {
                DataSource = tanim.SqlServerSunucu,
                InitialCatalog = tanim.SqlServerVeritabani,
                UserID = tanim.SqlServerKullaniciAdi,
                Password = tanim.SqlServerParola,
                TrustServerCertificate = true
            }.ConnectionString;

            var liste = new List<HariciVeriDTO>();

            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(tanim.SqlServerQuery, connection))
            {
                // Normalizes a null query text to empty so the DECLARE check below can run without
                // a null check.
                string sorgu = tanim.SqlServerQuery ?? string.Empty;

                // Both words are searched as plain substrings anywhere in the text,
                // case-insensitively. A query such as "DECLARE @date1 datetime = ..." therefore
                // gets no parameters. Any other query gets both parameters, whether or not it
                // references them.
                if (!(sorgu.IndexOf("DECLARE", StringComparison.OrdinalIgnoreCase) >= 0
                    && sorgu.IndexOf("@date1", StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    // Without caller values the window defaults to the five years before today,
                    // e.g. 2019-03-10 through 2024-03-10 when today is 2024-03-10; both are sent
                    // as DateTime2.
                    command.Parameters.Add("@date1", System.Data.SqlDbType.DateTime2).Value = date1 ?? DateTime.Today.AddYears(-5);
                    command.Parameters.Add("@date2", System.Data.SqlDbType.DateTime2).Value = date2 ?? DateTime.Today;
                }

                connection.Open();

                using (var reader = command.ExecuteReader())
                {
                    // Captures the result's column names once; every Oku call then checks this
                    // list before indexing the reader by name.
                    List<string> kolonlar = new List<string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        kolonlar.Add(reader.GetName(i));

                    // Throws only when none of these names or date candidates appears in the
                    // result. One match, e.g. a lone "Miktar" column, is enough, and every other
                    // field keeps its default.
                    bool tanAlanVarMi = kolonlar.Intersect(new[]{"Id", "MalzemeId", "MalzemeKodu", "Malzeme", "MalzemeAdi", "Miktar", "ProductionId", "LotNo", "BatchNo", "UrunId", "UrunKodu", "UrunAdi", "Vardiya", "IsDiscard"}.Concat(TarihKolonAdaylari), StringComparer.OrdinalIgnoreCase).Any();
                    if (!tanAlanVarMi)
                        throw new Exception("Sorgu tanınan hiçbir kolon döndürmüyor. En az bir alan (ör. MalzemeKodu/Malzeme/Miktar veya UrunKodu/UrunAdi/Vardiya/Miktar) içermelidir.");

                    while (reader.Read())
                    {
                        // "Malzeme" wins over "MalzemeAdi"; the second column is read only when
                        // the first is missing, NULL or empty.
                        string malzemeAdi = Oku(reader, kolonlar, "Malzeme");
                        if (string.IsNullOrEmpty(malzemeAdi))
                            malzemeAdi = Oku(reader, kolonlar, "MalzemeAdi");

                        HariciVeriDTO item = new HariciVeriDTO
                        {
                            Id = OkuInt(reader, kolonlar, "Id"),
                            MalzemeId = OkuInt(reader, kolonlar, "MalzemeId"),
                            MalzemeKodu = Oku(reader, kolonlar, "MalzemeKodu"),
                            Malzeme = malzemeAdi,
                            Miktar = OkuDecimal(reader, kolonlar, "Miktar"),
                            Tarih = TarihOku(reader, kolonlar),
                            ProductionId = OkuInt(reader, kolonlar, "ProductionId"),
                            LotNo = Oku(reader, kolonlar, "LotNo"),
                            BatchNo = Oku(reader, kolonlar, "BatchNo"),
                            UrunId = OkuInt(reader, kolonlar, "UrunId"),
                            UrunKodu = Oku(reader, kolonlar, "UrunKodu"),
                            UrunAdi = Oku(reader, kolonlar, "UrunAdi"),
                            Vardiya = OkuInt(reader, kolonlar, "Vardiya"),
                            IsDiscard = kolonlar.Contains("IsDiscard", StringComparer.OrdinalIgnoreCase)
                                && reader["IsDiscard"] != DBNull.Value
                                ? OkuInt(reader, kolonlar, "IsDiscard")
                                : (int?)null
                        };

                        liste.Add(item);
                    }
                }
            }

            return liste;
        }

        public List<HariciVeriEntegrasyonBOM> BOMSorguCalistir(HariciVeriTanim tanim, string belgeNoString)
        {
            string connectionString = new SqlConnectionStringBuilder
            {
                DataSource = tanim.SqlServerSunucu,
                InitialCatalog = tanim.SqlServerVeritabani,
                UserID = tanim.SqlServerKullaniciAdi,
                Password = tanim.SqlServerParola,
                TrustServerCertificate = true
            }.ConnectionString;

            var liste = new List<HariciVeriEntegrasyonBOM>();

            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(tanim.SqlServerQuery, connection))
            {
                command.Parameters.Add("@BELGENO", System.Data.SqlDbType.NVarChar).Value = belgeNoString;

                connection.Open();

                using (var reader = command.ExecuteReader())
                {
                    // Only these three columns are required, and a missing one throws with its
                    // name listed. Other columns, including MALZEMEKODU, are optional and default
                    // to an empty string or 0.
                    string[] beklenenKolonlar = { "MALZEMETURU", "MALZEMEADI", "MIKTAR" };
                    var resultColumns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
                    var eksik = beklenenKolonlar.Except(resultColumns, StringComparer.OrdinalIgnoreCase).ToList();
                    if (eksik.Any())
                        throw new Exception("Sorgu sonucunda eksik kolon(lar) var: " + string.Join(", ", eksik));

                    while (reader.Read())
                    {
                        HariciVeriEntegrasyonBOM item = new HariciVeriEntegrasyonBOM
                        {
                            MalzemeTuru = Oku(reader, resultColumns, "MALZEMETURU"),
                            MalzemeKodu = Oku(reader, resultColumns, SiparisDetayMalzemeKol),
                            MalzemeAdi = Oku(reader, resultColumns, "MALZEMEADI"),
                            EkAciklama = Oku(reader, resultColumns, "EKACIKLAMA"),
                            Miktar = OkuDouble(reader, resultColumns, "MIKTAR"),
                            Birim = Oku(reader, resultColumns, "BIRIM"),
                            DovizTuru = OkuDouble(reader, resultColumns, "DOVIZTURU"),
                            DovizliBirimFiyat = OkuDouble(reader, resultColumns, "DOVIZLIBIRIMFIYAT"),
                            FiyatKaynagiTrCode = OkuInt(reader, resultColumns, "FIYATKAYNAGITRCODE"),
                            DovizTutar = OkuDouble(reader, resultColumns, "DOVIZTUTAR"),
                            DovizKuru = Oku(reader, resultColumns, "DOVIZKURU"),
                            Ambar = OkuInt(reader, resultColumns, "AMBAR"),
                            Siparis = Oku(reader, resultColumns, "SIPARIS"),
                            Tarih = Oku(reader, resultColumns, "TARIH")
                        };

                        liste.Add(item);
                    }
                }
            }

            return liste;
        }

        // Sipariş detay satırlarını okur; URETILDI = 1 olan satırlar atlanır.
        public List<HariciVeriEntegrasyonSiparisDetay> SiparisSorguCalistir(HariciVeriTanim tanim)
        {
            string connectionString = new SqlConnectionStringBuilder
            {
                DataSource = tanim.SqlServerSunucu,
                InitialCatalog = tanim.SqlServerVeritabani,
                UserID = tanim.SqlServerKullaniciAdi,
                Password = tanim.SqlServerParola,
                TrustServerCertificate = true
            }.ConnectionString;

            var liste = new List<HariciVeriEntegrasyonSiparisDetay>();

            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(tanim.SqlServerQuery, connection))
            {
                connection.Open();

                using (var reader = command.ExecuteReader())
                {
                    string[] beklenenKolonlar = { SiparisDetayMalzemeKol, "MALZEMEADI", "MIKTAR" };
                    var resultColumns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
                    var eksik = beklenenKolonlar.Except(resultColumns, StringComparer.OrdinalIgnoreCase).ToList();
                    if (eksik.Any())
                        throw new Exception("Sorgu sonucunda eksik kolon(lar) var: " + string.Join(", ", eksik));

                    while (reader.Read())
                    {
                        // A missing URETILDI column reads as 0, so every row is kept; a bit value
                        // true reads as 1 and the row is skipped, while values such as 2 are kept.
                        int uretildi = OkuInt(reader, resultColumns, SiparisDetayUretildiKol);
                        if (uretildi == 1)
                            continue;

                        HariciVeriEntegrasyonSiparisDetay item = new HariciVeriEntegrasyonSiparisDetay
                        {
                            Uretildi = uretildi,
                            Tarih = Oku(reader, resultColumns, "TARIH"),
                            BelgeNo = Oku(reader, resultColumns, SiparisDetayBelgeNoKol),
                            CariKodu = Oku(reader, resultColumns, "CARIKODU"),
                            CariAdi = Oku(reader, resultColumns, "CARIADI"),
                            TelNo = Oku(reader, resultColumns, "TELNO"),
                            OdemeSekli = Oku(reader, resultColumns, "ODEMESEKLI"),
                            MalzemeKodu = Oku(reader, resultColumns, SiparisDetayMalzemeKol),
                            MalzemeAdi = Oku(reader, resultColumns, "MALZEMEADI"),
                            Aciklama = Oku(reader, resultColumns, "ACIKLAMA"),
                            Miktar = OkuDouble(reader, resultColumns, "MIKTAR"),
                            Birim = Oku(reader, resultColumns, "BIRIM"),
                            BirimFiyat = OkuDouble(reader, resultColumns, "BIRIMFIYAT"),
                            Indirim = OkuDouble(reader, resultColumns, "INDIRIM"),
                            NetTutar = OkuDouble(reader, resultColumns, "NETTUTAR"),
                            KdvOrani = OkuDouble(reader, resultColumns, "KDVORANI"),
                            MontajDurum = Oku(reader, resultColumns, "MONTAJDURUM"),
                            DovizKuru = Oku(reader, resultColumns, "DOVIZKURU"),
                            DovizTuru = Oku(reader, resultColumns, "DOVIZTURU"),
                            Ambar = OkuInt(reader, resultColumns, "AMBAR"),
                            LogoBekleme = OkuShort(reader, resultColumns, "LOGOBEKLEME"),
                            YeniCari = OkuShort(reader, resultColumns, "YENICARI"),
                            SatisElemaniKodu = Oku(reader, resultColumns, "SATISELEMANIKODU"),
                            VadeTarihi = Oku(reader, resultColumns, "VADETARIHI"),
                            TeslimKodu = Oku(reader, resultColumns, "TESLIMKODU")
                        };

                        liste.Add(item);
                    }
                }
            }

            return liste;
        }

        // İşlenen (BELGENO, MALZEMEKODU) satırının URETILDI alanını 1 yapar;
        // böylece sonraki sipariş sorgusunda aynı satır tekrar dönmez.
        public int SiparisUretildiGuncelle(HariciVeriTanim tanim, string belgeNo, string malzemeKodu)
        {
            if (tanim == null)
                throw new ArgumentNullException(nameof(tanim));

            string connectionString = new SqlConnectionStringBuilder
            {
                DataSource = tanim.SqlServerSunucu,
                InitialCatalog = tanim.SqlServerVeritabani,
                UserID = tanim.SqlServerKullaniciAdi,
                Password = tanim.SqlServerParola,
                TrustServerCertificate = true
            }.ConnectionString;

            // Only the two values go in as parameters; the table and column names come from the
            // class constants.
            string sql = $"UPDATE {SiparisDetayTabloAdi} SET {SiparisDetayUretildiKol} = 1 " +
                         $"WHERE {SiparisDetayBelgeNoKol} = @BELGENO AND {SiparisDetayMalzemeKol} = @MALZEMEKODU";

            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                // A null value is sent as DBNull; with SQL Server's default ANSI_NULLS setting an
                // equality against NULL matches no row, so the call then returns 0.
                command.Parameters.Add("@BELGENO", System.Data.SqlDbType.NVarChar).Value = (object)(belgeNo ?? (string)null) ?? DBNull.Value;
                command.Parameters.Add("@MALZEMEKODU", System.Data.SqlDbType.NVarChar).Value = (object)(malzemeKodu ?? (string)null) ?? DBNull.Value;

                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        // Belge numarası ve ERP malzeme referansıyla ERP'deki ilgili sipariş satırını bulur.
        public SiparisFisSatiri LogoSiparisSatiriniBul(string belgeNo, int erpMalzemeId, short firmaNo, short donemNo)
        {
            // Returns null without querying the ERP when the document number is blank or the
            // material reference is not positive.
            if (string.IsNullOrWhiteSpace(belgeNo) || erpMalzemeId <= 0)
                return null;

            // The order lines repository is opened for the given firm and period, so the line must
            // be in that period's tables to be found.
            LG_FFF_PP_ORFLINERepository orflineRepository = _velnonix.ErpContext.GetFirmContext(firmaNo).GetPeriodContext(donemNo).ORFLINE;

            var filtre = new SiparisFisSatiriSayfaFiltre
            {
                BelgeNo = belgeNo,
                MalzemeId = erpMalzemeId
            };

            // When several lines match the filter, the first one in the view's order is returned;
            // with none, null.
            return orflineRepository.ViewBul(filtre).Liste.FirstOrDefault();
        }

        /// <summary>
        /// Builds one recipe from an order line and its bill-of-material rows and saves it.
        /// Validation problems are added to siparis.Hatalar and end the method without an
        /// exception. The checks run in this order: no raw material rows, recipe code already
        /// present, no route plan, finished material not found in ERP. MalzemeleriYukle must have
        /// run for firmaNo, because the material and unit caches are read directly.
        /// </summary>
        public void HariciVeridenReceteleriOlustur(HariciVeriEntegrasyonSiparisDetay siparis, List<HariciVeriEntegrasyonBOM> malzemeler, LG_FFF_EMCENTER masrafMerkezi, int kullaniciId, short firmaNo, short donemNo)
        {
            if (siparis == null)
                throw new ArgumentNullException(nameof(siparis));

            if (siparis.Hatalar == null)
                siparis.Hatalar = new List<string>();

            // Trimming first means the recipe code, the duplicate check and the ERP lookup all use
            // the same code, e.g. " AB01 " becomes "AB01".
            siparis.MalzemeKodu = siparis.MalzemeKodu?.Trim();

            if (malzemeler == null || malzemeler.Count == 0)
            {
                siparis.Hatalar.Add("Hammadde satırları bulunamadı.");
                return;
            }

            var receteler = _velnonix.ReceteDb.Bul(firmaNo, new ReceteFiltre());
            var receteKodlari = receteler.Select(x => x.ReceteKodu).ToList();
            // The duplicate check is an exact, case-sensitive comparison against every recipe code
            // loaded for the firm.
            if (receteKodlari.Contains(siparis.MalzemeKodu))
            {
                siparis.Hatalar.Add($"'{siparis.MalzemeKodu}' kodlu reçete firmada zaten mevcut.");
                return;
            }

            SistemAyarlari ayarlar = _velnonix.SistemAyarlari;
            string aktifDosyaVt = _velnonix.DosyaVtDb.AktifDosyaVeritabaniBul();
            // Direction and calculation type come from system settings, not from the external
            // data, so every recipe created here shares them.
            MamulSarfHesaplamaYonu yon = ayarlar.SarftanMamulMiktariHesapla ? MamulSarfHesaplamaYonu.SarftanMamulHesapla : MamulSarfHesaplamaYonu.MamuldenSarfHesapla;
            int hesapTuru = (int)ayarlar.MamulSarfHesaplamaTuru;

            // The first route plan listed is used for every recipe; the order line itself does not
            // pick a route.
            RotaPlani rota = _velnonix.RotaPlaniDb.Listele().FirstOrDefault();
            if (rota == null)
            {
                siparis.Hatalar.Add($"'{siparis.MalzemeKodu}' için tanımlı rota bulunamadı.");
                return;
            }

            LG_FFF_CLCARD cari = null;
            // The customer card is looked up only when the order has a customer code; the order's
            // code and name take priority, and the card's values fill in only when those are
            // blank.
            if (!string.IsNullOrWhiteSpace(siparis.CariKodu))
                cari = _velnonix.ErpContext.GetFirmContext(firmaNo).CLCARD.KodIleBul(siparis.CariKodu);

            ReceteDTO recete = new ReceteDTO
            {
                ReceteKodu = siparis.MalzemeKodu,
                ReceteAciklamasi = siparis.MalzemeAdi,
                CariERPId = cari?.LOGICALREF,
                CariKod = string.IsNullOrWhiteSpace(siparis.CariKodu) ? cari?.CODE ?? string.Empty : siparis.CariKodu,
                CariUnvan = string.IsNullOrWhiteSpace(siparis.CariAdi) ? cari?.DEFINITION_ ?? string.Empty : siparis.CariAdi,
                OzelKod1 = string.Empty,
                OzelKod2 = string.Empty,
                OzelKod3 = string.Empty,
                FirmaNo = firmaNo.ToString(),
                DosyaVeritabani = aktifDosyaVt,
                MamulSarfHesaplamaYonu = yon,
                MamuldenSarfHesaplamaTuru = hesapTuru,
                UrunAgaciOlustur = true,
                ReceteOnayi = true,
                ReceteOnayAciklamasi = string.Empty,
                ParaBirimiTur = (short)ayarlar.ParaBirimiSatirlar,
                KayitTarihi = DateTime.Now,
                MamulMasrafMerkeziId = masrafMerkezi?.LOGICALREF ?? 0,
                MamulMasrafMerkeziKod = masrafMerkezi?.CODE ?? string.Empty,
                SarfMasrafMerkeziId = _stokMasrafMerkezi?.LOGICALREF ?? 0,
                SarfMasrafMerkeziKod = _stokMasrafMerkezi?.CODE ?? string.Empty,
                MuhasebeMasrafMerkeziId = masrafMerkezi?.LOGICALREF ?? 0,
                MuhasebeMasrafMerkeziKod = masrafMerkezi?.CODE ?? string.Empty,
            };

            var ambarlar = _velnonix.ErpContext.CAPIWHOUSE.Bul(new AmbarFiltre { FirmaNo = firmaNo }).ToList();
            string isyeri = ayarlar.VarsayilanIsyeri;
            string uretimAmbarNo = ayarlar.VarsayilanUretimdenGirisAmbari;
            // The settings hold values like "001, Merkez" (the format AmbarFormatla produces); the
            // number before the first comma becomes the id, here 1. A value that does not start
            // with an integer makes int.Parse throw, and a null setting throws on Split.
            recete.IsyeriNo = int.Parse(isyeri.Split(',')[0]);
            recete.Isyeri = isyeri;
            recete.Fabrika = "0";
            recete.UretimAmbarNo = int.Parse(uretimAmbarNo.Split(',')[0]);
            recete.UretimAmbari = uretimAmbarNo;
            recete.SarfFireAmbari = ayarlar.VarsayilanSarfFireAmbari;

            // The manager is created before the route and line lists are attached, and it loads
            // the route details before the finished material is checked, so route loading happens
            // even when the material lookup then fails.
            var kayitManager = new ReceteKayitManager(_velnonix, recete, kullaniciId, firmaNo, donemNo);

            recete.RotaPlanlari = new List<ReceteRotaPlani>();
            var rotaDetaylari = RotaPlaniMapper.RotaPlaniViewListToReceteRotaPlaniList(_velnonix.RotaPlaniDb.RotaPlaniSecViewBul(rota.RotaId));
            kayitManager.ReceteRotaPlaniYukle(rotaDetaylari);

            if (!_malzemelerDict.TryGetValue(siparis.MalzemeKodu, out LG_FFF_ITEMS malzeme))
            {
                siparis.Hatalar.Add($"ERP tarafında '{siparis.MalzemeKodu}' kodlu mamul bulunamadı.");
                return;
            }

            // Takes the first unit line of the material's unit set as its unit; a unit set with no
            // loaded lines makes the indexer throw KeyNotFoundException.
            LG_FFF_UNITSETL malzemeBirimi = _birimSetineGoreBirimlerDict[malzeme.UNITSETREF].First();

            List<ReceteMamulDTO> mamuller = new List<ReceteMamulDTO>
            {
                new ReceteMamulDTO
                {
                    // A single finished product line carries 100 percent of the cost, with the
                    // order's net total as cost and its unit price as unit cost.
                    IslemSira = 0,
                    Miktar = siparis.Miktar,
                    Birim = siparis.Birim,
                    Ambar = AmbarFormatla(siparis.Ambar, ambarlar),
                    MaliyetDagitimOrani = 100,
                    Maliyet = siparis.NetTutar,
                    MiktarOran = 0,
                    MaliyetDoviz = 0,
                    BirimMaliyet = siparis.BirimFiyat,
                    BirimMaliyetDoviz = 0,
                    MasrafMerkeziId = masrafMerkezi?.LOGICALREF ?? 0,
                    MasrafMerkeziKod = masrafMerkezi?.CODE ?? string.Empty,
                    MiktarM2 = 0,
                    MiktarM3 = 0,
                    PaketMiktari = 0,
                    Boy = 0,
                    En = 0,
                    EkAciklama = siparis.Aciklama ?? string.Empty,
                    Tur = MamulTuru.Mamul,
                    Yukseklik = 0,
                    Istasyon = string.Empty,
                    VaryantAdi = string.Empty,
                    VaryantKodu = string.Empty,
                    RotaTamamlamaZorunluluk = false,
                    MamulERPId = malzeme.LOGICALREF,
                    MamulKodu = malzeme.CODE,
                    MamulAciklamasi = malzeme.NAME,
                    MamulAciklamasi2 = malzeme.NAME3,
                    MamulAciklamasi3 = malzeme.NAME4,
                    BirimSetiId = malzeme.UNITSETREF,
                    BirimId = malzemeBirimi.LOGICALREF,
                    Carpan1 = malzemeBirimi.CONVFACT1,
                    Carpan2 = malzemeBirimi.CONVFACT2,
                    MalzemeIzlemeTuru = (MalzemeIzlemeTuru)malzeme.TRACKTYPE,
                    MalzemeTuru = (MalzemeTuru)malzeme.CARDTYPE
                }
            };

            // Bill-of-material rows whose code is not in the ERP cache are left out without adding
            // anything to Hatalar.
            List<ReceteSarfDTO> sarflar = HariciVeridenReceteSarflariOlustur(malzemeler, firmaNo);

            recete.MamullerDTO = mamuller;
            recete.SarflarDTO = sarflar;

            // Line calculation runs after both lists are attached to the recipe and before
            // YeniKaydet stores it under kullaniciId.
            kayitManager.SatirlariHesapla();
            _velnonix.ServiceContext.ReceteKayitService.YeniKaydet(recete, kullaniciId);
        }

        /// <summary>
        /// Maps bill-of-material rows to recipe consumption lines using the cached ERP materials.
        /// It throws if MalzemeleriYukle has not filled the caches, returns an empty list for null
        /// or empty input, and silently drops rows whose material code is not cached.
        /// </summary>
        public List<ReceteSarfDTO> HariciVeridenReceteSarflariOlustur(List<HariciVeriEntegrasyonBOM> malzemeler, short firmaNo)
        {
            if (_malzemelerDict == null || _birimSetineGoreBirimlerDict == null)
                throw new InvalidOperationException("Harici veri malzeme bilgileri yüklenmedi. Önce MalzemeleriYukle çağrılmalıdır.");

            if (malzemeler == null || malzemeler.Count == 0)
                return new List<ReceteSarfDTO>();

            List<ReceteSarfDTO> sarflar = new List<ReceteSarfDTO>();
            // The warehouse list is loaded once per call and shared by every row's AmbarFormatla
            // lookup.
            List<L_CAPIWHOUSE> ambarlar = _velnonix.ErpContext.CAPIWHOUSE.Bul(new AmbarFiltre { FirmaNo = firmaNo }).ToList();

            foreach (HariciVeriEntegrasyonBOM row in malzemeler)
            {
                if (_malzemelerDict.TryGetValue(row.MalzemeKodu, out LG_FFF_ITEMS erpMalzeme))
                {
                    // As for the finished product, the first line of the material's unit set is
                    // the unit, and a set with no lines throws KeyNotFoundException.
                    LG_FFF_UNITSETL erpBirim = _birimSetineGoreBirimlerDict[erpMalzeme.UNITSETREF].First();

                    sarflar.Add(new ReceteSarfDTO()
                    {
                        Tur = SarfTuru.Malzeme,
                        Miktar = row.Miktar,
                        Birim = row.Birim,
                        Ambar = AmbarFormatla(row.Ambar, ambarlar),
                        DovizTuru = 1,
                        MaliyetDoviz = row.DovizTutar,
                        BirimMaliyetDoviz = row.DovizliBirimFiyat,
                        DovizKuru = ToDoubleSafe(row.DovizKuru),
                        DovizTarihi = DateTime.Now,
                        MarkUp = MarkupTuru.Yok,
                        MarkUpOrani = 0,
                        BirimMaliyet = row.DovizliBirimFiyat,
                        Maliyet = row.DovizliBirimFiyat * row.Miktar,
                        SarfERPId = erpMalzeme.LOGICALREF,
                        SarfKodu = erpMalzeme.CODE,
                        SarfAciklamasi = erpMalzeme.NAME,
                        BirimSetiId = erpMalzeme.UNITSETREF,
                        BirimId = erpBirim.LOGICALREF,
                        Carpan1 = erpBirim.CONVFACT1,
                        Carpan2 = erpBirim.CONVFACT2,
                        FireOrani = 0,
                        FireMiktari = 0,
                        EkAciklama = row.EkAciklama,
                        MalzemeIzlemeTuru = (MalzemeIzlemeTuru)erpMalzeme.TRACKTYPE,
                        MalzemeTuru = (MalzemeTuru)erpMalzeme.CARDTYPE,
                        MaliyetTuru = SarfMaliyetTuruBelirle(row.FiyatKaynagiTrCode),
                        MasrafMerkeziId = _stokMasrafMerkezi?.LOGICALREF ?? _stokMasrafMerkezi?.LOGICALREF ?? 0,
                        MasrafMerkeziKod = _stokMasrafMerkezi?.CODE ?? _stokMasrafMerkezi?.CODE ?? string.Empty,
                    });
                }
            }

            return sarflar;
        }

        // FIYATKAYNAGITRCODE tanımlı bir SarfMaliyetTuru değeri değilse varsayılana (0) düşülür.
        private SarfMaliyetTuru SarfMaliyetTuruBelirle(int fiyatKaynagiTrCode)
        {
            // The int is narrowed to short before the check, so out-of-range codes wrap, e.g.
            // 65537 becomes 1, and are then judged as that value.
            if (fiyatKaynagiTrCode != 0 && Enum.IsDefined(typeof(SarfMaliyetTuru), (short)fiyatKaynagiTrCode))
                return (SarfMaliyetTuru)(short)fiyatKaynagiTrCode;

            return SarfMaliyetTuru.ManuelMaliyetlendirme;
        }

        /// <summary>
        /// Formats a warehouse number the way the settings store it: number 5 named "Merkez" gives
        /// "005, Merkez". A null list or an unknown number gives just the plain number, e.g. "5".
        /// </summary>
        public string AmbarFormatla(int ambarNr, List<L_CAPIWHOUSE> ambarlar)
        {
            if (ambarlar == null)
                return ambarNr.ToString();

            L_CAPIWHOUSE inList = ambarlar.FirstOrDefault(a => a.NR == ambarNr);

            if (inList == null)
                return ambarNr.ToString();

            return $"{inList.NR:000}, {inList.NAME}";
        }

        /// <summary>
        /// Tries the date candidates in array order and returns the first one that is present,
        /// non-NULL and either already a DateTime or parseable with the current culture. If a
        /// candidate fails to parse, the next one is tried, and null is returned when none works.
        /// </summary>
        static DateTime? TarihOku(System.Data.IDataRecord reader, List<string> kolonlar)
        {
            foreach (string aday in TarihKolonAdaylari)
            {
                if (!kolonlar.Contains(aday, StringComparer.OrdinalIgnoreCase)) continue;
                if (reader[aday] == DBNull.Value) continue;

                object deger = reader[aday];
                if (deger is DateTime dt)
                    return dt;

                DateTime parsed;
                if (DateTime.TryParse(Convert.ToString(deger), out parsed))
                    return parsed;
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string, not null, for a missing column or a NULL value, so string
        /// fields built from query rows are empty rather than null in those cases.
        /// </summary>
        static string Oku(System.Data.IDataRecord reader, List<string> kolonlar, string ad)
        {
            if (!kolonlar.Contains(ad, StringComparer.OrdinalIgnoreCase)) return string.Empty;
            if (reader[ad] == DBNull.Value) return string.Empty;
            return Convert.ToString(reader[ad]);
        }

        static double OkuDouble(System.Data.IDataRecord reader, List<string> kolonlar, string ad)
        {
            if (!kolonlar.Contains(ad, StringComparer.OrdinalIgnoreCase)) return 0;
            if (reader[ad] == DBNull.Value) return 0;
            return ToDoubleSafe(reader[ad]);
        }

        static decimal OkuDecimal(System.Data.IDataRecord reader, List<string> kolonlar, string ad)
        {
            if (!kolonlar.Contains(ad, StringComparer.OrdinalIgnoreCase)) return 0m;
            if (reader[ad] == DBNull.Value) return 0m;
            object deger = reader[ad];
            // A decimal column is returned unchanged; any other type goes through double, e.g.
            // "12,5" becomes 12.5m.
            if (deger is decimal dec) return dec;
            return (decimal)ToDoubleSafe(deger);
        }

        static int OkuInt(System.Data.IDataRecord reader, List<string> kolonlar, string ad)
        {
            if (!kolonlar.Contains(ad, StringComparer.OrdinalIgnoreCase)) return 0;
            if (reader[ad] == DBNull.Value) return 0;
            object deger = reader[ad];
            // SQL bit values arrive as bool and map to 1 or 0; other values are parsed to double
            // and truncated toward zero, e.g. "2.7" gives 2.
            if (deger is bool b) return b ? 1 : 0;
            return (int)ToDoubleSafe(deger);
        }

        static short OkuShort(System.Data.IDataRecord reader, List<string> kolonlar, string ad)
        {
            if (!kolonlar.Contains(ad, StringComparer.OrdinalIgnoreCase)) return 0;
            if (reader[ad] == DBNull.Value) return 0;
            object deger = reader[ad];
            // Same rules as OkuInt but narrowed to short, e.g. true gives 1 and "3,9" gives 3.
            if (deger is bool b) return b ? (short)1 : (short)0;
            return (short)ToDoubleSafe(deger);
        }

        // Reçete sarf satırlarını üretim sarfı formatına birebir eşler.
        public List<UretimSarfDTO> HariciVeridenUretimSarflariOlustur(List<HariciVeriEntegrasyonBOM> malzemeler, short firmaNo)
        {
            return HariciVeridenReceteSarflariOlustur(malzemeler, firmaNo)
                .Select(x => new UretimSarfDTO
                {
                    Tur = x.Tur,
                    SarfERPId = x.SarfERPId,
                    SarfKodu = x.SarfKodu,
                    SarfAciklamasi = x.SarfAciklamasi,
                    SarfAciklamasi2 = x.SarfAciklamasi2,
                    SarfAciklamasi3 = x.SarfAciklamasi3,
                    MalzemeIzlemeTuru = x.MalzemeIzlemeTuru,
                    MalzemeTuru = x.MalzemeTuru,
                    Carpan1 = x.Carpan1,
                    Carpan2 = x.Carpan2,
                    BirimSetiId = x.BirimSetiId,
                    BirimId = x.BirimId,
                    Birim = x.Birim,
                    Miktar = x.Miktar,
                    FireOrani = x.FireOrani,
                    FireMiktari = x.FireMiktari,
                    MaliyetTuru = x.MaliyetTuru,
                    BirimMaliyet = x.BirimMaliyet,
                    BirimMaliyetDoviz = x.BirimMaliyetDoviz,
                    Maliyet = x.Maliyet,
                    MaliyetDoviz = x.MaliyetDoviz,
                    DovizTuru = x.DovizTuru,
                    DovizTarihi = x.DovizTarihi,
                    DovizKuru = x.DovizKuru,
                    MarkUp = x.MarkUp,
                    MarkUpOrani = x.MarkUpOrani,
                    PaketMiktari = x.PaketMiktari,
                    HareketOzelKodId = x.HareketOzelKodId,
                    Ambar = x.Ambar,
                    EkAciklama = x.EkAciklama,
                    VaryantKodu = x.VaryantKodu,
                    VaryantAdi = x.VaryantAdi,
                    SevkiyatBilesenKontrol = x.SevkiyatBilesenKontrol,
                    MasrafCarpani = x.MasrafCarpani,
                    MasrafMerkeziId = x.MasrafMerkeziId,
                    ReceteVarMi = x.ReceteVarMi,
                    AltReceteId = x.AltReceteId,
                    SarfOperasyonTanimlari = x.SarfOperasyonTanimlari,
                    MasrafSabitMaliyet = x.MasrafSabitMaliyet,
                    HareketOzelKodu = x.HareketOzelKodu,
                    MasrafMerkeziKod = x.MasrafMerkeziKod
                })
                .ToList();
        }

        /// <summary>
        /// Converts any value to double through its string form and returns 0 for null, empty or
        /// unparseable input instead of throwing.
        /// </summary>
        public static double ToDoubleSafe(object value)
        {
            if (value == null)
                return 0;

            var raw = value.ToString()?.Trim();
            if (string.IsNullOrEmpty(raw))
                return 0;

            // Virgül içeren metin önce Türkçe kültürle (virgülü ondalık olarak kullanan), diğerleri önce Invariant ile (nokta kullananlar) okunur.
            if (raw.IndexOf(',') >= 0 && double.TryParse(raw, NumberStyles.Any, new CultureInfo("tr-TR"), out var r1))
                return r1;

            // Text without a comma is read with the invariant culture first, e.g. "1.5" gives 1.5;
            // text with a comma that tr-TR rejects also reaches this step.
            if (double.TryParse(raw, NumberStyles.Any, CultureInfo.InvariantCulture, out var r2))
                return r2;

            // Last attempt with tr-TR for text the invariant culture rejected; if this also fails,
            // the value becomes 0, e.g. "abc" gives 0.
            if (double.TryParse(raw, NumberStyles.Any, new CultureInfo("tr-TR"), out var r3))
                return r3;

            return 0;
        }
    }
}
