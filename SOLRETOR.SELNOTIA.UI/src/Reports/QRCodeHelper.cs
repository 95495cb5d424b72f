using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.UI.Reports
{
    /// <summary>
    /// QRCode şablon desen yöneticisi
    /// </summary>
    public class QRCodeHelper
    {
        /// <summary>
        /// Kare barkod alanlarının başına eklenen ön ek
        /// </summary>
        public const string KareBarkodAlanOnEki = "KareBarkod";

        /// <summary>
        /// QRCode şablon desenlerinde veri alanları ön eki
        /// </summary>
        public const string AlanDesenOnEki = "<#";

        /// <summary>
        /// QRCode şablon desenlerinde veri alanları son eki
        /// </summary>
        public const string AlanDesenSonEki = "#>";

        /// <summary>
        /// Each helper instance creates its own unit of work, and the fill methods read templates
        /// through it.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia = Services.CreateSELNOTIAUnitOfWork();

        /// <summary>
        /// Kare barkod alan adlarını arar.
        /// </summary>
        public readonly Regex RegexKareBarkodAlan = new Regex(@"^" + Regex.Escape(KareBarkodAlanOnEki) + @"[0-9]+$");

        /// <summary>
        /// Desen tarafındaki veri alanlarını arar.
        /// </summary>
        public readonly Regex RegexKareBarkodVeriAlani = new Regex(Regex.Escape(AlanDesenOnEki) // <#
            + @"([^" + Regex.Escape(AlanDesenSonEki) + @"]*)" // Konu
            + Regex.Escape(AlanDesenSonEki)); // #>

        /// <summary>
        /// Veri alanı için kabul edilebilir olan türler
        /// </summary>
        public readonly Type[] VeriAlaniTurleri = {
            typeof(string),
            typeof(bool), typeof(byte), typeof(sbyte),
            typeof(short), typeof(ushort),
            typeof(int), typeof(uint),
            typeof(long), typeof(ulong),
            typeof(double), typeof(float), typeof(decimal), typeof(DateTime), typeof(TimeSpan),
            typeof(bool?), typeof(byte?), typeof(sbyte?),
            typeof(short?), typeof(ushort?),
            typeof(int?), typeof(uint?),
            typeof(long?), typeof(ulong?),
            typeof(double?), typeof(float?), typeof(decimal?), typeof(DateTime?), typeof(TimeSpan?)
        };

        /// <summary>
        /// Verilen model türü içinden veri alanlarını bulur.
        /// </summary>
        public List<string> ModelVeriAlanlariniAl(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // An empty prefix makes top-level fields appear by bare name, for example "Ad". Nested
            // fields get a dotted prefix, for example "Kalemler.Ad".
            return AltModelVeriAlanlariniAl(type, string.Empty);
        }

        /// <summary>
        /// Verilen alt model türü içinden veri alanlarını bulur.
        /// </summary>
        public List<string> AltModelVeriAlanlariniAl(Type type, string parentPath)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            var liste = new List<string>();

            // Verilen tür içindeki özellikleri gezinelim
            var propertyInfos = type.GetProperties();
            // The data-type branch is tested first, so string never reaches the collection branch
            // even though string is IEnumerable. Non-generic collections are skipped because
            // IsGenericType is required.
            foreach (var propertyInfo in propertyInfos)
            {
                // KareBarkod tipi bir alan değilse ve özelleştirilmiş türlerden biriyse
                if (!RegexKareBarkodAlan.IsMatch(propertyInfo.Name) && VeriAlaniTurleri.Contains(propertyInfo.PropertyType))
                {
                    // Bir veri alanı olarak değerlendir
                    liste.Add(parentPath + propertyInfo.Name);
                }
                // IEnumerable türü mü? (List vs)
                else if (typeof(IEnumerable).IsAssignableFrom(propertyInfo.PropertyType) && propertyInfo.PropertyType.IsGenericType)
                {
                    // Koleksiyonun eleman türü
                    var elemanTuru = propertyInfo.PropertyType.GetGenericArguments()[0];

                    // .NET Framework gömülü türlerinin içindeki sınıfları atlıyalım
                    if (elemanTuru.IsClass && !elemanTuru.FullName.StartsWith(nameof(System)))
                    {
                        // Alt türdeki alanları da arayalım
                        var altListe = AltModelVeriAlanlariniAl(elemanTuru, $"{parentPath}{propertyInfo.Name}.");
                        // Nested fields are inserted at the position of their parent property, so
                        // the list follows the order that GetProperties returns.
                        liste.AddRange(altListe);
                    }
                }
            }

            return liste;
        }

        /// <summary>
        /// Verilen DataTable içinden veri alanlarını bulur.
        /// </summary>
        public List<string> DataTableVeriAlanlariniAl(DataTable table)
        {
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }

            // Column order is kept, and it decides the order in which placeholders are replaced.
            return table.Columns.Cast<DataColumn>()
                // KareBarkod tipi bir kolon ismi (Bu kolonlar veri kolonları datası için kullanılamaz) ve aynı zamanda özelleştirilmiş türlerinden biri mi?
                .Where(c => !RegexKareBarkodAlan.IsMatch(c.ColumnName) && VeriAlaniTurleri.Contains(c.DataType))
                .Select(c => c.ColumnName)
                .ToList();
        }

        /// <summary>
        /// Model üzerinden QRCode şablon alanlarını bulur.
        /// </summary>
        public List<string> ModelKareBarkodAlanlariniAl(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // Only string properties named "KareBarkod" plus one or more digits qualify, such as
            // KareBarkod1 or KareBarkod12. "KareBarkod" alone or "KareBarkodA" does not.
            return type.GetProperties()
                // KareBarkod tipi bir alan ismi (aynı zamanda string olmak zorundadır)
                .Where(p => RegexKareBarkodAlan.IsMatch(p.Name) && p.PropertyType == typeof(string))
                .Select(p => p.Name)
                .ToList();
        }

        /// <summary>
        /// DataTable üzerinden QRCode şablon alanlarını bulur.
        /// </summary>
        public List<string> DataTableKareBarkodAlanlariniAl(DataTable table)
        {
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }

            return table.Columns.Cast<DataColumn>()
                // KareBarkod tipi bir kolon ismi ve aynı zamanda string olmak zorundadır.
                .Where(c => RegexKareBarkodAlan.IsMatch(c.ColumnName) && c.DataType == typeof(string))
                .Select(c => c.ColumnName)
                .ToList();
        }

        /// <summary>
        /// Nokta yoluna göre nesne içindeki tüm nesneleri listeler.
        /// Yol çözülemezse boş liste döner.
        /// </summary>
        public List<object> FindPathObjects(object obj, string path)
        {
            var liste = new List<object>();
            // A path such as "Kalemler.Ad" splits into popPath "Kalemler" and pushPaths ["Ad"].
            // The rest is joined back with dots on each recursive step.
            var strPaths = path.Split('.');
            var popPath = strPaths[0];
            var pushPaths = strPaths.Length > 1
                ? strPaths.Skip(1).ToArray()
                : Array.Empty<string>();

            // Property bilgisine erişebilelim
            var propertyInfo = obj.GetType().GetProperty(popPath);
            if (propertyInfo == null)
            {
                // Bulunamadı. Boş liste döndürelim.
                return liste;
            }

            // Nesneye erişelim
            var value = propertyInfo.GetValue(obj);
            if (value == null)
            {
                // Nesne boş. Boş liste döndürelim.
                return liste;
            }

            // Daha alt eleman gözükmüyor mu? Bunu şuan ekleyebiliriz diyoruz.
            if (pushPaths.Length == 0)
            {
                // At the last segment the value is returned as it is, whether it is a scalar or a
                // collection.
                liste.Add(value);
                return liste;
            }

            // Koleksiyon türünde mi?
            if (typeof(IEnumerable).IsAssignableFrom(propertyInfo.PropertyType) && propertyInfo.PropertyType.IsGenericType)
            {
                // Kolleksiyon olduğundan içindeki iteminlerin tümünü bulalım
                foreach (var item in (IEnumerable)value)
                {
                    // Every element adds its own results, so a collection of 3 items with non-null
                    // values yields 3 values, in enumeration order.
                    var altListe = FindPathObjects(item, string.Join(".", pushPaths));
                    liste.AddRange(altListe);
                }
            }
            else
            {
                // Normal Object Path
                liste.AddRange(FindPathObjects(value, string.Join(".", pushPaths)));
            }

            return liste;
        }

        /// <summary>
        /// Verilen yazı içindeki Türkçe karakterleri karşılıklarıyla değiştirir.
        /// </summary>
        public string GecersizKarakterleriDegistir(string yazi)
        {
            if (yazi == null)
            {
                throw new ArgumentNullException(nameof(yazi));
            }

            // Both arrays are matched by index, so they must keep the same length and order. For
            // example, 'ş' at index 4 maps to 's' at index 4.
            var turkceKarakterler = "çğıöşüÇĞİÖŞÜ".ToCharArray();
            var karsilikKarakterler = "cgiosuCGIOSU".ToCharArray();

            var sb = new StringBuilder();

            foreach (var karakter in yazi)
            {
                var kontrolDizini = Array.IndexOf(turkceKarakterler, karakter);
                // Characters not in the table are copied through unchanged.
                sb.Append(kontrolDizini == -1
                    ? karakter
                    : karsilikKarakterler[kontrolDizini]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// QRCode şablonu içindeki hatalı veri alanlarını listeler.
        /// </summary>
        public List<string> HataliVeriAlanlari(string sablon, List<string> alanlar)
        {
            if (sablon == null)
            {
                throw new ArgumentNullException(nameof(sablon));
            }

            if (alanlar == null)
            {
                throw new ArgumentNullException(nameof(alanlar));
            }

            var hatalar = new List<string>();

            // Group 1 holds the text between "<#" and "#>", and it is checked against the field
            // list. The full match, markers included, is what gets reported.
            var matchCollection = RegexKareBarkodVeriAlani.Matches(sablon);
            foreach (Match match in matchCollection)
            {
                // The match is exact and case-sensitive. Every occurrence is reported, so a
                // placeholder that appears twice is listed twice.
                if (!alanlar.Contains(match.Groups[1].Value))
                {
                    hatalar.Add(match.Value);
                }
            }

            return hatalar;
        }

        /// <summary>
        /// İlgili veri kaynağı nesne türü tek bir sınıf türüyle generic ise içindeki türü, değilse aynı türü Type olarak geri döndürür.
        /// Gerçek veri nesnesini bulmaya yardımcı olur.
        /// </summary>
        public Type GercekDataSourceNesnesiniBul(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // Gerçek veri nesnesini bulalım (List gibi belirtimlerden arındıralım)
            var genericArgumanlar = type.GetGenericArguments();
            // List<Musteri> returns Musteri. List<int> and two-argument generics such as
            // Dictionary<K,V> return the type unchanged.
            if (genericArgumanlar.Length != 1 || !genericArgumanlar[0].IsClass)
            {
                return type;
            }

            return genericArgumanlar[0];
        }

        /// <summary>
        /// Verilen raporAdı'na göre şablonları çeker ve datatable üzerinde doldurur.
        /// KareBarkod&lt;numara&gt; alanlarını ilgili barkod formatı ile doldurur.
        /// </summary>
        public void DataTableTumKareBarkodAlanlariniDoldur(string raporAdi, DataTable table)
        {
            if (raporAdi == null)
            {
                throw new ArgumentNullException(nameof(raporAdi));
            }

            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }

            // Veri tabanındaki şablonları getirelim
            var sablonlar = _selnotia.QRCodeSablonuDb.RaporAdiIleListele(raporAdi);
            // Each stored template fills the column KareBarkod<No> for its own number. A template
            // whose column is absent in the table is skipped without an error.
            foreach (var sablon in sablonlar)
            {
                DataTableKareBarkodAlaniDoldur(sablon.No, sablon.Sablon, table);
            }
        }

        /// <summary>
        /// Verilen raporAdı'na göre şablonları çeker ve model üzerinde doldurur.
        /// KareBarkod&lt;numara&gt; alanlarını ilgili barkod formatı ile doldurur.
        /// </summary>
        public void IEnumerableTumKareBarkodAlanlariniDoldur(string raporAdi, IEnumerable list)
        {
            if (raporAdi == null)
            {
                throw new ArgumentNullException(nameof(raporAdi));
            }

            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }
            
            // Veri tabanındaki şablonları getirelim
            var sablonlar = _selnotia.QRCodeSablonuDb.RaporAdiIleListele(raporAdi);
            // Templates are read once and then applied to every item. Each item is processed with
            // its runtime type, so the property lookups see that type.
            foreach (var item in list)
            {
                foreach (var sablon in sablonlar)
                {
                    // Resolving by name alone works because only one public method has this name.
                    // Exceptions thrown inside arrive wrapped in TargetInvocationException.
                    GetType().GetMethod(nameof(ModelKareBarkodAlaniDoldur)).MakeGenericMethod(item.GetType()).Invoke(this, new object[]
                    {
                        sablon.No,
                        sablon.Sablon,
                        item
                    });
                }
            }
        }

        /// <summary>
        /// Kare barkod alanını data tablosundaki şablon alanlarını kullanarak doldurur.
        /// </summary>
        public void DataTableKareBarkodAlaniDoldur(short kareBarkodAlanNo, string desen, DataTable table)
        {
            // Numbers start at 1. Zero or a negative value is rejected before any work is done.
            if (kareBarkodAlanNo <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(kareBarkodAlanNo));
            }
            if (desen == null)
            {
                throw new ArgumentNullException(nameof(desen));
            }
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }

            // Var olan KareBarkod şablon alanlarını bulalım
            var kareBarkodAlanlari = DataTableKareBarkodAlanlariniAl(table);

            // Verilen şablonu set etmek istediğimiz kare barkod alanı var mı?
            var kareBarkodAlanAdi = KareBarkodAlanOnEki + kareBarkodAlanNo;
            // If the table has no such string column, nothing is written.
            if (!kareBarkodAlanlari.Contains(kareBarkodAlanAdi))
            {
                return;
            }

            // Var olan veri alanlarını bulalım
            var veriAlanlari = DataTableVeriAlanlariniAl(table);

            // Tüm satırları gezelim
            foreach (DataRow row in table.Rows)
            {
                // The pattern is reset for each row, so one row's values never carry into the
                // next.
                var yeniDesen = desen;

                // Tüm kolonları gezelim
                foreach (DataColumn column in table.Columns)
                {
                    // Bulunan kolon veri alanları içinde var mı?
                    if (!veriAlanlari.Contains(column.ColumnName))
                    {
                        // Bulunamadı.
                        continue;
                    }

                    // Satır > Kolon değeri
                    var obj = row[column.ColumnName];
                    // Database nulls come through as DBNull, and DBNull.ToString() gives an empty
                    // string. The placeholder is therefore removed rather than kept.
                    var value = obj == null
                        ? string.Empty
                        : obj.ToString();

                    // Geçersiz karakterleri değiştirelim
                    value = GecersizKarakterleriDegistir(value);

                    // Kolonun desen formatı
                    var alanFormati = AlanDesenOnEki + column.ColumnName + AlanDesenSonEki;

                    // Tüm alan formatlarını değiştirelim
                    yeniDesen = yeniDesen.Replace(alanFormati, value);
                }

                // Satıra kare barkod desenini set edelim
                row[kareBarkodAlanAdi] = yeniDesen;
            }
        }

        /// <summary>
        /// Kare barkod alanını modeldeki şablon alanlarını kullanarak doldurur.
        /// </summary>
        public void ModelKareBarkodAlaniDoldur<TModel>(short kareBarkodAlanNo, string desen, TModel model) where TModel : class
        {
            if (kareBarkodAlanNo <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(kareBarkodAlanNo));
            }
            if (desen == null)
            {
                throw new ArgumentNullException(nameof(desen));
            }
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // Var olan KareBarkod şablon alanlarını bulalım
            var kareBarkodAlanlari = ModelKareBarkodAlanlariniAl(typeof(TModel));

            // Verilen şablonu set etmek istediğimiz kare barkod alanı var mı?
            var kareBarkodAlanAdi = KareBarkodAlanOnEki + kareBarkodAlanNo;
            if (!kareBarkodAlanlari.Contains(kareBarkodAlanAdi))
            {
                return;
            }

            // Var olan veri alanlarını bulalım
            var veriAlanlari = ModelVeriAlanlariniAl(typeof(TModel));

            // One data field can resolve to several values through collection paths.
            foreach (var veriAlani in veriAlanlari)
            {
                // Değerleri bulalım (Nokta path bulunan değerlerden birden fazla olabilir)
                var valueObjs = FindPathObjects(model, veriAlani);

                // ToString ile stringe çevirelim ve yasaklı karakterleri değiştirelim
                var values = new List<string>();
                foreach (var valueObj in valueObjs)
                {
                    var value = valueObj == null
                        ? string.Empty
                        : valueObj.ToString();

                    // Geçersiz karakterleri değiştirelim
                    value = GecersizKarakterleriDegistir(value);

                    values.Add(value);
                }

                // Alanı bulalım
                var fieldName = veriAlani.Split(',').Last();

                var alanFormati = AlanDesenOnEki + fieldName + AlanDesenSonEki;

                // Tüm alan formatlarını değiştirelim
                var joinedValues = string.Join(",", values);
                // Replace changes every occurrence of the placeholder. With two collection items
                // whose Ad is "A" and "B", the text "<#Kalemler.Ad#>"-style token becomes "A,B".
                desen = desen.Replace(alanFormati, joinedValues);
            }

            // Satıra kare barkod desenini set edelim
            var propertyInfo = typeof(TModel).GetProperty(kareBarkodAlanAdi);
            // If the property has no setter, the built text is discarded.
            if (propertyInfo != null && propertyInfo.CanWrite)
            {
                propertyInfo.SetValue(model, desen);
            }
        }

        /// <summary>
        /// Verilen raporAdı için QRCode şablon kayıt penceresini yapılandırır.
        /// </summary>
        public QRCodeSablonKayitForm InitKareBarkodKayitForm(string raporAdi, object dataSource)
        {
            if (raporAdi == null)
            {
                throw new ArgumentNullException(nameof(raporAdi));
            }

            if (dataSource == null)
            {
                throw new ArgumentNullException(nameof(dataSource));
            }

            // The form is returned without being shown, and the caller decides how to display it.
            var form = new QRCodeSablonKayitForm();

            // DataTable mı?
            if (typeof(DataTable).IsAssignableFrom(dataSource.GetType()))
            {
                // Datatable
                form.InitDataTable(raporAdi, (DataTable)dataSource);
            }
            else
            {
                // İlgili veri kaynağı nesne türü generic ise içindeki türü, değilse aynı türü Type olarak geri döndürür.
                var gercekTur = GercekDataSourceNesnesiniBul(dataSource.GetType());

                // Model
                typeof(QRCodeSablonKayitForm).GetMethod(nameof(form.InitModel))
                    .MakeGenericMethod(gercekTur)
                    .Invoke(form, new object[] { raporAdi });
            }

            return form;
        }
    }
}
