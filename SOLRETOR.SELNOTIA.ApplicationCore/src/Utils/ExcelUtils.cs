using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text;
using System.Text.Json;
using MiniExcelLibs;
using MiniExcelLibs.Attributes;
using MiniExcelLibs.OpenXml;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Utils;

/// <summary>
/// Excel dışa ve içe aktarma işlemleri için yardımcı sınıf
/// </summary>
public static class ExcelUtils
{
    #region Sabitler

    /// <summary>Excel dosyasının HTTP yanıt içerik türü</summary>
    public const string XlsxMimeTuru = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

    /// <summary>Excel dosyası uzantısı</summary>
    public const string XlsxUzantisi = ".xlsx";

    /// <summary>Excel sayfa adı için izin verilen en fazla karakter sayısı</summary>
    public const int MaksimumSayfaAdiUzunlugu = 31;

    /// <summary>Excel hücresine yazılabilecek en fazla karakter sayısı</summary>
    public const int MaksimumHucreUzunlugu = 32_767;

    /// <summary>Tek dışa aktarımda aktarılabilecek en fazla veri satırı sayısı</summary>
    public const int MaksimumSatirSayisi = 100_000;

    /// <summary>Tek dışa aktarımda aktarılabilecek en fazla sütun sayısı</summary>
    public const int MaksimumSutunSayisi = 1000;

    /// <summary>Excel dosyasında aktarılabilecek en fazla sütun sayısı</summary>
    public const int MaksimumSutunSayisiExcel = 16_384;

    /// <summary>Excel sayfa adı içinde kullanılamayan karakterler</summary>
    private static readonly char[] GecersizSayfaAdiKarakterleri = ['\\', '/', '?', '*', '[', ']', ':'];

    /// <summary>İndirilen dosya adı içinde kullanılamayan karakterler</summary>
    private static readonly char[] GecersizDosyaAdiKarakterleri = ['"', '\\', '/', ':', '*', '?', '<', '>', '|'];

    /// <summary>Dosya adına eklenen <c>.xlsx</c> uzantısı dahil en fazla uzunluk</summary>
    private const int MaksimumDosyaAdiUzunlugu = 200;

    /// <summary>Şablon ayarının açıklaması için izin verilen en fazla uzunluk</summary>
    private const int MaksimumAciklamaUzunlugu = 100;

    /// <summary>Şablon ayarında verinin başlayacağı en küçük satır</summary>
    private const int MinimumBaslangicSatiri = 1;

    /// <summary>Şablonda başlık altında oluşturulan örnek satır sayısı</summary>
    private const int OrnekSatirSayisi = 2;

    /// <summary>Örnek değerlerde alan adı ile satır numarasını ayırır</summary>
    private const string OrnekDegerAyraci = "-";

    /// <summary>Excel'in otomatik filtre menüsünde desteklediği en geniş sütun ölçüsü</summary>
    private const double SutunGenisligiUstSiniri = 255d;

    /// <summary>Sütun biçimi için izin verilen en fazla karakter sayısı</summary>
    private const int MaksimumFormatUzunlugu = 255;

    /// <summary>Veri içeriğine göre hesaplanan en küçük sütun genişliği</summary>
    private const double MinimumSutunGenisligi = 10d;

    /// <summary>Veri içeriğine göre hesaplanan en büyük sütun genişliği</summary>
    private const double MaksimumSutunGenisligi = 60d;

    /// <summary>Biçimlenmiş tarih hücrelerine ayrılacak varsayılan sütun genişliği</summary>
    private const double VarsayilanTarihGenisligi = 18d;

    /// <summary>Dosya adı verilmediğinde kullanılan ad</summary>
    private const string VarsayilanDosyaAdi = "Rapor";

    /// <summary>Sayfa adı verilmediğinde kullanılan ad</summary>
    private const string VarsayilanSayfaAdi = "Sayfa1";

    #endregion

    #region Doğrulama

