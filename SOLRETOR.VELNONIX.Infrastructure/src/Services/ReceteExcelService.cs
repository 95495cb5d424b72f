/*
 * Reads recipe definitions from an Excel sheet, checks them against ERP and application tables,
 * creates the recipes, and writes saved recipes back into an Excel template. ReceteleriOku turns
 * sheet rows into row view models, groups consecutive product and consumption rows under a
 * temporary recipe reference, then calls OkunanReceteVeriKontrolüYap. That check resolves units
 * and warehouses and fills the item and expense dictionaries held in fields. ReceteleriOlustur
 * later reads those dictionaries by code, so it depends on an earlier read on the same instance.
 * For export, SeciliReceteleriDonustur rebuilds the same row model from stored recipes and
 * ReceteleriExceleAktar writes it with ClosedXML; problems in data are mostly collected as
 * messages in Hatalar rather than thrown.
 */
using ExcelDataReader;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Managers;
using SOLRETOR.VELNONIX.Infrastructure.Mappers;
using ClosedXML.Excel;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text.Json;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Besides its injected dependencies, an instance keeps the two lookup dictionaries from its
    /// last read between calls, so recipe creation sees whatever the latest ReceteleriOku call
    /// loaded.
    /// </summary>
    public class ReceteExcelService
    {
        /// <summary>
        /// Unit of work that gives access both to the ERP context (divisions, factories,
        /// warehouses, items, units) and to the application's own tables (expenses, routes,
        /// recipes, system settings).
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<ReceteExcelService> _logger;
        /// <summary>
        /// Every item of the firm keyed by CODE. It is null until OkunanReceteVeriKontrolüYap runs,
        /// and ReceteleriOlustur then uses its indexer, which throws KeyNotFoundException for a
        /// code that is not in it.
        /// </summary>
        private Dictionary<string, LG_FFF_ITEMS> _malzemelerDict;
        /// <summary>
        /// Every expense of the firm keyed by Kod, filled and used in the same way as the item
        /// dictionary; the expense rows of a recipe take their unit, cost and markup from here.
        /// </summary>
        private Dictionary<string, Masraf> _masraflarDict;

        static ReceteExcelService()
        {
            // ExcelDataReader reads .xls code pages, which .NET Core only has through this provider.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        }

        public ReceteExcelService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<ReceteExcelService>();
        }

        /// <summary>
        /// Reads the first sheet row by row and returns the rows, the header numbers and all
        /// messages. The two definition lists give column positions by fixed index: product columns
        /// from index 1 to 10 and consumption columns from index 2 to 13, so their order matters.
        /// Rows that fail to convert are reported and left out, and validation runs afterwards even
        /// if the file could not be opened.
        /// </summary>
        public ExceldenReceteOkumaSonuc ReceteleriOku(string excelDosyaAdi, List<ExcelReceteTanimAlanlari> mamulTanimAlanlari, List<ExcelReceteTanimAlanlari> sarfTanimAlanlari, short firmaNo, IProgress<IlerlemeBilgisi> ilerleme)
        {
            var sonuc = new ExceldenReceteOkumaSonuc()
            {
                ExcelSatirlari = new List<ExceldenReceteSatirlariViewModel>(),
                Hatalar = new List<string>(),
                FirmaNo = firmaNo
            };

            // Stays null unless the extension is exactly ".xls" (binary format) or ".xlsx" (Open
            // XML); the comparison is case-sensitive.
            IExcelDataReader excelReader = null;
            string ext = Path.GetExtension(excelDosyaAdi);

            try
            {
                // The reader reads the file as it goes and closes it when it is disposed below.
                var stream = File.Open(excelDosyaAdi, FileMode.Open, FileAccess.Read);
                {
                    if (ext == ".xls")
                    {
                        excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                    }
                    else if (ext == ".xlsx")
                    {
                        excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                    }
                }
                // The total row count of the first sheet, header and blank rows included, is only
                // the denominator for the progress percentage.
                int toplamSatir = excelReader.AsDataSet().Tables[0].Rows.Count;

                using (excelReader)
                {
                    int excelSatirNo = 0;
                    // Reference shared by all rows of one recipe; it is the sheet row number of
                    // the first product row of the group and stays 0 for consumption rows that
                    // come before any product row.
                    int geciciReceteReferansi = 0;
                    int oncekiYuzde = -1;

                    while (excelReader.Read())
                    {
                        excelSatirNo++;
                        // Integer division gives a tenth from 0 to 10, which is reported times
                        // ten. With 50 rows, row 5 gives 5*10/50 = 1 (10%) and row 49 gives 9
                        // (90%).
                        int yuzde = (excelSatirNo * 10) / toplamSatir;

                        if (yuzde != oncekiYuzde)
                        {
                            var ilerlemeBilgisi = new IlerlemeBilgisi
                            {
                                SurecBilgisi = "Excel Okunuyor...",
                                Yuzde = yuzde * 10,
                            };
                            ilerleme?.Report(ilerlemeBilgisi);
                        }

                        try
                        {
                            // Column 0 holds the row type. Rows with an empty type are skipped and
                            // add no message.
                            string satirTipi = excelReader.GetString(0)?.Trim();
                            if (string.IsNullOrWhiteSpace(satirTipi))
                                continue;

                            // Header rows compare case-sensitively and set one of the four header
                            // numbers from column 1 as Int16. A repeated header row overwrites the
                            // earlier value.
                            if (satirTipi == "ISYERI")
                            {
                                sonuc.IsyeriNo = excelReader.GetInt16(1);
                                continue;
                            }
                            else if (satirTipi == "FABRIKA")
                            {
                                sonuc.FabrikaNo = excelReader.GetInt16(1);
                                continue;
                            }
                            else if (satirTipi == "SFAMBARI")
                            {
                                sonuc.SarfFireAmbariNo = excelReader.GetInt16(1);
                                continue;
                            }
                            else if (satirTipi == "UGAMBARI")
                            {
                                sonuc.UretimdenGirisAmbariNo = excelReader.GetInt16(1);
                                continue;
                            }

                            var satir = new ExceldenReceteSatirlariViewModel();
                            // Lower-casing lets "MAMUL", "Mamul" or "mamul" all select the same
                            // branch.
                            var turAdi = satirTipi.ToLower();

                            if (turAdi == "mamul")
                            {
                                // A product row opens a new group only when the last added row is
                                // not a product, so consecutive product rows share one recipe. For
                                // rows 3 mamul, 4 mamul, 5 sarf, 6 sarf, 7 mamul the references
                                // are 3, 3, 3, 3, 7. Header, skipped and failed rows are never
                                // added, so they do not break a group.
                                if (sonuc.ExcelSatirlari.Count == 0 || sonuc.ExcelSatirlari.Last().Tur != ExceldenReceteSatirTuru.Mamul)
                                {
                                    geciciReceteReferansi = excelSatirNo;
                                }
                                satir.GeciciReceteReferansi = geciciReceteReferansi;

                                satir.Tur = ExceldenReceteSatirTuru.Mamul;
                                // Each Sutun value is converted to a column index of the current
                                // row. GetString, GetValue and the Convert calls throw on cells of
                                // the wrong kind, and the row-level catch turns that into a
                                // message.
                                satir.Kod = excelReader.GetString(Convert.ToInt32(mamulTanimAlanlari[1].Sutun))?.Trim();
                                satir.Aciklama = excelReader.GetString(Convert.ToInt32(mamulTanimAlanlari[2].Sutun))?.Trim();
                                satir.Birim = excelReader.GetString(Convert.ToInt32(mamulTanimAlanlari[3].Sutun))?.Trim();
                                satir.Miktar = Convert.ToDouble(excelReader.GetValue((Convert.ToInt32(mamulTanimAlanlari[4].Sutun))));
                                satir.AmbarNo = Convert.ToInt16(excelReader.GetValue(Convert.ToInt16(mamulTanimAlanlari[5].Sutun)));
                                satir.RotaNo = Convert.ToInt32(excelReader.GetValue(Convert.ToInt32(mamulTanimAlanlari[6].Sutun)));
                                satir.ReceteKodu = excelReader.GetString(Convert.ToInt32(mamulTanimAlanlari[7].Sutun))?.Trim();
                                satir.OzelKod1 = excelReader.GetString(Convert.ToInt32(mamulTanimAlanlari[8].Sutun))?.Trim();
                                satir.OzelKod2 = excelReader.GetString(Convert.ToInt32(mamulTanimAlanlari[9].Sutun))?.Trim();
                                satir.OzelKod3 = excelReader.GetString(Convert.ToInt32(mamulTanimAlanlari[10].Sutun))?.Trim();

                                // True when no earlier row carries this group's reference, that
                                // is, for the first product row of the recipe.
                                bool ilkSatirMi = sonuc.ExcelSatirlari.Count == 0 || sonuc.ExcelSatirlari.Where(x => x.GeciciReceteReferansi == satir.GeciciReceteReferansi).Count() == 0;
                                // Only the first product row keeps a recipe code, falling back to
                                // its item code when the cell is blank; later product rows of the
                                // group get "". For example, a first row with Kod "M-100" and an
                                // empty recipe cell gets "M-100", while the second product row
                                // gets "".
                                satir.ReceteKodu = satir.ReceteKodu = ilkSatirMi ? string.IsNullOrWhiteSpace(satir.ReceteKodu) ? satir.Kod : satir.ReceteKodu : "";
                            }
                            else if (turAdi == "sarf" || turAdi == "hammadde" || turAdi == "masraf")
                            {
                                // Consumption and expense rows join the group opened by the latest
                                // product row.
                                satir.GeciciReceteReferansi = geciciReceteReferansi;

                                // "sarf" and "hammadde" both become Sarf rows; only "masraf"
                                // becomes an expense row.
                                satir.Tur = turAdi == "masraf" ? ExceldenReceteSatirTuru.Masraf : ExceldenReceteSatirTuru.Sarf;
                                // The consumption layout begins at definition index 2 and runs to
                                // index 13, so it does not share positions with the product
                                // layout.
                                satir.Kod = excelReader.GetString(Convert.ToInt32(sarfTanimAlanlari[2].Sutun))?.Trim();
                                satir.Aciklama = excelReader.GetString(Convert.ToInt32(sarfTanimAlanlari[3].Sutun))?.Trim();
                                satir.Birim = excelReader.GetString(Convert.ToInt32(sarfTanimAlanlari[4].Sutun))?.Trim();
                                satir.Miktar = Convert.ToDouble(excelReader.GetValue((Convert.ToInt32(sarfTanimAlanlari[5].Sutun))));
                                satir.BirimMaliyet = Convert.ToDouble(excelReader.GetValue((Convert.ToInt32(sarfTanimAlanlari[6].Sutun))));
                                satir.FireYuzde = Convert.ToDouble(excelReader.GetValue((Convert.ToInt32(sarfTanimAlanlari[7].Sutun))));
                                satir.FireMiktar = Convert.ToDouble(excelReader.GetValue((Convert.ToInt32(sarfTanimAlanlari[8].Sutun))));
                                satir.AmbarNo = Convert.ToInt16(excelReader.GetValue(Convert.ToInt16(sarfTanimAlanlari[9].Sutun)));
                                satir.MaliyetTuru = Convert.ToInt16(excelReader.GetValue((Convert.ToInt32(sarfTanimAlanlari[10].Sutun))));
                                satir.HareketOzelKodu = excelReader.GetString(Convert.ToInt32(sarfTanimAlanlari[11].Sutun))?.Trim();
                                satir.SarfOperasyonTanimlari = excelReader.GetString(Convert.ToInt32(sarfTanimAlanlari[12].Sutun))?.Trim();
                                // An empty cell reaches Convert.ToBoolean as null and becomes
                                // false; a numeric cell becomes true for any value other than 0.
                                satir.SevkiyatBilesenKontrol = Convert.ToBoolean(excelReader.GetValue((Convert.ToInt32(sarfTanimAlanlari[13].Sutun))));
                            }
                            else
                            {
                                // Rows with any other type are ignored without a message.
                                continue;
                            }

                            // The 1-based sheet row number is kept so validation messages can
                            // point back to the sheet.
                            satir.ExcelSatir = excelSatirNo;
                            sonuc.ExcelSatirlari.Add(satir);
                        }
                        catch (Exception ex)
                        {
                            // A failing row is logged and reported with its number, is not added,
                            // and reading continues with the next row.
                            _logger.LogError(ex, "Excel reçete satırı okunurken hata oluştu. SatirNo: {SatirNo}", excelSatirNo);
                            sonuc.Hatalar.Add($"Excel {excelSatirNo} satırında hata oluştu{Environment.NewLine}{ex.Message}");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures outside the row loop, such as opening the file, end the reading. The
                // rows read so far are kept, and validation still runs.
                _logger.LogError(ex, "Excel reçete dosyası okunurken hata oluştu");
                sonuc.Hatalar.Add($"Dosya okunurken hata oluştu: {ex.Message}");
            }

            OkunanReceteVeriKontrolüYap(sonuc, ilerleme, firmaNo);

            // OrderBy is stable, so rows keep their file order within the same group and type;
            // types follow the numeric order of the enum.
            sonuc.ExcelSatirlari = sonuc.ExcelSatirlari.OrderBy(x => x.GeciciReceteReferansi).ThenBy(x => x.Tur).ToList();

            return sonuc;
        }

        /// <summary>
        /// Checks the header numbers and every row against ERP and application data, adding
        /// messages to Hatalar and filling display strings, unit references and conversion factors
        /// on the rows. It also loads the item and expense dictionaries that ReceteleriOlustur
        /// reads. Rows with errors stay in the list.
        /// </summary>
        private void OkunanReceteVeriKontrolüYap(ExceldenReceteOkumaSonuc sonuc, IProgress<IlerlemeBilgisi> ilerleme, short firmaNo)
        {
            var db = _velnonix.ErpContext;

            var logoIsyerListesi = db.CAPIDIV.FirmaNoIleBul(firmaNo);
            var logoFabrikalar = db.CAPIFACTORY.FirmaNoIleBul(firmaNo);
            // Warehouses are filtered by the header division and factory, so each row's warehouse
            // must belong to that pair.
            var logoAmbarlar = db.CAPIWHOUSE.Bul(new AmbarFiltre { FirmaNo = firmaNo, IsyeriNo = sonuc.IsyeriNo, FabrikaNo = sonuc.FabrikaNo });
            // ToDictionary throws if two warehouses share the same NR.
            var ambarlarDict = logoAmbarlar.ToDictionary(x => x.NR);

            var logoIsyeri = logoIsyerListesi.Find(x => x.NR == sonuc.IsyeriNo);
            var logoFabrika = logoFabrikalar.Find(x => x.NR == sonuc.FabrikaNo);

            // The checks form a chain: the factory is only checked when the division exists, and
            // the two header warehouses only when both exist.
            if (logoIsyerListesi.Count == 0 || logoIsyeri is null)
            {
                sonuc.Hatalar.Add(sonuc.FirmaNo + " numaralı firmada, " + sonuc.IsyeriNo + " numaralı işyeri logo'da bulunamadı.");
            }
            else if (logoFabrikalar.Count == 0 || logoFabrika is null)
            {
                sonuc.Hatalar.Add(sonuc.IsyeriNo + " numaralı firmada, " + sonuc.FabrikaNo + " numaralı fabrika logo'da bulunamadı.");
            }
            else
            {
                // Display strings use a three-digit zero-padded number, so division 7 shows as
                // "007, " followed by its name. SeciliReceteleriDonustur reads the number back
                // from the first three characters of strings in this format.
                sonuc.Isyeri = logoIsyeri.NR.ToString("000") + ", " + logoIsyeri.NAME;
                sonuc.Fabrika = logoFabrika.NR.ToString("000") + ", " + logoFabrika.NAME;
                sonuc.Fabrika = logoFabrika.NR.ToString("000") + ", " + logoFabrika.NAME;

                if (ambarlarDict.TryGetValue(sonuc.UretimdenGirisAmbariNo, out var ugAmbar))
                {
                    sonuc.UretimdenGirisAmbari = ugAmbar.NR.ToString("000") + ", " + ugAmbar.NAME;
                }
                else
                {

                    sonuc.Hatalar.Add(sonuc.IsyeriNo + " numaralı işyeri " + sonuc.FabrikaNo + " numaralı fabrikada, " + sonuc.UretimdenGirisAmbariNo + " numaralı üretimden giriş ambarı logo'da bulunamadı.");
                }

                if (ambarlarDict.TryGetValue(sonuc.SarfFireAmbariNo, out var sfAmbar))
                {
                    sonuc.SarfFireAmbari = sfAmbar.NR.ToString("000") + ", " + sfAmbar.NAME;
                }
                else
                {
                    sonuc.Hatalar.Add(sonuc.IsyeriNo + " numaralı işyeri " + sonuc.FabrikaNo + " numaralı fabrikada, " + sonuc.SarfFireAmbariNo + " numaralı sarf/fire ambarı logo'da bulunamadı.");
                }
            }

            var firmaContext = db.GetFirmContext(firmaNo);

            var logoMalzemeler = firmaContext.ITEMS.Bul(new MalzemeFiltre());
            // ToDictionary throws ArgumentException on duplicate codes, which stops validation.
            _malzemelerDict = logoMalzemeler.ToDictionary(x => x.CODE);

            var tumMasraflar = _velnonix.MasrafDb.Bul(firmaNo, new MasrafFiltre());
            // Expense codes must be unique in the same way.
            _masraflarDict = tumMasraflar.ToDictionary(x => x.Kod);

            var malzemeBirimleri = firmaContext.UNITSETL.Bul(new BirimFiltre());
            // Units are grouped by unit set so that each item's set can be looked up in one step.
            var malzemeBirimlariDict = malzemeBirimleri.GroupBy(x => x.UNITSETREF).ToDictionary(y => y.Key, y => y.ToList());

            var tumRotalar = _velnonix.RotaDb.Listele();
            // Only route numbers are kept; product rows are checked against this list.
            var rotalar = tumRotalar.Select(x => x.No).ToList();

            var harOzelKodlar = _velnonix.HareketOzelKoduDb.Listele();
            // Movement special codes keyed by Kod, used to turn the code written in a consumption
            // row into an Id.
            var harOzelKodlarDict = harOzelKodlar.ToDictionary(x => x.Kod);

            int oncekiYuzde = -1;

            for (int i = 0; i < sonuc.ExcelSatirlari.Count; i++)
            {
                // Scales the index so that the last row reports 100. With 5 rows the steps are 0,
                // 25, 50, 75, 100, and Math.Max keeps a single row from dividing by zero.
                int yuzde = (int)((double)(i * 100) / Math.Max(sonuc.ExcelSatirlari.Count - 1, 1));

                if (yuzde != oncekiYuzde)
                {
                    var ilerlemeBilgisi = new IlerlemeBilgisi
                    {
                        SurecBilgisi = "Veriler Kontrol Ediliyor...",
                        Yuzde = yuzde,
                    };
                    ilerleme?.Report(ilerlemeBilgisi);
                }

                var satir = sonuc.ExcelSatirlari[i];

                var kod = sonuc.ExcelSatirlari[i].Kod;

                // Product and consumption rows share the item, quantity, warehouse and unit
                // checks; expense rows only have their own check further down.
                if (satir.Tur == ExceldenReceteSatirTuru.Mamul || satir.Tur == ExceldenReceteSatirTuru.Sarf)
                {
                    if (_malzemelerDict.TryGetValue(kod, out var logoMalzeme))
                    {
                        // An item marked passive is reported, and its unit is not resolved.
                        if (logoMalzeme.ACTIVE == ACTIVE.Pasif)
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , '" + kod + "' kodlu " + satir.Tur.ToDisplayString() + " logo'da kullanım dışında.");
                        }
                        else
                        {
                            if (malzemeBirimlariDict.TryGetValue(logoMalzeme.UNITSETREF, out var malzemeBirimlari))
                            {
                                // The unit code must match exactly, in the same case, a unit in
                                // the item's unit set. A match gives the row its unit reference
                                // and both conversion factors.
                                var birim = malzemeBirimlari.Find(x => x.CODE == satir.Birim);
                                if (birim is not null)
                                {
                                    satir.BirimId = birim.LOGICALREF;
                                    satir.Carpan1 = birim.CONVFACT1;
                                    satir.Carpan2 = birim.CONVFACT2;
                                }
                                else
                                {
                                    sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , '" + kod + "' kodlu " + satir.Tur.ToDisplayString() + " malzemesinde '" + satir.Birim + "' kodlu birim logo'da bulunamadı.");
                                }
                            }
                            else
                            {
                                sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , '" + kod + "' kodlu " + satir.Tur.ToDisplayString() + " malzemesinde birimler bulunamadı. Malzeme Birim seti Id :" + logoMalzeme.UNITSETREF);
                            }
                        }
                    }
                    else
                    {
                        sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , '" + kod + "' kodlu " + satir.Tur.ToDisplayString() + " logo'da bulunamadı.");
                    }

                    if (!ValidationHelper.IsNumeric(satir.Miktar))
                    {
                        sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , " + satir.Tur.ToDisplayString() + " miktar alanı hatalı.");
                    }
                    else
                    {
                        // Quantity must be strictly positive; 0 counts as an error.
                        if (Convert.ToDouble(satir.Miktar) <= 0)
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , " + satir.Tur.ToDisplayString() + " miktar alanı 0 dan büyük olmalıdır.");
                        }
                    }

                    if (!ValidationHelper.IsNumeric(satir.AmbarNo))
                    {
                        sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , " + (satir.Tur == ExceldenReceteSatirTuru.Mamul ? "üretimden giriş" : "sarf/fire") + " ambar numaralandırması hatalı.");
                    }
                    else
                    {
                        // The row's warehouse must be among the warehouses of the header division
                        // and factory.
                        if (ambarlarDict.TryGetValue(satir.AmbarNo, out var ambar))
                        {
                            satir.Ambar = ambar.NR.ToString("000") + ", " + ambar.NAME;
                        }
                        else
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " ," + sonuc.IsyeriNo + " numaralı işyeri " + sonuc.FabrikaNo + " numaralı fabrikada, " + satir.AmbarNo + " numaralı " + (satir.Tur == ExceldenReceteSatirTuru.Mamul ? "üretimden giriş" : "sarf/fire") + " ambarı logo'da bulunamadı.");
                        }
                    }

                    // Any row whose unit could not be resolved keeps BirimId 0, so a missing item,
                    // a passive item or an unknown unit also leads to this message as a second
                    // report.
                    if (satir.BirimId == 0)
                    {
                        sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , " + (satir.Tur == ExceldenReceteSatirTuru.Mamul ? "üretimden giriş " : "sarf/fire ") + satir.Birim + " birimine referansı ataması yapılamamış.(birimId=0)");
                    }

                    if (satir.Tur == ExceldenReceteSatirTuru.Mamul)
                    {
                        // Product rows must name a route number that exists in the route table.
                        if (satir.RotaNo.ToString() != "" && !ValidationHelper.IsNumeric(satir.RotaNo))
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , rota numaralandırması hatalı");
                        }
                        else if (rotalar.Count == 0 || !rotalar.Contains(satir.RotaNo))
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , " + satir.RotaNo + " rota numarası ile rota bulunamadı.");
                        }
                    }
                    else
                    {
                        if (!ValidationHelper.IsNumeric(satir.BirimMaliyet))
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , sarf birim maliyet numaralandırması hatalı.");
                        }

                        if (!ValidationHelper.IsNumeric(satir.FireYuzde))
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , sarf fire yüzde numaralandırması hatalı.");
                        }

                        if (!ValidationHelper.IsNumeric(satir.FireMiktar))
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , sarf fire miktar numaralandırması hatalı.");
                        }

                        if (!ValidationHelper.IsNumeric(satir.MaliyetTuru))
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , sarf maliyet türü numaralandırması hatalı.");
                        }

                        // The movement special code is optional; when it is given, it must exist
                        // and its Id is stored on the row.
                        if (!string.IsNullOrWhiteSpace(satir.HareketOzelKodu))
                        {
                            if (harOzelKodlarDict.TryGetValue(satir.HareketOzelKodu, out var harOzKodu))
                            {
                                satir.HareketOzelKodId = harOzKodu.Id;
                            }
                            else
                            {
                                sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , '" + satir.HareketOzelKodu + "' kodlu hareket özel kodu bulunamadı.");
                            }
                        }

                        // The operation list is optional; when it is given, it must pass
                        // SarfTanimKontrol.
                        if (!string.IsNullOrWhiteSpace(satir.SarfOperasyonTanimlari))
                        {
                            if (!SarfTanimKontrol(satir.SarfOperasyonTanimlari))
                            {
                                sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , sarf operasyon numaralandırması hatalı.");
                            }
                        }
                    }

                }
                else if (satir.Tur == ExceldenReceteSatirTuru.Masraf)
                {
                    // Expense rows are only checked for an existing code and a positive quantity;
                    // their unit and cost come from the expense record when the recipe is created.
                    if (!_masraflarDict.ContainsKey(kod))
                    {
                        sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , '" + kod + "' kodlu masraf ilgili firmada bulunamadı.");
                    }
                    else
                    {
                        if (Convert.ToDouble(satir.Miktar) <= 0)
                        {
                            sonuc.Hatalar.Add("Satır: " + satir.ExcelSatir + " , " + (satir.Tur.ToDisplayString()) + " miktar alanı 0 dan büyük olmalıdır.");
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Builds and saves one recipe for each entry of sonuc.GeciciReceteler, taking its rows
        /// from ExcelSatirlari by reference. It does not look at Hatalar, but it reads the item and
        /// expense dictionaries by code, so a code that is missing there throws. Skipped recipes
        /// add a message and the loop goes on.
        /// </summary>
        public void ReceteleriOlustur(ExceldenReceteOkumaSonuc sonuc, int kullaniciId, short firmaNo, short donemNo, IProgress<IlerlemeBilgisi> ilerleme)
        {
            var rotaPlanlari = _velnonix.RotaPlaniDb.Listele();
            var aktifVt = _velnonix.DosyaVtDb.AktifDosyaVeritabaniBul();
            // Both calculation settings come from system settings and are the same for every
            // recipe created in this call.
            var mamulSarfHesaplaYon = _velnonix.SistemAyarlari.SarftanMamulMiktariHesapla == true ? MamulSarfHesaplamaYonu.SarftanMamulHesapla : MamulSarfHesaplamaYonu.MamuldenSarfHesapla;
            var mamuldenSarfHesaplamaTuru = (int)_velnonix.SistemAyarlari.MamulSarfHesaplamaTuru;

            // Existing recipe codes of the firm; codes saved during this loop are added to it, so
            // a code repeated within the same batch is also rejected.
            var receteKodlari = _velnonix.ReceteDb.Bul(firmaNo, new ReceteFiltre()).Select(x => x.ReceteKodu).ToList();

            int receteSayisi = sonuc.GeciciReceteler.Count;

            int sayac = 0;
            int oncekiYuzde = -1;

            foreach (var receteSatir in sonuc.GeciciReceteler)
            {
                sayac++;
                // Same tenth-step progress as in reading; with no entries the loop body never
                // runs, so the division is never reached.
                int yuzde = (sayac * 10) / receteSayisi;

                if (yuzde != oncekiYuzde)
                {
                    var ilerlemeBilgisi = new IlerlemeBilgisi
                    {
                        SurecBilgisi = "Reçeteler Oluşturuluyor...",
                        Yuzde = yuzde * 10,
                    };
                    ilerleme?.Report(ilerlemeBilgisi);
                }

                // Product rows of this recipe, in the sorted file order.
                var receteMamulSatirlar = sonuc.ExcelSatirlari.Where(x => x.GeciciReceteReferansi == receteSatir.GeciciReceteReferansi
                                                                       && x.Tur == ExceldenReceteSatirTuru.Mamul).ToList();

                // Every other row, consumption and expense alike, is treated as a consumption
                // line.
                var receteSarfSatirlar = sonuc.ExcelSatirlari.Where(x => x.GeciciReceteReferansi == receteSatir.GeciciReceteReferansi
                                                                       && x.Tur != ExceldenReceteSatirTuru.Mamul).ToList();

                // A recipe is skipped if its code already exists, if it has no product rows, if it
                // has no consumption rows, or, below, if its route has no route plan.
                if (receteKodlari.Contains(receteSatir.ReceteKodu))
                {
                    sonuc.Hatalar.Add("'" + receteSatir.ReceteKodu + "' kodlu reçete firmada bulunmaktadır");
                    continue;
                }
                else if (receteMamulSatirlar.Count == 0)
                {
                    sonuc.Hatalar.Add("'" + receteSatir.ReceteKodu + "' kodlu reçetenin mamul satırları bulunamadı");
                    continue;
                }
                else if (receteSarfSatirlar.Count == 0)
                {
                    sonuc.Hatalar.Add("'" + receteSatir.ReceteKodu + "' kodlu reçetenin hammadde satırları bulunamadı");
                    continue;
                }

                // The first product row supplies the route number and the three special codes for
                // the whole recipe.
                var receteBilgi = receteMamulSatirlar.First();
                var rotaPlaniBilgisi = rotaPlanlari.Find(x => x.RotaNo == receteBilgi.RotaNo);

                if (rotaPlaniBilgisi == null)
                {
                    sonuc.Hatalar.Add("'" + receteSatir.ReceteKodu + "' kodlu reçeteye tanımlı, " + receteBilgi.RotaNo + " numaralı rota bulunamadı.");
                    continue;
                }

                var recete = new ReceteDTO();
                // The manager receives the recipe object and the user, firm and period; route
                // plans are loaded into it and its line calculation runs after all rows have been
                // assigned.
                var ydm = new ReceteKayitManager(_velnonix, recete, kullaniciId, firmaNo, donemNo);

                recete.KayitTarihi = DateTime.Now;
                recete.ReceteKodu = receteSatir.ReceteKodu;
                recete.ReceteAciklamasi = receteSatir.Aciklama;
                recete.OzelKod1 = receteBilgi.OzelKod1;
                recete.OzelKod2 = receteBilgi.OzelKod2;
                recete.OzelKod3 = receteBilgi.OzelKod3;
                recete.FirmaNo = sonuc.FirmaNo.ToString();
                recete.IsyeriNo = sonuc.IsyeriNo;
                recete.Isyeri = sonuc.Isyeri;
                recete.Fabrika = sonuc.Fabrika;
                recete.UretimAmbarNo = sonuc.UretimdenGirisAmbariNo;
                recete.UretimAmbari = sonuc.UretimdenGirisAmbari;
                recete.SarfFireAmbari = sonuc.SarfFireAmbari;
                recete.ParaBirimiTur = (short)_velnonix.SistemAyarlari.ParaBirimiSatirlar;
                recete.ReceteOnayi = true;
                recete.ReceteOnayAciklamasi = string.Empty;
                recete.DosyaVeritabani = aktifVt;
                recete.MamulSarfHesaplamaYonu = mamulSarfHesaplaYon;
                recete.MamuldenSarfHesaplamaTuru = mamuldenSarfHesaplamaTuru;
                recete.UrunAgaciOlustur = true;

                var mamullerDTO = new List<ReceteMamulDTO>();
                var sarflarDTO = new List<ReceteSarfDTO>();
                recete.RotaPlanlari = new List<ReceteRotaPlani>();
                // The route plan rows of the chosen route are mapped to recipe route plans and
                // loaded through the manager.
                var rotaPlaniList = RotaPlaniMapper.RotaPlaniViewListToReceteRotaPlaniList(_velnonix.RotaPlaniDb.RotaPlaniSecViewBul(rotaPlaniBilgisi.RotaId));
                ydm.ReceteRotaPlaniYukle(rotaPlaniList);

                int iSira = 0;
                bool anaMamul = true;
                foreach (var mamulSatir in receteMamulSatirlar)
                {
                    var mamul = new ReceteMamulDTO();

                    mamul.Miktar = mamulSatir.Miktar;
                    mamul.Birim = mamulSatir.Birim;
                    mamul.BirimId = mamulSatir.BirimId;
                    mamul.Ambar = mamulSatir.Ambar;
                    mamul.Carpan1 = mamulSatir.Carpan1;
                    mamul.Carpan2 = mamulSatir.Carpan2;
                    // The first product row gets the whole cost distribution (100) and every other
                    // product row gets 0.
                    mamul.MaliyetDagitimOrani = anaMamul ? 100 : 0;

                    // Each product line takes its ERP reference, names, unit set and type codes
                    // from the item dictionary.
                    var mamulBilgi = _malzemelerDict[mamulSatir.Kod];

                    // Product lines are numbered 0, 1, 2 in row order.
                    mamul.IslemSira = iSira++;
                    mamul.MamulERPId = mamulBilgi.LOGICALREF;
                    mamul.MamulKodu = mamulBilgi.CODE;
                    mamul.MamulAciklamasi = mamulBilgi.NAME;
                    mamul.MamulAciklamasi2 = mamulBilgi.NAME3;
                    mamul.MamulAciklamasi3 = mamulBilgi.NAME4;
                    mamul.BirimSetiId = mamulBilgi.UNITSETREF;
                    mamul.MiktarOran = 0;
                    mamul.MalzemeIzlemeTuru = (MalzemeIzlemeTuru)mamulBilgi.TRACKTYPE;
                    mamul.MalzemeTuru = (MalzemeTuru)mamulBilgi.CARDTYPE;

                    mamullerDTO.Add(mamul);
                    if (anaMamul) anaMamul = false;
                }

                foreach (var receteSarfSatir in receteSarfSatirlar)
                {
                    var sarf = new ReceteSarfDTO();

                    sarf.Miktar = receteSarfSatir.Miktar;
                    // Foreign-currency amounts start at zero and take the currency type from the
                    // production currency setting.
                    sarf.BirimMaliyetDoviz = 0;
                    sarf.MaliyetDoviz = 0;
                    sarf.DovizTarihi = DateTime.Now;
                    sarf.DovizTuru = (short)_velnonix.SistemAyarlari.UretimDovizTuru;
                    sarf.MarkUp = MarkupTuru.Yok;
                    sarf.MarkUpOrani = 0;

                    if (receteSarfSatir.Tur == ExceldenReceteSatirTuru.Sarf)
                    {
                        sarf.Tur = SarfTuru.Malzeme;
                        sarf.Birim = receteSarfSatir.Birim;
                        sarf.BirimId = receteSarfSatir.BirimId;
                        sarf.BirimMaliyet = receteSarfSatir.BirimMaliyet;
                        // Line cost is quantity times unit cost, for example 4 × 2.5 = 10.
                        sarf.Maliyet = receteSarfSatir.Miktar * receteSarfSatir.BirimMaliyet;
                        sarf.FireMiktari = receteSarfSatir.FireMiktar;
                        sarf.FireOrani = receteSarfSatir.FireYuzde;
                        sarf.Ambar = receteSarfSatir.Ambar;
                        sarf.MaliyetTuru = (SarfMaliyetTuru)receteSarfSatir.MaliyetTuru;
                        sarf.Carpan1 = receteSarfSatir.Carpan1;
                        sarf.Carpan2 = receteSarfSatir.Carpan2;
                        sarf.HareketOzelKodId = receteSarfSatir.HareketOzelKodId;
                        sarf.SarfOperasyonTanimlari = receteSarfSatir.SarfOperasyonTanimlari;
                        sarf.SevkiyatBilesenKontrol = receteSarfSatir.SevkiyatBilesenKontrol;

                        var sarfBilgi = _malzemelerDict[receteSarfSatir.Kod];

                        sarf.SarfERPId = sarfBilgi.LOGICALREF;
                        sarf.SarfKodu = sarfBilgi.CODE;
                        sarf.SarfAciklamasi = sarfBilgi.NAME;
                        sarf.SarfAciklamasi2 = sarfBilgi.NAME3;
                        sarf.SarfAciklamasi3 = sarfBilgi.NAME4;
                        sarf.BirimSetiId = sarfBilgi.UNITSETREF;
                        sarf.MalzemeIzlemeTuru = (MalzemeIzlemeTuru)sarfBilgi.TRACKTYPE;
                        sarf.MalzemeTuru = (MalzemeTuru)sarfBilgi.CARDTYPE;
                    }
                    else
                    {
                        // Expense lines take their code, description, unit, amount and markup from
                        // the expense record; the amount is both unit cost and cost.
                        var masrafBilgi = _masraflarDict[receteSarfSatir.Kod];

                        sarf.SarfERPId = masrafBilgi.Id;
                        sarf.Tur = SarfTuru.Masraf;
                        sarf.SarfKodu = masrafBilgi.Kod;
                        sarf.SarfAciklamasi = masrafBilgi.Aciklama;
                        sarf.Birim = masrafBilgi.Birim;
                        sarf.BirimMaliyet = masrafBilgi.Tutar;
                        sarf.Maliyet = masrafBilgi.Tutar;
                        sarf.MarkUp = masrafBilgi.MarkupTuru;
                        sarf.MarkUpOrani = masrafBilgi.MarkupOrani;

                        // The recipe's accounting counter-account is taken from the expense row,
                        // so when a recipe has several expense rows the last one wins.
                        recete.MuhasebeKarsiHesapId = masrafBilgi.MuhasebeHesapPlaniId;
                        recete.MuhasebeKarsiHesapKodu = masrafBilgi.MuhasebeHesapPlaniKodu;
                        recete.MuhasebeKarsiHesapAciklamasi = masrafBilgi.MuhasebeHesapPlaniAciklamasi;
                    }

                    sarflarDTO.Add(sarf);
                }

                recete.MamullerDTO = mamullerDTO;
                // Only the entry at position 1 of GeciciReceteler keeps its consumption lines in
                // file order; for every later entry the order is reversed. The counter also counts
                // entries that were skipped above.
                recete.SarflarDTO = sayac <= 1 ? sarflarDTO : sarflarDTO.AsEnumerable().Reverse().ToList();

                // Lines are calculated after products and consumptions are assigned and before the
                // save.
                ydm.SatirlariHesapla();

                _velnonix.ServiceContext.ReceteKayitService.YeniKaydet(recete, kullaniciId);

                // Recording the saved code makes a later entry with the same code fall into the
                // "already exists" branch.
                receteKodlari.Add(recete.ReceteKodu);
            }
        }

        /// <summary>
        /// Turns a comma-separated list of operation numbers into the matching operation Ids of a
        /// route plan. Numbers not in the plan are dropped. For a plan mapping 5 to Id 12 and 7 to
        /// Id 19, the input "5,7,9" returns "12,19".
        /// </summary>
        public string SarfOperasyonTanimlariniAl(string okunanDeger, List<RotaPlani> rotaPlani)
        {
            var tanimlar = new List<string>();
            // ToDictionary throws if the plan has two entries with the same operation number.
            var rotaPlaniDict = rotaPlani.ToDictionary(x => x.OperasyonNo);

            // Duplicates are removed before lookup, so "5,5,7" yields two Ids. An item that is not
            // a number makes Convert.ToInt32 throw.
            foreach (var item in okunanDeger.Split(',').Distinct().ToList())
            {
                if (rotaPlaniDict.TryGetValue(Convert.ToInt32(item), out var rota))
                {
                    tanimlar.Add(rota.OperasyonId.ToString());
                }
            }

            return string.Join(",", tanimlar);
        }
        /// <summary>
        /// Accepts one or more digit groups separated by single commas with no spaces: "5" and
        /// "5,7,8" pass, while "5, 7", "5," and "" fail.
        /// </summary>
        private static bool SarfTanimKontrol(string deger)
        {
            string pattern =
            @"^\d+(,\d+)*$";

            return Regex.IsMatch(deger, pattern);
        }

        // Excel'e Aktar (ClosedXML ile)
        public string ReceteleriExceleAktar(List<int> seciliReceteIdleri, string sablonDosyaYolu, string ciktiDosyaYolu)
        {
            // Stays empty on success; on a failed save it holds the exception message.
            string islemSonucu = "";
            // Rows and header numbers are rebuilt from the selected saved recipes in the same
            // model that reading produces.
            ExceldenReceteOkumaSonuc satirlar = SeciliReceteleriDonustur(seciliReceteIdleri);

            // 1) ClosedXML ile şablon açılıyor
            using (var workbook = new XLWorkbook(sablonDosyaYolu))
            {
                // 2) İlk sayfa seçiliyor (XLWorkbook'ta worksheet index 1 tabanlıdır)
                var worksheet = workbook.Worksheet(1);

                // 3) Önce yazılacak A8:R36 aralığı temizleniyor.
                worksheet.Range("A8:R36").Clear(XLClearOptions.All);

                // 4) Başlık bilgileri
                worksheet.Cell(2, 2).Value = satirlar.IsyeriNo;
                worksheet.Cell(3, 2).Value = satirlar.FabrikaNo;
                worksheet.Cell(4, 2).Value = satirlar.SarfFireAmbariNo;
                worksheet.Cell(5, 2).Value = satirlar.UretimdenGirisAmbariNo;

                // 5) Satırlar şablonda 8. satırdan itibaren yazılıyor.
                int satirIndex = 8;
                foreach (var satir in satirlar.ExcelSatirlari)
                {
                    // Blank separator rows, which SeciliReceteleriDonustur adds after each recipe,
                    // leave an empty sheet row between recipes. Rows beyond 36 are written outside
                    // the cleared block.
                    if (string.IsNullOrWhiteSpace(satir.Kod))
                    {
                        satirIndex++;
                        continue;
                    }

                    // Sütun sıralaması:
                    // A: Tür (MAMUL/SARF/MASRAF)
                    // B: Kod
                    // C: Açıklama
                    // D: Birim
                    // E: Miktar
                    // F: Birim Maliyeti
                    // G: Fire Yüzde
                    // H: Fire Miktar
                    // I: Ambar
                    // J: Maliyet Türü
                    // K: Rota
                    // L: HareketOzelKod
                    // M: ReceteKodu
                    // N: OzelKod1
                    // O: OzelKod2
                    // P: OzelKod3
                    // Q: OperasyonTanimlari
                    // R: Sevkiyat Bileşen Kontrol

                    worksheet.Cell(satirIndex, 1).Value = satir.Tur.ToDisplayString().ToUpper();
                    worksheet.Cell(satirIndex, 2).SetValue(satir.Kod);
                    worksheet.Cell(satirIndex, 3).Value = satir.Aciklama;
                    worksheet.Cell(satirIndex, 4).Value = satir.Birim;
                    worksheet.Cell(satirIndex, 5).Value = satir.Miktar;
                    worksheet.Cell(satirIndex, 6).Value = satir.BirimMaliyet;
                    worksheet.Cell(satirIndex, 7).Value = satir.FireYuzde;
                    worksheet.Cell(satirIndex, 8).Value = satir.FireMiktar;
                    worksheet.Cell(satirIndex, 9).Value = satir.AmbarNo;
                    worksheet.Cell(satirIndex, 10).Value = satir.MaliyetTuru;
                    worksheet.Cell(satirIndex, 11).Value = satir.RotaNo;
                    worksheet.Cell(satirIndex, 12).Value = satir.HareketOzelKodu;
                    worksheet.Cell(satirIndex, 13).Value = satir.ReceteKodu;
                    worksheet.Cell(satirIndex, 14).Value = satir.OzelKod1;
                    worksheet.Cell(satirIndex, 15).Value = satir.OzelKod2;
                    worksheet.Cell(satirIndex, 16).Value = satir.OzelKod3;
                    worksheet.Cell(satirIndex, 17).SetValue(satir.SarfOperasyonTanimlari);
                    // The boolean is written as 1 or 0.
                    worksheet.Cell(satirIndex, 18).Value = satir.SevkiyatBilesenKontrol == true ? 1 : 0;

                    satirIndex++;
                }

                // 6) Sütun genişlikleri otomatik ayarlanıyor
                worksheet.Columns().AdjustToContents();

                // 7) ciktiDosyaYolu'na kaydediliyor
                try
                {
                    // Only the save is guarded; if opening the template or writing cells fails,
                    // the exception reaches the caller.
                    workbook.SaveAs(ciktiDosyaYolu);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Reçeteler Excel'e aktarılırken hata oluştu. CiktiDosyaYolu: {CiktiDosyaYolu}", ciktiDosyaYolu);
                    islemSonucu = ex.Message;
                }

                return islemSonucu;
            }
        }

        /// <summary>
        /// Converts saved recipes into sheet rows: product rows, then consumption and expense rows,
        /// then one blank separator row per recipe. Header numbers come from the first recipe only.
        /// </summary>
        private ExceldenReceteOkumaSonuc SeciliReceteleriDonustur(List<int> seciliReceteIdleri)
        {
            var result = new ExceldenReceteOkumaSonuc();
            var ilkReceteEklendiMi = false;
            var excelSatirlari = new List<ExceldenReceteSatirlariViewModel>();
            foreach (var receteId in seciliReceteIdleri)
            {
                var recete = _velnonix.ReceteDb.IdIleBul(receteId);
                // First throws if a recipe has no route plan; every row of the recipe gets this
                // route number.
                var rotaNo = recete.RotaPlanlari.First().RotaNo;

                foreach (var mamul in recete.Mamuller)
                {
                    ExceldenReceteSatirlariViewModel satir = new ExceldenReceteSatirlariViewModel();
                    satir.Tur = ExceldenReceteSatirTuru.Mamul;
                    satir.Kod = mamul.MamulKodu;
                    satir.Aciklama = mamul.MamulAciklamasi;
                    satir.Birim = mamul.Birim;
                    satir.Miktar = mamul.Miktar;
                    // Unit cost is rebuilt as cost over quantity, rounded to two places: a cost of
                    // 125 for 3 units gives 41.67.
                    satir.BirimMaliyet = Math.Round((mamul.Maliyet / mamul.Miktar), 2);
                    satir.FireYuzde = 0;
                    satir.FireMiktar = 0;
                    // The warehouse number is parsed from the first three characters of the "000,
                    // name" display string, so "007, ..." gives 7.
                    satir.AmbarNo = Convert.ToInt16(mamul.Ambar.Substring(0, 3));
                    satir.MaliyetTuru = 0;
                    satir.RotaNo = rotaNo;
                    satir.ReceteKodu = recete.ReceteKodu;
                    satir.OzelKod1 = recete.OzelKod1;
                    satir.OzelKod2 = recete.OzelKod2;
                    satir.OzelKod3 = recete.OzelKod3;

                    excelSatirlari.Add(satir);
                }

                // Operation assignments saved for this recipe, filtered below by each consumption
                // line's ERP reference.
                var sarfOperasyonlar = _velnonix.SarfOperasyonTanimDb.Bul(SarfOperasyonTanimTur.Recete, new SarfOperasyonTanimFiltre { KayitId = recete.Id });

                foreach (var sarf in recete.Sarflar)
                {
                    ExceldenReceteSatirlariViewModel satir = new ExceldenReceteSatirlariViewModel();
                    satir.Tur = sarf.Tur == SarfTuru.Malzeme ? ExceldenReceteSatirTuru.Sarf : ExceldenReceteSatirTuru.Masraf;
                    satir.Kod = sarf.SarfKodu;
                    satir.Aciklama = sarf.SarfAciklamasi;
                    satir.Birim = sarf.Birim;
                    satir.Miktar = sarf.Miktar;
                    satir.BirimMaliyet = sarf.BirimMaliyet;
                    satir.FireYuzde = sarf.FireOrani;
                    satir.FireMiktar = sarf.FireMiktari;
                    // Expense lines have no warehouse, so their AmbarNo keeps its default.
                    if (sarf.Tur == SarfTuru.Malzeme) satir.AmbarNo = Convert.ToInt16(sarf.Ambar.Substring(0, 3));
                    satir.MaliyetTuru = (short)sarf.MaliyetTuru;

                    // Only item consumption lines carry operations; their saved operation Ids are
                    // turned back into route operation numbers.
                    if (sarfOperasyonlar.Count > 0 && sarf.Tur == SarfTuru.Malzeme)
                    {
                        var sarfOperasyon = sarfOperasyonlar.Where(x => x.SarfErpId == sarf.SarfERPId).ToList();
                        if (sarfOperasyon.Count > 0) satir.SarfOperasyonTanimlari = SarfOperasyonNoListesiAl(sarfOperasyon, recete.RotaPlanlari);
                    }

                    satir.SevkiyatBilesenKontrol = sarf.SevkiyatBilesenKontrol;

                    excelSatirlari.Add(satir);
                }

                // Header numbers are taken from the first recipe; factory and waste warehouse are
                // parsed from their display strings in the same way as the row warehouses.
                if (!ilkReceteEklendiMi)
                {
                    result.IsyeriNo = Convert.ToInt16(recete.IsyeriNo);
                    result.FabrikaNo = Convert.ToInt16(recete.Fabrika.Substring(0, 3));
                    result.SarfFireAmbariNo = Convert.ToInt16(recete.SarfFireAmbari.Substring(0, 3));
                    result.UretimdenGirisAmbariNo = Convert.ToInt16(recete.UretimAmbarNo);
                    ilkReceteEklendiMi = true;
                }

                // An empty row with no code marks the end of a recipe and becomes a blank line in
                // the export.
                excelSatirlari.Add(new ExceldenReceteSatirlariViewModel { });
            }


            result.ExcelSatirlari = excelSatirlari;
            return result;
        }

        /// <summary>
        /// Reverse of SarfOperasyonTanimlariniAl: maps saved operation Ids to operation numbers of
        /// the recipe's route plan. Ids that are not in the plan are dropped, and a repeated Id is
        /// kept as often as it appears.
        /// </summary>
        private string SarfOperasyonNoListesiAl(List<SarfOperasyonTanim> tanimlar, List<ReceteRotaPlani> rotaPlani)
        {
            List<string> operasyonlar = new();
            // ToDictionary throws if the route plan has two entries with the same operation Id.
            var rotaPlaniDict = rotaPlani.ToDictionary(x => x.OperasyonId);

            foreach (var item in tanimlar)
            {
                if (rotaPlaniDict.TryGetValue(item.OperasyonId, out var rota))
                {
                    operasyonlar.Add(rota.OperasyonNo.ToString());
                }
            }

            return string.Join(",", operasyonlar); // Örn: "5,7,8"
        }
    }

}
