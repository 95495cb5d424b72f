/*
 * Shapes for reading recipes from a spreadsheet. ExceldenReceteOkumaSonuc holds header numbers and
 * names for the firm, workplace, factory and two warehouses, plus three lists: the rows read, a
 * second list of the same row type, and error texts. ExceldenReceteSatirlariViewModel is one row,
 * tied to its recipe by ReceteKodu and typed by Tur, with quantity, cost, unit multipliers, scrap
 * values and warehouse fields. Both constructors create empty strings and lists, so a new result
 * can be filled by adding items without null checks.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    /// <summary>
    /// Each numeric field has a matching name field. Only the names are initialised, and the
    /// numbers start at zero.
    /// </summary>
    public class ExceldenReceteOkumaSonuc
    {
        public short FirmaNo { get; set; }
        public short IsyeriNo { get; set; }
        public string Isyeri { get; set; }
        public short FabrikaNo { get; set; }
        public string Fabrika { get; set; }
        public short SarfFireAmbariNo { get; set; }
        public string SarfFireAmbari { get; set; }
        public short UretimdenGirisAmbariNo { get; set; }
        public string UretimdenGirisAmbari { get; set; }
        public List<ExceldenReceteSatirlariViewModel> ExcelSatirlari { get; set; }
        public List<ExceldenReceteSatirlariViewModel> GeciciReceteler { get; set; }
        /// <summary>
        /// Messages gathered during reading. An empty list is the only signal here that no message
        /// was recorded.
        /// </summary>
        public List<string> Hatalar { get; set; }

        public ExceldenReceteOkumaSonuc()
        {
            Isyeri = string.Empty;
            Fabrika = string.Empty;
            SarfFireAmbari = string.Empty;
            UretimdenGirisAmbari = string.Empty;
            ExcelSatirlari = new List<ExceldenReceteSatirlariViewModel>();
            GeciciReceteler = new List<ExceldenReceteSatirlariViewModel>();
            Hatalar = new List<string>();
        }
    }

    /// <summary>
    /// Numeric fields, ids included, start at zero. Zero is indistinguishable from a value that was
    /// never set.
    /// </summary>
    public class ExceldenReceteSatirlariViewModel
    {
        public int ExcelSatir { get; set; }
        public string ReceteKodu { get; set; }
        public int RotaNo { get; set; }
        public string OzelKod1 { get; set; }
        public string OzelKod2 { get; set; }
        public string OzelKod3 { get; set; }
        public double MaliyetDagitimOrani { get; set; }
        public int GeciciReceteReferansi { get; set; }
        public ExceldenReceteSatirTuru Tur { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        public double BirimMaliyet { get; set; }
        public short AmbarNo { get; set; }
        public string Ambar { get; set; }
        /// <summary>
        /// Two multipliers stored as plain values for each row. No conversion happens in this
        /// class.
        /// </summary>
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public double FireYuzde { get; set; }
        public double FireMiktar { get; set; }
        public short MaliyetTuru { get; set; }
        public int HareketOzelKodId { get; set; }
        public string HareketOzelKodu { get; set; }
        public string SarfOperasyonTanimlari { get; set; }
        public bool SevkiyatBilesenKontrol { get; set; }
        public int MasrafKarsiHesapPlanId { get; set; }

        /// <summary>
        /// Every string property here starts as an empty string rather than null.
        /// </summary>
        public ExceldenReceteSatirlariViewModel()
        {
            ReceteKodu = string.Empty;
            OzelKod1 = string.Empty;
            OzelKod2 = string.Empty;
            OzelKod3 = string.Empty;
            Kod = string.Empty;
            Aciklama = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            HareketOzelKodu = string.Empty;
            SarfOperasyonTanimlari = string.Empty;
        }
    }
}
