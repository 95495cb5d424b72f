/*
 * MRP default for how far requirements are prepared: only the selected product, down to the second
 * or third level, or all semi-finished items to be produced, as int 0 to 3.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MrpOnDegerAyar : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Sadece Seçilen Mamül/Yarımamül İhtiyaçlarını Hazırla (1.Kademe)")] SecilenMamulIhtiyaclari = 0,
        [Display(Name = "2. Kademe Mamül/Yarımamül İhtiyaçlarını da Hazırla")]              IkinciKademeMamulIhtiyaclari = 1,
        [Display(Name = "3. Kademe Mamül/Yarımamül İhtiyaçlarını da Hazırla")]              UcuncuKademeMamulIhtiyaclari = 2,
        [Display(Name = "Üretilecek Tüm Yarımamül İhtiyaçlarını da Hazırla")]               UretilecekYarimamulIhtiyaclariDa = 3
    }
}