    /// <summary>
    /// Dışa aktarma isteğinin doğrulanması
    /// </summary>
    /// <param name="istek">Doğrulanacak istek</param>
    /// <returns>Bulunan sorunlar; boş liste isteğin geçerli olduğunu gösterir</returns>
    public static List<string> Validate(ExceleAktarDto istek)
    {
        List<string> sorunlar = [];

        // A blank file name is accepted here because DosyaAdiDuzenle replaces it with the default.
        if (!string.IsNullOrWhiteSpace(istek.DosyaAdi) && istek.DosyaAdi.Length > MaksimumDosyaAdiUzunlugu)
            sorunlar.Add($"Dosya adı en fazla {MaksimumDosyaAdiUzunlugu} karakter olabilir");

        if (!string.IsNullOrWhiteSpace(istek.SayfaAdi))
        {
            var sayfaAdi = istek.SayfaAdi.Trim();

            if (sayfaAdi.Length > MaksimumSayfaAdiUzunlugu)
                sorunlar.Add($"Sayfa adı en fazla {MaksimumSayfaAdiUzunlugu} karakter olabilir. " +
                             $"Gönderilen uzunluk: {sayfaAdi.Length}");

            if (sayfaAdi.IndexOfAny(GecersizSayfaAdiKarakterleri) >= 0)
                sorunlar.Add(@"Sayfa adı şu karakterleri içeremez: \ / ? * [ ] :");

            if (sayfaAdi.StartsWith('\'') || sayfaAdi.EndsWith('\''))
                sorunlar.Add("Sayfa adı kesme işareti (') ile başlayamaz ve bitemez");

            if (string.Equals(sayfaAdi, "History", StringComparison.OrdinalIgnoreCase))
                sorunlar.Add("Sayfa adı 'History' olamaz. Bu ad Excel tarafından ayrılmıştır");
        }

        // A missing or empty data list is always an error. SutunlariBelirle relies on Veri being
        // present when it reads fields from the rows.
        if (istek.Veri == null || istek.Veri.Count == 0)
            sorunlar.Add("Aktarılacak veri bulunamadı");
        else if (istek.Veri.Count > MaksimumSatirSayisi)
            sorunlar.Add($"Aktarılacak satır sayısı en fazla {MaksimumSatirSayisi} olabilir. " +
                         $"Gönderilen satır sayısı: {istek.Veri.Count}");

        if (istek.Sutunlar is { Count: > 0 })
        {
            if (istek.Sutunlar.Count > MaksimumSutunSayisi)
                sorunlar.Add($"Sütun sayısı en fazla {MaksimumSutunSayisi} olabilir. " +
                             $"Gönderilen sütun sayısı: {istek.Sutunlar.Count}");

            if (istek.Sutunlar.Any(x => string.IsNullOrWhiteSpace(x.Alan)))
                sorunlar.Add("Sütun tanımlarında alan adı boş olan kayıtlar var");

            // If every column is hidden, the export would have no columns, so this is reported.
            // When no column list is sent at all, the columns come from the data instead.
            if (istek.Sutunlar.All(x => x.Gizle))
                sorunlar.Add("Tüm sütunlar gizlenmiş, aktarılacak sütun kalmadı");

            foreach (var sutun in istek.Sutunlar.Where(x => !x.Gizle))
            {
                // Only visible columns are checked, since hidden ones are never written.
                if (sutun.Genislik is { } genislik && genislik is <= 0d or > SutunGenisligiUstSiniri)
                    sorunlar.Add($"'{sutun.Alan}' sütununun genişliği 0 ile {SutunGenisligiUstSiniri} arasında olmalıdır. " +
                                 $"Gönderilen değer: {genislik}");

                if (sutun.Format != null && (sutun.Format.Length > MaksimumFormatUzunlugu || sutun.Format.Any(char.IsControl)))
                    sorunlar.Add($"'{sutun.Alan}' sütununun biçimi geçersiz. En fazla {MaksimumFormatUzunlugu} karakter olabilir " +
                                 "ve kontrol karakteri içeremez");
            }
        }

        return sorunlar;
    }

    #endregion

    #region Normalizasyon

    /// <summary>
    /// Sayfa adının Excel'in kabul ettiği biçime getirilmesi
    /// Temizlenen ad boş kalırsa veya Excel tarafından ayrılmış bir ad ise varsayılan ad kullanılır
    /// </summary>
    /// <param name="sayfaAdi">İstemciden gelen sayfa adı</param>
    /// <returns>Excel'in oluşturmaya izin vereceği bir sayfa adı; hiçbir zaman boş değil</returns>
    public static string SayfaAdiDuzenle(string? sayfaAdi)
    {
        var metin = sayfaAdi?.Trim() ?? string.Empty;

        // Geçersiz karakterler boşluğa çevrilir
        foreach (var karakter in GecersizSayfaAdiKarakterleri)
            metin = metin.Replace(karakter, ' ');

        // Apostrophes are trimmed again after the outer spaces are removed, because Excel rejects
        // a sheet name that starts or ends with an apostrophe.
        metin = metin.Trim().Trim('\'').Trim();

        // Cutting to 31 characters can leave a trailing space or apostrophe. The trailing space is
        // trimmed; an apostrophe at the cut is not.
        if (metin.Length > MaksimumSayfaAdiUzunlugu)
            metin = metin[..MaksimumSayfaAdiUzunlugu].Trim();

        if (string.IsNullOrWhiteSpace(metin))
            return VarsayilanSayfaAdi;

        // "History" is a reserved sheet name in Excel, so it is swapped for the default name
        // rather than sent to the library.
        return string.Equals(metin, "History", StringComparison.OrdinalIgnoreCase)
            ? VarsayilanSayfaAdi
            : metin;
    }

