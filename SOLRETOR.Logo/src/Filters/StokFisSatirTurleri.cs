using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// The values are shorts compared against stored codes. The number in each Display name is only
    /// a label, so change the numeric value, not the text, when matching the database.
    /// </summary>
    public enum StokFisSatirTurleri : short
    {
        [Display(Name = "(01) Satinalma İrsaliyesi")]
        SatinalmaFaturasi = 1,

        [Display(Name = "(04) Alinan Hizmet Faturasi")]
        AlinanHizmetFaturasi = 4,

        [Display(Name = "(07) Parakende Satış Faturasi")]
        ParekendeSatisFaturasi = 7,

        [Display(Name = "(08) Toptan Satış Faturasi")]
        ToptanSatisFaturasi = 8,

        [Display(Name = "(09) Verilen Hizmet Faturasi")]
        VerilenHizmetFaturasi = 9,

        [Display(Name = "(11) Fire Fişi")]
        FireFisi = 11,

        /// <summary>
        /// The label says (13) but the value is 12, so filtering uses 12.
        /// </summary>
        [Display(Name = "(13) Sarf Fişi")]
        SarfFisi = 12,

        /// <summary>
        /// Shares the (13) label with SarfFisi. Only the numeric value tells them apart.
        /// </summary>
        [Display(Name = "(13) Üretimden Giriş Fişi")]
        UretimdenGirisFisi = 13,

        [Display(Name = "(14) Devir Fişi")]
        DevirFisi = 14,

        [Display(Name = "(25) Ambar Fişi")]
        AmbarFisi = 25,

        [Display(Name = "(26) Müstahsil Makbuzu")]
        MustahsilMakbuzu = 26,
        // Dispatch and invoice lines of one kind share the line code: purchase 1, wholesale sales 8.
        Mal_Alim_Irsaliyesi = SatinalmaFaturasi,
        Mal_Alim_Faturasi = SatinalmaFaturasi,
        Satis_Irsaliyesi = ToptanSatisFaturasi,
        Satis_Faturasi = ToptanSatisFaturasi,
        // Names used by the cost services of other parts. Returns come in as wholesale sales
        // returns (3); closing stock is carried over with the carry-over slip.
        Satinalma = SatinalmaFaturasi,
        SatinalmaIrsaliyesi = SatinalmaFaturasi,
        Ambar = AmbarFisi,
        KapanisFisi = DevirFisi,
        SrvYoldanCikmaIrsaliyesi = UretimdenGirisFisi,
        IadeIrsaliye = 3
    }
}
