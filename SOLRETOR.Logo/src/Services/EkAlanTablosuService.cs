/*
 * Reads and writes a firm's extension tables, whose names end in the firm number padded to three
 * digits, on either SQL Server or SQLite. The public methods check the table name, load its column
 * schema through `KolonlariBul` and its per-instance cache, and resolve every column name the
 * caller gives against that schema. Only schema-confirmed identifiers are bracket-quoted into the
 * SQL text, and every value travels as a parameter. Insert, copy and delete first require an open
 * transaction on the firm's database. Key lists for reads and deletes are de-duplicated and split
 * into chunks, each run as its own statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using SOLRETOR.Logo.Views;
using SOLRETOR.Logo.Core.Sql;

namespace SOLRETOR.Logo.Services
{
    /// <summary>
    /// Firmanın LG_XT[no]_[fno3] ek alan tablolarının sorgu / yazma servisi.
    /// 
    /// Tablo ve kolon adları doğrulanıp köşeli parantez içinde yazılır, değerler parametre olarak geçilir.
    /// 
    /// Tüm yazma işlemleri bir aktif transaction içinde yapılır.
    /// Şema bilgisi aynı tabloya tekrar tekrar sorgu atılmasın diye servis örneği başına cache edilir.
    /// 
    /// Anahtarlar int olarak bekleniyor.
    /// </summary>
    public class EkAlanTablosuService
    {
        /// <summary>
        /// Largest number of key values sent in one `IN` list by `Parcalar`; 1200 keys therefore
        /// run as three statements of 500, 500 and 200.
        /// </summary>
        private const int AzamiParametre = 500;

        /// <summary>
        /// Identifier shape accepted by `Ad`: a letter or underscore, then up to 127 letters,
        /// digits or underscores, so at most 128 characters in all.
        /// </summary>
        private static readonly Regex KolonAdiDeseni = new Regex(@"^[A-Za-z_][A-Za-z0-9_]{0,127}$", RegexOptions.Compiled);

        /// <summary>
        /// Type lists used by `BosDeger` to choose a filler for required columns the caller left
        /// out; lookups ignore case.
        /// </summary>
        private static readonly HashSet<string> SayisalTurler = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "int", "smallint", "tinyint", "bigint", "float", "real", "decimal", "numeric", "money", "smallmoney", "integer",
        };
        private static readonly HashSet<string> MetinTurleri = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "varchar", "nvarchar", "char", "nchar", "text",
        };
        private static readonly HashSet<string> TarihTurleri = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "datetime", "datetime2", "smalldatetime", "date",
        };

        private readonly FirmContext _firmContext;
        /// <summary>
        /// Schema cache keyed by table name, ignoring case, and kept for the life of this instance;
        /// an empty list for a missing table is cached like any other result.
        /// </summary>
        private readonly Dictionary<string, List<EkAlanKolonu>> _kolonlar = new Dictionary<string, List<EkAlanKolonu>>(StringComparer.OrdinalIgnoreCase);

        public EkAlanTablosuService(FirmContext firmContext)
        {
            Check.NotNull(firmContext, nameof(firmContext));

            _firmContext = firmContext;
        }

        /// <summary>
        /// Tablo adının firmanın ek alan tablosu biçiminde olup olmadığını denetler. Örn: LG_XT1_001.
        /// </summary>
        public bool TabloAdiGecerliMi(string tabloAdi)
        {
            if (string.IsNullOrEmpty(tabloAdi)) return false;

            // `D3` pads the firm number to three digits, so firm 1 gives the pattern
            // `^LG_XT[0-9]+_001$`. Any digit run is allowed after XT, and case is ignored.
            return Regex.IsMatch(
                tabloAdi,
                @"^LG_XT[0-9]+_" + _firmContext.FirmNumber.ToString("D3") + "$",
                RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Firmaya ait ek alan tablolarının adlarını bulur.
        /// </summary>
        public List<string> TablolariBul()
        {
            var engine = _firmContext.Database.DatabaseEngine;
            // On SQL Server `[_]` escapes the underscore, which `LIKE` would otherwise treat as a
            // wildcard; the SQLite query is broader. Both results are narrowed to this firm's
            // tables by the `TabloAdiGecerliMi` filter below.
            var sql = engine == DatabaseEngine.SqlServer
                ? @"SELECT name FROM sys.tables WHERE name LIKE 'LG[_]XT%' ORDER BY name"
                : @"SELECT name FROM sqlite_master WHERE type = 'table' AND name LIKE 'LG%' ORDER BY name";

            return _firmContext.Database.ExecuteDataTable(sql, null).Rows.Cast<DataRow>()
                .Select(x => Convert.ToString(x[0]))
                .Where(TabloAdiGecerliMi)
                .ToList();
        }

        /// <summary>
        /// Verilen ek tablosunun şema bilgisi (kolonlar ve özellikleri).
        /// </summary>
        public List<EkAlanKolonu> KolonlariBul(string tabloAdi)
        {
            TabloAdiniDogrula(tabloAdi);

            List<EkAlanKolonu> kolonlar;
            // The first call per table reads the engine's catalog; later calls reuse the cached
            // list.
            if (!_kolonlar.TryGetValue(tabloAdi, out kolonlar))
            {
                kolonlar = _firmContext.Database.DatabaseEngine == DatabaseEngine.SqlServer
                    ? SqlServerKolonlari(tabloAdi)
                    : SqliteKolonlari(tabloAdi);

                _kolonlar[tabloAdi] = kolonlar;
            }

            // Returns a new list each time, so callers that add or remove items do not change the
            // cached list.
            return kolonlar.ToList();
        }

        /// <summary>
        /// Ek alan tablosuna, aynı anahtarla satır yoksa yeni satır ekler.
        /// Verilmeyen zorunlu kolonlara türüne göre boş değer girilir.
        /// 
        /// Not: Tabloda olmayan kolonlar yollanırsa hata alınır.
        /// </summary>
        /// <param name="tabloAdi">LG_XT[no]_[fno3]. Örn: LG_XT1_001.</param>
        /// <param name="anahtar">Anahtar kolonları ve değerleri. Aynı anahtarla satır varsa ekleme yapılmaz.</param>
        /// <param name="degerler">Yazılacak kolon adları ve değerleri.</param>
        public int SatirEkle(string tabloAdi, IDictionary<string, object> anahtar, IDictionary<string, object> degerler)
        {
            Check.NotNull(anahtar, nameof(anahtar));
            Check.NotNull(degerler, nameof(degerler));

            if (anahtar.Count == 0)
            {
                throw new ArgumentException("En az bir anahtar kolonu verilmelidir", nameof(anahtar));
            }

            // The transaction check runs before any schema read, so a call without a transaction
            // fails without touching the database.
            TransactionDogrula();

            var kolonlar = VarOlanTablonunKolonlari(tabloAdi);

            var parametreler = new Dictionary<string, object>();
            var kolonAdlari = new List<string>();
            var parametreAdlari = new List<string>();
            var verilenler = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Key and value pairs both become inserted columns. The set rejects a column named
            // twice, even with different casing, or given both as key and as value.
            foreach (var parametre in anahtar.Concat(degerler))
            {
                var kolon = YazilacakKolon(kolonlar, tabloAdi, parametre.Key);
                if (!verilenler.Add(kolon.Ad))
                {
                    throw new ArgumentException("Kolona birden çok değer verildi. Tablo: " + tabloAdi + ". Kolon: " + kolon.Ad);
                }

                // Names run @D0, @D1, … from the dictionary's count; this holds only because no
                // other prefix is added before the key condition below.
                var gosterge = "@D" + parametreler.Count;
                kolonAdlari.Add(Ad(kolon.Ad));
                parametreAdlari.Add(gosterge);
                parametreler[gosterge] = parametre.Value ?? DBNull.Value;
            }

            // Required columns the caller did not supply get a type-based filler from `BosDeger`,
            // so the insert does not fail on them.
            foreach (var kolon in kolonlar.Where(x => x.ZorunluMu && !verilenler.Contains(x.Ad)))
            {
                var gosterge = "@D" + parametreler.Count;
                kolonAdlari.Add(Ad(kolon.Ad));
                parametreAdlari.Add(gosterge);
                parametreler[gosterge] = BosDeger(tabloAdi, kolon);
            }

            string ad = Ad(tabloAdi);

            // The key values are bound a second time as @K0, @K1, … for the existence test.
            // Example: key A=5 and value B='x' give `INSERT INTO [T] ([A], [B]) SELECT @D0, @D1
            // WHERE NOT EXISTS (SELECT 1 FROM [T] WHERE [A] = @K0)`.
            var anahtarKosulu = Kosul(kolonlar, tabloAdi, null, anahtar, "@K", parametreler);
            var sql = "INSERT INTO " + ad + " (" + String.Join(", ", kolonAdlari) + ") SELECT " + String.Join(", ", parametreAdlari) + " WHERE NOT EXISTS (SELECT 1 FROM " + ad + " WHERE " + anahtarKosulu + ")";

            // Because of `NOT EXISTS`, the database reports no affected rows when the key already
            // exists and one row otherwise.
            return _firmContext.Database.ExecuteNonQuery(sql, parametreler);
        }

        /// <summary>
        /// Kaynak anahtarla bulunan satırı, hedef anahtar değerleriyle aynı tabloya kopyalar.
        /// Hedef anahtar dışındaki yazılabilir kolonlar kaynak satırdan alınır.
        /// Hedef anahtarla satır zaten varsa kopyalama yapılmaz.
        /// </summary>
        /// <param name="tabloAdi">LG_XT[no]_[fno3]. Örn: LG_XT1_001.</param>
        /// <param name="kaynakAnahtar">Kaynak satırın anahtar kolonları ve değerleri.</param>
        /// <param name="hedefAnahtar">Yeni satırın anahtar kolonları ve değerleri.</param>
        public int SatirKopyala(string tabloAdi, IDictionary<string, object> kaynakAnahtar, IDictionary<string, object> hedefAnahtar)
        {
            Check.NotNull(kaynakAnahtar, nameof(kaynakAnahtar));
            Check.NotNull(hedefAnahtar, nameof(hedefAnahtar));

            if (kaynakAnahtar.Count == 0) throw new ArgumentException("En az bir kaynak anahtar kolonu verilmelidir", nameof(kaynakAnahtar));
            if (hedefAnahtar.Count == 0) throw new ArgumentException("En az bir hedef anahtar kolonu verilmelidir", nameof(hedefAnahtar));

            TransactionDogrula();

            List<EkAlanKolonu> kolonlar = VarOlanTablonunKolonlari(tabloAdi);
            var parametreler = new Dictionary<string, object>();
            var hedefler = new List<EkAlanKolonu>();

            var kolonAdlari = new List<string>();
            var parametreAdlari = new List<string>();
            // Target key columns are written from parameters @D0, @D1, …, numbered by their
            // position in the target list.
            foreach (var parametre in hedefAnahtar)
            {
                var kolon = YazilacakKolon(kolonlar, tabloAdi, parametre.Key);
                var gosterge = "@D" + hedefler.Count;

                hedefler.Add(kolon);
                kolonAdlari.Add(Ad(kolon.Ad));
                parametreAdlari.Add(gosterge);
                parametreler[gosterge] = parametre.Value ?? DBNull.Value;
            }

            // Every other writable column is copied from the source row through alias K. Target
            // key columns are skipped by a case-insensitive name match, so they are not written
            // twice.
            foreach (var kolon in kolonlar.Where(x => x.YazilabilirMi
                && hedefler.All(h => !String.Equals(h.Ad, x.Ad, StringComparison.OrdinalIgnoreCase))))
            {
                kolonAdlari.Add(Ad(kolon.Ad));
                parametreAdlari.Add("K." + Ad(kolon.Ad));
            }

            string ad = Ad(tabloAdi);

            // The source condition uses alias K and parameters @K…, and the target condition uses
            // alias H and parameters @H…. The distinct prefixes let both share one parameter
            // dictionary.
            var kaynakKosulu = Kosul(kolonlar, tabloAdi, "K", kaynakAnahtar, "@K", parametreler);
            var hedefKosulu = Kosul(kolonlar, tabloAdi, "H", hedefAnahtar, "@H", parametreler);

            var sqlServer = _firmContext.Database.DatabaseEngine == DatabaseEngine.SqlServer; // [LIMIT n] yerine [TOP n]
            // `TOP 1` on SQL Server and `LIMIT 1` on SQLite copy at most one row even if the
            // source key matches several. No row is written when the source is missing or the
            // target key already exists.
            var sql = "INSERT INTO " + ad + " (" + string.Join(", ", kolonAdlari) + ") SELECT " + (sqlServer ? "TOP 1 " : string.Empty) + string.Join(", ", parametreAdlari)
                + " FROM " + ad + " K WHERE " + kaynakKosulu + " AND NOT EXISTS (SELECT 1 FROM " + ad + " H WHERE " + hedefKosulu + ")"
                + (sqlServer ? string.Empty : " LIMIT 1");

            return _firmContext.Database.ExecuteNonQuery(sql, parametreler);
        }

        /// <summary>
        /// Verilen anahtar değerlerine uyan satırları, anahtar kolonu ve istenen kolonlarla getirir.
        /// </summary>
        public DataTable SatirlariBul(string tabloAdi, string anahtarKolonu, IEnumerable<int> anahtarlar, IEnumerable<string> kolonlar, IDictionary<string, object> ekKosul = null)
        {
            Check.NotNull(anahtarlar, nameof(anahtarlar));
            Check.NotNull(kolonlar, nameof(kolonlar));

            var sema = VarOlanTablonunKolonlari(tabloAdi);
            var anahtar = SemaKolonu(sema, tabloAdi, anahtarKolonu);

            // The key column always comes first in the select list. Each requested column must
            // exist in the schema, otherwise `SemaKolonu` throws before any query runs.
            var secilecekKolonlar = string.Join(", ", new[] { Ad(anahtar.Ad) }.Concat(kolonlar.Select(x => Ad(SemaKolonu(sema, tabloAdi, x).Ad)))); 

            DataTable sonuc = null;
            foreach (var parca in Parcalar(anahtarlar))
            {
                // A fresh parameter dictionary per chunk restarts @A numbering at zero, which
                // `AnahtarKosulu` relies on.
                var parametreler = new Dictionary<string, object>();
                var kosul = AnahtarKosulu(anahtar, parca, ekKosul, sema, tabloAdi, parametreler);
                var veri = _firmContext.Database.ExecuteDataTable("SELECT " + secilecekKolonlar + " FROM " + Ad(tabloAdi) + " WHERE " + kosul, parametreler);

                // The first chunk's table becomes the result, and rows from later chunks are
                // imported into it.
                if (sonuc == null)
                {
                    sonuc = veri;
                }
                else
                {
                    foreach (DataRow satir in veri.Rows) sonuc.ImportRow(satir);
                }
            }

            // An empty key list yields no chunks, so a `WHERE 1 = 0` query returns an empty table
            // that still has the selected columns.
            return sonuc ?? _firmContext.Database.ExecuteDataTable("SELECT " + secilecekKolonlar + " FROM " + Ad(tabloAdi) + " WHERE 1 = 0", null);
        }

        /// <summary>
        /// Verilen anahtar değerlerine uyan satırları siler.
        /// </summary>
        public int SatirlariSil(string tabloAdi, string anahtarKolonu, IEnumerable<int> anahtarlar, IDictionary<string, object> ekKosul = null)
        {
            Check.NotNull(anahtarlar, nameof(anahtarlar));

            TransactionDogrula();

            var sema = VarOlanTablonunKolonlari(tabloAdi);
            var anahtar = SemaKolonu(sema, tabloAdi, anahtarKolonu);
            var silinen = 0;

            foreach (var parca in Parcalar(anahtarlar))
            {
                var parametreler = new Dictionary<string, object>();
                var kosul = AnahtarKosulu(anahtar, parca, ekKosul, sema, tabloAdi, parametreler);

                // Each chunk is its own `DELETE`, and the returned total is the sum of the counts
                // the database reports per chunk.
                silinen += _firmContext.Database.ExecuteNonQuery("DELETE FROM " + Ad(tabloAdi) + " WHERE " + kosul, parametreler);
            }

            return silinen;
        }

        private List<EkAlanKolonu> SqlServerKolonlari(string tabloAdi)
        {
            // `OBJECT_ID` with type 'U' limits the lookup to user tables; an unknown name matches
            // no columns, which gives an empty list.
            var satirlar = _firmContext.Database.ExecuteDataTable(
                @"
SELECT c.name AS Ad, TYPE_NAME(c.system_type_id) AS VeriTuru, c.max_length AS Uzunluk, c.is_nullable AS BosOlabilir, c.is_identity AS Kimlik,
       c.is_computed AS Hesaplanan, CAST(CASE WHEN c.default_object_id <> 0 THEN 1 ELSE 0 END AS bit) AS VarsayilanVar
FROM sys.columns c
WHERE c.object_id = OBJECT_ID(@Tablo, 'U')
ORDER BY c.column_id",
                new Dictionary<string, object> { { "@Tablo", tabloAdi } }).Rows.Cast<DataRow>();

            return satirlar.Select(x =>
            {
                var veriTuru = Convert.ToString(x["VeriTuru"]).ToLowerInvariant();
                var uzunluk = Convert.ToInt32(x["Uzunluk"]);
                // SQL Server reports `max_length` in bytes. For `nvarchar` and `nchar` it is
                // halved to get characters, so `nvarchar(50)` gives 100 → 50. The -1 reported for
                // `max` sizes is left unchanged by the `> 0` test.
                var cokluBayt = veriTuru == "nvarchar" || veriTuru == "nchar";

                return new EkAlanKolonu
                {
                    Ad = Convert.ToString(x["Ad"]),
                    VeriTuru = veriTuru,
                    Uzunluk = cokluBayt && uzunluk > 0 ? uzunluk / 2 : uzunluk,
                    BosOlabilir = Convert.ToBoolean(x["BosOlabilir"]),
                    Kimlik = Convert.ToBoolean(x["Kimlik"]),
                    Hesaplanan = Convert.ToBoolean(x["Hesaplanan"]),
                    VarsayilanVar = Convert.ToBoolean(x["VarsayilanVar"])
                };
            }).ToList();
        }

        private List<EkAlanKolonu> SqliteKolonlari(string tabloAdi)
        {
            // `notnull` is quoted because it is an SQL keyword. The `pk` column is above zero for
            // primary-key columns.
            var satirlar = _firmContext.Database.ExecuteDataTable(
                "SELECT name AS Ad, type AS Tur, \"notnull\" AS BosOlamaz, pk AS BirincilAnahtar, CASE WHEN dflt_value IS NULL THEN 0 ELSE 1 END AS VarsayilanVar FROM pragma_table_info(@Tablo) ORDER BY cid",
                new Dictionary<string, object> { { "@Tablo", tabloAdi } }).Rows.Cast<DataRow>();

            return satirlar.Select(x =>
            {
                var tur = Convert.ToString(x["Tur"]).Trim().ToLowerInvariant();
                var parantez = tur.IndexOf('(');
                var veriTuru = parantez < 0 ? tur : tur.Substring(0, parantez).Trim();
                // Takes the first number inside the parentheses, so `varchar(50)` gives 50 and
                // `decimal(18,2)` gives 18. A type without parentheses gets length 0.
                var uzunluk = parantez < 0 ? 0 : int.Parse(tur.Substring(parantez + 1).TrimEnd(')').Split(',')[0].Trim());
                var birincilAnahtar = Convert.ToInt32(x["BirincilAnahtar"]) > 0;

                return new EkAlanKolonu
                {
                    Ad = Convert.ToString(x["Ad"]),
                    VeriTuru = veriTuru,
                    Uzunluk = uzunluk,
                    BosOlabilir = Convert.ToInt32(x["BosOlamaz"]) == 0 && !birincilAnahtar,
                    Kimlik = birincilAnahtar && veriTuru == "integer",
                    VarsayilanVar = Convert.ToInt32(x["VarsayilanVar"]) == 1
                };
            }).ToList();
        }

        private void TabloAdiniDogrula(string tabloAdi)
        {
            if (!TabloAdiGecerliMi(tabloAdi))
            {
                throw new ArgumentException(
                    String.Format("Ek alan tablosu firma {0:D3} için LG_XT<no>_{1:D3} biçiminde olmalıdır: '{2}'", _firmContext.FirmNumber, _firmContext.FirmNumber, tabloAdi),
                    nameof(tabloAdi));
            }
        }

        private void TransactionDogrula()
        {
            if (!_firmContext.Database.HasTransaction)
            {
                throw new InvalidOperationException("Transaction olmadan kayıt yapılamaz");
            }
        }

        /// <summary>
        /// Used by every reading and writing method. An empty schema means the table does not
        /// exist, which turns into an error instead of an empty result.
        /// </summary>
        private List<EkAlanKolonu> VarOlanTablonunKolonlari(string tabloAdi)
        {
            var kolonlar = KolonlariBul(tabloAdi);
            if (kolonlar.Count == 0)
            {
                throw new InvalidOperationException("Ek alan tablosu bulunamadı: " + tabloAdi);
            }

            return kolonlar;
        }

        private static EkAlanKolonu SemaKolonu(List<EkAlanKolonu> kolonlar, string tabloAdi, string ad)
        {
            // A null or empty name is treated like an unknown column. Matching ignores case, and
            // the schema's own spelling is what gets quoted into SQL.
            var kolon = String.IsNullOrEmpty(ad) ? null : kolonlar.FirstOrDefault(x => String.Equals(x.Ad, ad, StringComparison.OrdinalIgnoreCase));
            if (kolon == null) throw new InvalidOperationException("Kolon ek alan tablosunda bulunamadı. Tablo: " + tabloAdi + ". Kolon: " + ad);

            return kolon;
        }

        private static EkAlanKolonu YazilacakKolon(List<EkAlanKolonu> kolonlar, string tabloAdi, string ad)
        {
            var kolon = SemaKolonu(kolonlar, tabloAdi, ad);
            if (!kolon.YazilabilirMi)
            {
                throw new InvalidOperationException("Ek alan tablosunun kolonuna değer yazılamaz (kimlik / hesaplanan / satır sürümü). Tablo: " + tabloAdi + ". Kolon: " + kolon.Ad);
            }

            return kolon;
        }

        /// <summary>
        /// Builds `column = parameter` terms joined by AND, optionally prefixed with a table alias.
        /// Parameters are named `onEk` plus a counter that starts at 0 for each call, so callers
        /// must pass a different prefix for each condition that shares the same dictionary.
        /// </summary>
        private static string Kosul(List<EkAlanKolonu> kolonlar, string tabloAdi, string takmaAd, IDictionary<string, object> esitlikler, string onEk, Dictionary<string, object> parametreler)
        {
            var kosullar = new List<string>();
            var sayac = 0;
            foreach (var esitlik in esitlikler)
            {
                var kolon = SemaKolonu(kolonlar, tabloAdi, esitlik.Key);
                // Null values are refused because `= NULL` never matches in SQL, so such a
                // condition could never find a row.
                if (esitlik.Value == null || esitlik.Value is DBNull)
                {
                    throw new ArgumentException("Koşul kolonunun değeri boş olamaz. Tablo: " + tabloAdi + ". Kolon: " + kolon.Ad);
                }

                var gosterge = onEk + sayac++;
                kosullar.Add((takmaAd == null ? string.Empty : takmaAd + ".") + Ad(kolon.Ad) + " = " + gosterge);
                parametreler[gosterge] = esitlik.Value;
            }

            return string.Join(" AND ", kosullar);
        }

        private static string AnahtarKosulu(EkAlanKolonu anahtar, List<int> parca, IDictionary<string, object> ekKosul, List<EkAlanKolonu> sema, string tabloAdi, Dictionary<string, object> parametreler)
        {
            for (var i = 0; i < parca.Count; i++) 
                parametreler["@A" + i] = parca[i];

            // The `IN` list is built from the dictionary's keys. At this point those keys are only
            // the @A names just added, because callers pass an empty dictionary and the extra @E
            // condition is appended afterwards.
            var kosul = Ad(anahtar.Ad) + " IN (" + String.Join(", ", parametreler.Keys) + ")";
            if (ekKosul != null && ekKosul.Count > 0)
            {
                kosul += " AND " + Kosul(sema, tabloAdi, null, ekKosul, "@E", parametreler);
            }

            return kosul;
        }

        private static IEnumerable<List<int>> Parcalar(IEnumerable<int> anahtarlar)
        {
            // Duplicates are removed before chunking, so a key repeated by the caller is sent only
            // once.
            var liste = anahtarlar.Distinct().ToList();
            for (var i = 0; i < liste.Count; i += AzamiParametre)
            {
                // Chunks are produced lazily, and each holds at most `AzamiParametre` keys.
                yield return liste.Skip(i).Take(AzamiParametre).ToList();
            }
        }

        private static object BosDeger(string tabloAdi, EkAlanKolonu kolon)
        {
            if (SayisalTurler.Contains(kolon.VeriTuru)) return 0;
            if (MetinTurleri.Contains(kolon.VeriTuru)) return string.Empty;
            // Date columns get a fixed date instead of the current time.
            if (TarihTurleri.Contains(kolon.VeriTuru)) return new DateTime(1900, 1, 1);
            if (String.Equals(kolon.VeriTuru, "bit", StringComparison.OrdinalIgnoreCase)) return false;
            // Each call creates a new Guid, so every inserted row gets a different value.
            if (String.Equals(kolon.VeriTuru, "uniqueidentifier", StringComparison.OrdinalIgnoreCase)) return Guid.NewGuid();

            // Types outside the lists above, for example binary columns, cannot be filled and stop
            // the insert.
            throw new InvalidOperationException("Ek alan tablosunun zorunlu kolonuna değer verilemiyor (desteklenmeyen tür). Tablo: " + tabloAdi + ". Kolon: " + kolon.Ad + " (" + kolon.VeriTuru + "). Kolona varsayılan değer tanımlanmalıdır");
        }

        private static string Ad(string ad)
        {
            // Table names such as LG_XT1_001 also fit this pattern. Brackets are added only after
            // the check, so a name containing a bracket or a space never reaches the SQL text.
            if (string.IsNullOrEmpty(ad) || !KolonAdiDeseni.IsMatch(ad))
            {
                throw new ArgumentException("Geçersiz tablo / kolon adı: " + ad, nameof(ad));
            }

            return "[" + ad + "]";
        }
    }
}