    /// <summary>
    /// İndirilen dosya adının geçerli bir dosya adına getirilmesi
    /// </summary>
    /// <param name="dosyaAdi">İstemciden gelen dosya adı</param>
    /// <returns>Geçerli bir <c>.xlsx</c> dosya adı; yalnızca ad bileşeni işlenir</returns>
    public static string DosyaAdiDuzenle(string? dosyaAdi)
    {
        var metin = dosyaAdi?.Trim() ?? string.Empty;

        // Yol verilmişse yalnızca ad bileşeni alınır
        metin = metin.Replace('\\', '/');
        // Backslashes were turned into slashes first, so the last slash of either kind marks where
        // the bare name starts.
        var dizinAyraciIndex = metin.LastIndexOf('/');

        if (dizinAyraciIndex >= 0)
            metin = metin[(dizinAyraciIndex + 1)..];

        var temiz = new StringBuilder(metin.Length);

        foreach (var karakter in metin)
        {
            if (!char.IsControl(karakter) && Array.IndexOf(GecersizDosyaAdiKarakterleri, karakter) < 0)
                temiz.Append(karakter);
        }

        // Leading and trailing dots are removed, so names like "..", or a name that is only an
        // extension, cannot remain.
        metin = temiz.ToString().Trim().Trim('.').Trim();

        if (string.IsNullOrWhiteSpace(metin))
            metin = VarsayilanDosyaAdi;

        // If the name already ends with .xlsx, the extension is not added a second time. The check
        // ignores case.
        if (!metin.EndsWith(XlsxUzantisi, StringComparison.OrdinalIgnoreCase))
            metin += XlsxUzantisi;

        // The cut keeps the extension. With a 205-character name, the first 195 characters are
        // kept and then .xlsx is added, giving exactly 200.
        if (metin.Length > MaksimumDosyaAdiUzunlugu)
            metin = metin[..(MaksimumDosyaAdiUzunlugu - XlsxUzantisi.Length)] + XlsxUzantisi;

        return metin;
    }

    #endregion

    #region Veri

    /// <summary>
    /// JSON değerinin Excel'in hücreye yazabileceği bir değere çevrilmesi
    /// Tarihler <c>DateTime</c>, sayılar <c>long</c> veya <c>decimal</c> olarak döndürülür; diziler virgülle birleştirilir
    /// </summary>
    /// <param name="deger">İstemciden gelen JSON değeri</param>
    /// <returns>Excel'in uygun biçimde yazdığı <c>DateTime</c>, <c>decimal</c>, <c>long</c>, <c>bool</c> veya metin</returns>
    public static object? JsonDegeriCevir(JsonElement deger)
    {
        switch (deger.ValueKind)
        {
            case JsonValueKind.Undefined or JsonValueKind.Null:
                return null;
            case JsonValueKind.True:
                return true;
            case JsonValueKind.False:
                return false;
            case JsonValueKind.Number:
                // Tam sayılar long ve ondalıklı sayılar decimal tutularak para değerlerinin bozulması önlenir
                if (deger.TryGetInt64(out var tamSayi)) return tamSayi;
                // A number too large for long but within decimal range stays exact. Only numbers
                // that decimal cannot hold fall back to double, and after that to the raw text.
                if (deger.TryGetDecimal(out var ondalik)) return ondalik;
                if (deger.TryGetDouble(out var gercek)) return gercek;
                return deger.GetRawText();
            case JsonValueKind.String:
                var metin = deger.GetString();

                if (metin == null)
                    return null;

                // UTC tarihler yerel saate çevrilerek verilir
                if (metin.Length >= 10 && metin[4] == '-' && deger.TryGetDateTime(out var tarih))
                    return tarih.Kind == DateTimeKind.Utc ? tarih.ToLocalTime() : tarih;

                return HucreMetniKisalt(metin);
            case JsonValueKind.Array:
                // Each item goes through the same conversion, so nested arrays are flattened and
                // dates and booleans are shown as in DegeriMetneCevir before the join. The cut to
                // cell length happens after the join.
                var degerler = deger.EnumerateArray().Select(x => DegeriMetneCevir(JsonDegeriCevir(x)));
                return HucreMetniKisalt(string.Join(", ", degerler));
            default:
                return HucreMetniKisalt(deger.GetRawText());
        }
    }

    /// <summary>
    /// İstekte gösterilecek sütunların belirlenmesi
    /// İstekte sütun tanımı varsa o tanıma göre, yoksa verideki satırların alanlarına göre belirlenir
    /// </summary>
    /// <param name="istek">Dışa aktarma isteği</param>
    /// <returns>Excel'e yazılacak sütun tanımları</returns>
    public static List<ExceleAktarSutunDto> SutunlariBelirle(ExceleAktarDto istek)
    {
        List<ExceleAktarSutunDto> sutunlar = [];

        if (istek.Sutunlar is { Count: > 0 })
        {
            sutunlar.AddRange(istek.Sutunlar.Where(x => !x.Gizle && !string.IsNullOrWhiteSpace(x.Alan)));
        }
        else
        {
            // Sütun tanımı gelmediğinde verideki alanlar veri sırasıyla eklenir
            HashSet<string> eklenenler = new(StringComparer.Ordinal);

            foreach (var satir in istek.Veri)
                foreach (var alan in satir.Keys)
                    if (eklenenler.Add(alan))
                        sutunlar.Add(new ExceleAktarSutunDto { Alan = alan, Baslik = alan });
        }

        // Headers are made unique while the columns are still capped at MaksimumSutunSayisi, so
        // every kept column gets its own header. Rows are keyed by header, so two columns with the
        // same header would overwrite each other's cell.
        List<ExceleAktarSutunDto> temizleniyor = new(sutunlar.Count);
        HashSet<string> basliklar = new(StringComparer.OrdinalIgnoreCase);

        // Sütun sayısı sınırlanır ve aynı başlıklar numaralandırılarak tekilleştirilir
        foreach (var sutun in sutunlar)
        {
            if (temizleniyor.Count >= MaksimumSutunSayisi)
                break;

            // A blank header falls back to the field name. The result is cut to cell length before
            // the duplicate check, so the check sees the same text that gets written.
            var baslik = HucreMetniKisalt(string.IsNullOrWhiteSpace(sutun.Baslik) ? sutun.Alan : sutun.Baslik.Trim());
            var tekilBaslik = baslik;
            var sayac = 2;

            // Matching ignores case, so "Ad", "ad" and "AD" become "Ad", "ad (2)" and "AD (3)".
            // The counter keeps going past any suffix that is already taken.
            while (!basliklar.Add(tekilBaslik))
            {
                tekilBaslik = $"{baslik} ({sayac})";
                sayac++;
            }

            temizleniyor.Add(new ExceleAktarSutunDto
            {
                Alan = sutun.Alan,
                Baslik = tekilBaslik,
                Genislik = sutun.Genislik,
                Format = sutun.Format
            });
        }

        return temizleniyor;
    }

    /// <summary>
    /// Gelen satırların sütun tanımlarına göre Excel'e yazılacak satırlara çevrilmesi
    /// </summary>
    /// <param name="veri">Gelen satırlar</param>
    /// <param name="sutunlar">Excel'e yazılacak sütunlar</param>
    /// <returns>Sütun başlığı → değer biçimindeki satırlar</returns>
    public static List<Dictionary<string, object?>> SatirlariHazirla(
        List<Dictionary<string, JsonElement>> veri,
        List<ExceleAktarSutunDto> sutunlar)
    {
        List<Dictionary<string, object?>> satirlar = new(veri.Count);

        foreach (var satirVeri in veri)
        {
            Dictionary<string, object?> satir = new(sutunlar.Count, StringComparer.Ordinal);

            foreach (var sutun in sutunlar)
            {
                // Cells are keyed by the unique header, not by the field. A field that is missing
                // from a row is written as null, so every row has the same keys in the same order.
                satir[sutun.Baslik] = satirVeri.TryGetValue(sutun.Alan, out var deger)
                    ? JsonDegeriCevir(deger)
                    : null;
            }

            satirlar.Add(satir);
        }

        return satirlar;
    }

    #endregion

    #region Oluşturma

    /// <summary>
    /// Sütun genişlikleri hesaplanmış bir Excel dosyası oluşturulması
    /// Genişliği gönderilmeyen sütunların genişliği veriye göre hesaplanır; dosya filtreli ve başlık satırı sabitlenmiş olarak oluşturulur
    /// </summary>
    /// <param name="satirlar">Excel'e yazılacak satırlar (sütun başlığı → değer)</param>
    /// <param name="sutunlar">Excel'e yazılacak sütunlar</param>
    /// <param name="sayfaAdi">Oluşturulacak sayfanın adı; uygun biçim <see cref="SayfaAdiDuzenle"/> ile sağlanır</param>
    /// <param name="cancellationToken">İptal belirteci</param>
    /// <returns>Excel dosyasının baytları</returns>
    public static async Task<byte[]> ExcelOlusturAsync(
        List<Dictionary<string, object?>> satirlar,
        List<ExceleAktarSutunDto> sutunlar,
        string sayfaAdi,
        CancellationToken cancellationToken = default)
    {
        // Widths are computed from the rows that are already prepared, so they reflect the same
        // header keys and the same converted values that get written.
        var genislikler = SutunGenislikleriniHesapla(satirlar, sutunlar);

        var yapilandirma = new OpenXmlConfiguration
        {
            AutoFilter = true,
            TableStyles = TableStyles.Default,
            FreezeRowCount = 1,
            EnableAutoWidth = false,
            DynamicColumns = sutunlar
                .Select(x => new DynamicExcelColumn(x.Baslik)
                {
                    Width = genislikler[x.Baslik],
                    Format = x.Format
                })
                .ToArray()
        };

        using MemoryStream akis = new();
        await MiniExcel.SaveAsAsync(akis, satirlar, sheetName: sayfaAdi,
            excelType: ExcelType.XLSX, configuration: yapilandirma, cancellationToken: cancellationToken);

        // ToArray copies only the bytes that were written, not the stream's whole buffer.
        return akis.ToArray();
    }

    /// <summary>
    /// Sütun genişliklerinin belirlenmesi
    /// Genişliği gönderilen sütunlar olduğu gibi kullanılır, diğerleri verideki değerlere göre hesaplanır
    /// </summary>
    /// <param name="satirlar">Excel'e yazılacak satırlar</param>
    /// <param name="sutunlar">Excel'e yazılacak sütunlar</param>
    /// <returns>Sütun başlığı → genişlik</returns>
    private static Dictionary<string, double> SutunGenislikleriniHesapla(
        List<Dictionary<string, object?>> satirlar,
        List<ExceleAktarSutunDto> sutunlar)
    {
        Dictionary<string, double> genislikler = new(sutunlar.Count, StringComparer.Ordinal);
        List<ExceleAktarSutunDto> hesaplananlar = [];

        // Genişliği gönderilmeyen sütunlar başlık uzunluğundan başlatılır
        foreach (var sutun in sutunlar)
        {
            if (sutun.Genislik is { } girilen)
            {
                genislikler[sutun.Baslik] = girilen;
            }
            else
            {
                // Widths the client sends are used as they are, with no clamping. Validate is what
                // keeps those inside 0 to 255.
                genislikler[sutun.Baslik] = sutun.Baslik.Length;
                hesaplananlar.Add(sutun);
            }
        }

        if (hesaplananlar.Count == 0)
            return genislikler;

        foreach (var satir in satirlar)
        {
            foreach (var sutun in hesaplananlar)
            {
                // Every computed column is found in each row because SatirlariHazirla adds a key
                // for every column. Rows built some other way could throw KeyNotFoundException
                // here.
                var uzunluk = HucreUzunlugu(satir[sutun.Baslik], sutun.Format);

                if (uzunluk > genislikler[sutun.Baslik])
                    genislikler[sutun.Baslik] = uzunluk;
            }
        }

        // Başlığın yanındaki filtre oku da sığsın diye biraz boşluk bırakılır
        foreach (var sutun in hesaplananlar)
        {
            const double belgedekiBoslugunUzunluga = 2d;

            // Worked example: a 7-character header with 12-character data gives 12 + 2 = 14. A
            // 3-character column gives 5, which is raised to 10. Very long text is capped at 60.
            genislikler[sutun.Baslik] = Math.Clamp(genislikler[sutun.Baslik] + belgedekiBoslugunUzunluga,
                MinimumSutunGenisligi, MaksimumSutunGenisligi);
        }

        return genislikler;
    }

    /// <summary>
    /// Bir değerin Excel'de kaplayacağı tahmini karakter sayısının hesaplanması
    /// </summary>
    /// <param name="deger">Hücreye yazılacak değer</param>
    /// <param name="format">Sütunun Excel biçimi</param>
    /// <returns>Tahmini karakter sayısı</returns>
    private static double HucreUzunlugu(object? deger, string? format)
    {
        return deger switch
        {
            null => 0d,
            // Biçim bilinmiyorsa tarihler için varsayılan genişlik kullanılır
            DateTime => string.IsNullOrWhiteSpace(format) ? VarsayilanTarihGenisligi : format.Length,
            // Mantıksal değerler için sabit genişlik
            bool => 6,
            string metin => metin.Length,
            IFormattable biçimlenebilir => biçimlenebilir.ToString(format, CultureInfo.InvariantCulture).Length,
            _ => deger.ToString()?.Length ?? 0
        };
    }

    /// <summary>
    /// Excel hücre değerinin metin göstergesine çevrilmesi
    /// </summary>
    /// <param name="deger">Hücreye yazılacak değer</param>
    /// <returns>Hücrede gösterilecek metin</returns>
    private static string DegeriMetneCevir(object? deger)
    {
        return deger switch
        {
            null => string.Empty,
            DateTime tarih => tarih.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture),
            bool dogruMu => dogruMu ? "Evet" : "Hayır",
            string metin => metin,
            IFormattable biçimlenebilir => biçimlenebilir.ToString(null, CultureInfo.InvariantCulture),
            _ => deger.ToString() ?? string.Empty
        };
    }

    /// <summary>
    /// Excel hücresine yazılabilecek azami karakterden uzun metinlerin kırpılması
    /// 32.767 karakteri geçen hücre Excel tarafından kabul edilmez
    /// </summary>
    /// <param name="metin">Kırpılacak metin</param>
    /// <returns>32.767 karakteri geçmeyen metin</returns>
    private static string HucreMetniKisalt(string metin)
    {
        // Truncate is applied only when the text is too long, so shorter text comes back as the
        // same instance.
        return metin.Length > MaksimumHucreUzunlugu ? metin.Truncate(MaksimumHucreUzunlugu) : metin;
    }

    #endregion

    #region Excel Aktarım Ayarları

    /// <summary>
    /// Excel aktarım ayar türüne göre hedef nesnenin alanlarını içeren enum türünün döndürülmesi
    /// </summary>
    /// <param name="tur">Excel aktarım ayar türü</param>
    /// <returns>Hedef nesnenin alanlarını içeren enum türü</returns>
    /// <exception cref="InvalidOperationException"><paramref name="tur"/> tanımsız bir tür olduğunda</exception>
    public static Type AlanEnumTuru(ExcelAktarimAyarTuru tur)
    {
        return tur switch
        {
            ExcelAktarimAyarTuru.RutPlani => typeof(ExcelAktarimAyarAlaniDegerRutPlani),
            _ => throw new InvalidOperationException($"Tanımsız Excel aktarım ayar türü: {tur}")
        };
    }

    /// <summary>
    /// Hedef nesnenin alanlarının, arayüzde listelenecek biçimde döndürülmesi
    /// </summary>
    /// <param name="tur">Excel aktarım ayar türü</param>
    /// <returns>Her biri kendisini tanımlayan enum adı ile açıklaması; öğeler enum sırasındadır</returns>
    public static List<(string Ad, string Aciklama)> AlanlariListele(ExcelAktarimAyarTuru tur)
    {
        return Enum.GetValues(AlanEnumTuru(tur))
            .Cast<Enum>()
            .Select(x => (x.ToString(), x.ToDisplayString()))
            .ToList();
    }

    /// <summary>
    /// Excel aktarım ayarının tüm kurallarına göre doğrulanması
    /// Geçerli sütunlar normalize edilmiş haliyle ayara geri yazılır
    /// </summary>
    /// <param name="ayar">Doğrulanacak ayar</param>
    /// <returns>Bulunan sorunlar; boş liste ayarın geçerli olduğunu gösterir</returns>
    public static List<string> AyarDogrula(ExcelAktarimAyari ayar)
    {
        List<string> sorunlar = [];

        if (string.IsNullOrWhiteSpace(ayar.Aciklama))
            sorunlar.Add("Açıklama boş olamaz");
        else if (ayar.Aciklama.Length > MaksimumAciklamaUzunlugu)
            sorunlar.Add($"Açıklama en fazla {MaksimumAciklamaUzunlugu} karakter olabilir. Gönderilen uzunluk: " +
                         ayar.Aciklama.Length);

        if (ayar.BaslangicSatiri < MinimumBaslangicSatiri)
            sorunlar.Add($"Başlangıç satırı en az {MinimumBaslangicSatiri} olmalıdır");

        // The check stops here, because AlanEnumTuru throws for an undefined type and every later
        // check needs that enum.
        if (!Enum.IsDefined(ayar.Tur))
        {
            sorunlar.Add($"Geçersiz ayar türü: {ayar.Tur}");
            return sorunlar;
        }

        if (ayar.Alanlar.Count == 0)
        {
            sorunlar.Add("En az bir sütun tanımlanmalıdır");
            return sorunlar;
        }

        if (ayar.Alanlar.Count > MaksimumSutunSayisi)
            sorunlar.Add($"Sütun sayısı en fazla {MaksimumSutunSayisi} olabilir");

        var alanEnumTuru = AlanEnumTuru(ayar.Tur);

        HashSet<string> hucreler = new(StringComparer.OrdinalIgnoreCase);
        HashSet<string> alanlar = new(StringComparer.Ordinal);

        foreach (var alan in ayar.Alanlar)
        {
            var hucre = HucreNormalize(alan.Hucre);

            if (!HucreGecerliMi(hucre))
                sorunlar.Add($"Geçersiz sütun: '{alan.Hucre}'. A ile XFD arasında bir sütun harfi olmalıdır");
            else
            {
                // Normalize edilmiş değer kaydedilsin ki boşluklar ve harf büyüklüğü ayrım yaratmasın
                alan.Hucre = hucre;

                // The comparison ignores case even after normalizing, to be safe. A duplicate
                // column is reported only once per extra occurrence.
                if (!hucreler.Add(hucre))
                    sorunlar.Add($"'{hucre}' sütunu birden fazla kez tanımlanmış");
            }

            // Field names are matched to the enum by exact, case-sensitive name, so "id" does not
            // match Id.
            if (string.IsNullOrWhiteSpace(alan.Deger) || !Enum.IsDefined(alanEnumTuru, alan.Deger))
                sorunlar.Add($"'{alan.Deger}' alanı {ayar.Tur.ToDisplayString()} türü için tanımlı değil");
            else if (!alanlar.Add(alan.Deger))
                sorunlar.Add($"'{alan.Deger}' alanı birden fazla sütuna atanmış");
        }

        return sorunlar;
    }

    #endregion

    #region Excel İçe Aktarma

    /// <summary>
    /// Excel dosyasının veri satırlarının ayarın sütun ve satır eşlemesine göre okunması
    /// </summary>
    /// <param name="icerik">Excel dosyasının baytları</param>
    /// <param name="ayar">Sütun eşlemesini ve başlangıç satırını içeren ayar</param>
    /// <returns>Excel dosyasındaki satırlar; ayarda tanımsız sütunlar ile tamamı boş satırlar atlanır</returns>
    public static List<ExcelIceAktarSatirDto> SatirlariOku(byte[] icerik, ExcelAktarimAyari ayar)
    {
        // Normalize edilmiş sütun harfi → hedef alan
        var eslemeler = ayar.Alanlar.ToDictionary(
            x => HucreNormalize(x.Hucre),
            x => x.Deger,
            StringComparer.Ordinal);

        List<ExcelIceAktarSatirDto> satirlar = [];

        using MemoryStream akis = new(icerik);

        var satirNo = ayar.BaslangicSatiri;

        // With useHeaderRow false, rows come back keyed by column letter (A, B, ...). The keys in
        // eslemeler are normalized to match them.
        foreach (var satirVeri in akis.Query(useHeaderRow: false, startCell: $"A{ayar.BaslangicSatiri}"))
        {
            IDictionary<string, object?> veri = (IDictionary<string, object?>) satirVeri;

            // The limit is checked before a row is added, so it throws on row 100,001 rather than
            // quietly cutting the import short.
            if (satirlar.Count >= MaksimumSatirSayisi)
                throw new InvalidOperationException($"Aktarılacak satır sayısı en fazla {MaksimumSatirSayisi} olabilir");

            var satir = new ExcelIceAktarSatirDto { SatirNo = satirNo };
            var dolu = false;

            foreach (var (hucre, alan) in eslemeler)
            {
                var deger = veri.TryGetValue(hucre, out var ham) ? HucreDegeriniMetneCevir(ham) : string.Empty;

                if (!string.IsNullOrWhiteSpace(deger))
                    dolu = true;

                satir.Degerler[alan] = deger;
            }

            // Fully blank rows are skipped, but satirNo still goes up, so SatirNo stays the real
            // row number in Excel.
            if (dolu)
                satirlar.Add(satir);

            satirNo++;
        }

        return satirlar;
    }

    #endregion

    #region Örnek Dosya Üretme

    /// <summary>
    /// Ayara uygun örnek Excel dosyasının oluşturulması
    /// Başlıklar başlangıç satırının bir üstüne, örnek değerler başlangıç satırından itibaren ilgili sütunlara yazılır
    /// </summary>
    /// <param name="ayar">Sütun eşlemesine göre oluşturulacak ayar</param>
    /// <param name="cancellationToken">İptal belirteci</param>
    /// <returns>Excel dosyasının baytları</returns>
    public static async Task<byte[]> OrnekExcelOlusturAsync(ExcelAktarimAyari ayar, CancellationToken cancellationToken = default)
    {
        var enumTuru = AlanEnumTuru(ayar.Tur);

        // Sütun numarası → alanın görünen adı
        var basliklar = ayar.Alanlar
            .Where(x => HucreGecerliMi(HucreNormalize(x.Hucre)))
            .ToDictionary(x => HucreNumarasi(HucreNormalize(x.Hucre)),
                x => Enum.IsDefined(enumTuru, x.Deger)
                    ? ((Enum) Enum.Parse(enumTuru, x.Deger)).ToDisplayString()
                    : x.Deger);

        // Sütun numarası → alan adı
        var alanlar = ayar.Alanlar
            .Where(x => HucreGecerliMi(HucreNormalize(x.Hucre)))
            .ToDictionary(x => HucreNumarasi(HucreNormalize(x.Hucre)), x => x.Deger);

        // With no valid columns, a single column A is still written, so the sheet is never empty.
        var sonSutun = basliklar.Count == 0 ? MinimumBaslangicSatiri : basliklar.Keys.Max();

        List<Dictionary<string, object?>> satirlar = [];

        // Başlangıç satırından önceki satırlar; başlıklar son satıra yazılır
        for (var satirNo = MinimumBaslangicSatiri; satirNo < ayar.BaslangicSatiri; satirNo++)
        {
            // Every row holds all letters from A to sonSutun, so columns that are not mapped stay
            // empty and the mapped ones land in the right place.
            Dictionary<string, object?> satir = new(sonSutun, StringComparer.Ordinal);
            // Only the row just above BaslangicSatiri holds the headers. For example, with a start
            // row of 3, row 1 is blank and row 2 has the headers. With a start row of 1, there is
            // no header row.
            var basliklarda = satirNo == ayar.BaslangicSatiri - MinimumBaslangicSatiri;

            for (var sutun = MinimumBaslangicSatiri; sutun <= sonSutun; sutun++)
                satir[HucreAdi(sutun)] = basliklarda && basliklar.TryGetValue(sutun, out var baslik) ? baslik : null;

            satirlar.Add(satir);
        }

        // Örnek veri satırları
        for (var ornek = MinimumBaslangicSatiri; ornek <= OrnekSatirSayisi; ornek++)
        {
            Dictionary<string, object?> satir = new(sonSutun, StringComparer.Ordinal);

            for (var sutun = MinimumBaslangicSatiri; sutun <= sonSutun; sutun++)
                satir[HucreAdi(sutun)] = alanlar.TryGetValue(sutun, out var alan)
                    ? OrnekDeger(ayar.Tur, alan, ornek)
                    : null;

            satirlar.Add(satir);
        }

        using MemoryStream akis = new();
        // The header row is not printed, because the keys here are column letters. The real
        // headers are already part of the rows above.
        await MiniExcel.SaveAsAsync(akis, satirlar, printHeader: false, sheetName: SayfaAdiDuzenle(ayar.Aciklama),
            excelType: ExcelType.XLSX, cancellationToken: cancellationToken);

        return akis.ToArray();
    }

    /// <summary>
    /// Bir alanın örnek değerinin üretilmesi
    /// Sayısal alanlara satır numarası, diğerlerine alan adı ile satır numarasından oluşan metin yazılır
    /// </summary>
    /// <param name="tur">Excel aktarım ayar türü</param>
    /// <param name="alan">Örneği üretilecek alan</param>
    /// <param name="satirNo">Örnek satırın numarası</param>
    /// <returns>Excel'e yazılacak değer</returns>
    private static object OrnekDeger(ExcelAktarimAyarTuru tur, string alan, int satirNo)
    {
        return SayisalAlanMi(tur, alan)
            ? satirNo
            : $"{alan}{OrnekDegerAyraci}{satirNo}";
    }

    /// <summary>
    /// Bir alanın sayısal olup olmadığının belirlenmesi
    /// </summary>
    /// <param name="tur">Excel aktarım ayar türü</param>
    /// <param name="alan">Kontrol edilecek alan</param>
    private static bool SayisalAlanMi(ExcelAktarimAyarTuru tur, string alan)
    {
        // Only Id, SiraNo, Enlem and Boylam of the RutPlani type are numeric. Their samples are
        // written as 1 and 2 rather than as "Field-1".
        return tur == ExcelAktarimAyarTuru.RutPlani && alan is nameof(ExcelAktarimAyarAlaniDegerRutPlani.Id)
            or nameof(ExcelAktarimAyarAlaniDegerRutPlani.SiraNo)
            or nameof(ExcelAktarimAyarAlaniDegerRutPlani.Enlem)
            or nameof(ExcelAktarimAyarAlaniDegerRutPlani.Boylam);
    }

    /// <summary>
    /// Sütun numarasının sütun harfine çevrilmesi
    /// </summary>
    /// <param name="numara">Sütun numarası; 1'den başlar</param>
    /// <returns>Sütun harfi; örneğin A veya AA</returns>
    public static string HucreAdi(int numara)
    {
        string harf = string.Empty;
        while (numara > 0)
        {
            // Bijective base 26 with no zero digit. 27 gives (26 % 26 = 0, "A") and then 1 gives
            // "A", making "AA". 16384 gives "XFD".
            var kalan = (numara - 1) % 26;
            var karakter = (char) ('A' + kalan);
            harf = karakter + harf;
            numara = (numara - 1) / 26;
        }

        return harf;
    }

    /// <summary>
    /// Excel hücresindeki değerin metne çevrilmesi
    /// </summary>
    /// <param name="deger">Hücredeki değer</param>
    /// <returns>Hücrenin metin karşılığı; boş hücre için boş metin</returns>
    private static string HucreDegeriniMetneCevir(object? deger)
    {
        return deger switch
        {
            null => string.Empty,
            string metin => metin.Trim(),
            // Tarihler ISO biçiminde yazılır
            DateTime tarih => tarih.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
            bool dogruMu => dogruMu ? "true" : "false",
            IFormattable sayi => sayi.ToString(null, CultureInfo.InvariantCulture),
            _ => deger.ToString()?.Trim() ?? string.Empty
        };
    }

    #endregion

    #region Hücre Adresi

    /// <summary>
    /// Hücre adresindeki boşlukların temizlenmesi ve harflerin büyütülmesi
    /// </summary>
    public static string HucreNormalize(string? hucre)
    {
        if (string.IsNullOrWhiteSpace(hucre))
            return string.Empty;

        StringBuilder temiz = new(hucre.Length);

        // All whitespace is dropped, including spaces inside, so " a b " becomes "AB".
        foreach (var karakter in hucre.AsSpan())
            if (!char.IsWhiteSpace(karakter))
                temiz.Append(char.ToUpperInvariant(karakter));

        return temiz.ToString();
    }

    /// <summary>
    /// Normalize edilmiş bir sütun harfinin geçerliliğinin belirlenmesi
    /// </summary>
    /// <param name="hucre">Sütun harfi; örneğin A veya AA</param>
    /// <returns>A ile XFD arasında geçerli bir sütun harfiyse doğru</returns>
    public static bool HucreGecerliMi(string? hucre)
    {
        // Three letters at most, because Excel's last column, XFD, has three. Longer input is
        // rejected before HucreNumarasi runs, which keeps the number from overflowing.
        if (string.IsNullOrWhiteSpace(hucre) || hucre.Length > 3)
            return false;

        foreach (var karakter in hucre)
            if (karakter is < 'A' or > 'Z')
                return false;

        // Three letters can reach ZZZ, which is 18278, so the numeric check is what rejects
        // anything past XFD (16384).
        return HucreNumarasi(hucre) <= MaksimumSutunSayisiExcel;
    }

    /// <summary>
    /// Sütun harflerinin 1'den başlayan sütun numarasına çevrilmesi
    /// </summary>
    /// <param name="hucre">Sütun harfi</param>
    public static int HucreNumarasi(string hucre)
    {
        var numara = 0;

        // Expects uppercase A to Z only. "AA" gives 1 * 26 + 1 = 27. Other characters give wrong
        // numbers, so call HucreGecerliMi first.
        foreach (var karakter in hucre)
            numara = (numara * 26) + (karakter - 'A' + 1);

        return numara;
    }

    #endregion
}
