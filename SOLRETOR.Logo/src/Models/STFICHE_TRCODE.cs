using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Defines the transaction codes (`TRCODE`) used in Logo ERP for stock slips (`STFICHE`) and invoices (`INVOICE`).
    /// This enum categorizes various stock movements and financial documents based on their transaction type.
    /// </summary>
    public enum STFICHE_TRCODE : short
    {
        /// <summary>
        /// Satınalma İrsaliyesi (Purchase Delivery Note)
        /// </summary>
        [Display(Name = "Satınalma İrsaliyesi")]
        SatinalmaIrsaliyesi = 1,

        /// <summary>
        /// Perakende Satış İade İrsaliyesi (Retail Sales Return Delivery Note)
        /// </summary>
        [Display(Name = "Perakende Satış İade İrsaliyesi")]
        PerakendeSatisIadeIrsaliyesi = 2,

        /// <summary>
        /// Toptan Satış İade İrsaliyesi (Wholesale Sales Return Delivery Note)
        /// </summary>
        [Display(Name = "Toptan Satış İade İrsaliyesi")]
        ToptanSatisIadeIrsaliyesi = 3,

        /// <summary>
        /// Konsinye Çıkış İade İrsaliyesi (Consignment Outbound Return Delivery Note)
        /// </summary>
        [Display(Name = "Konsinye Çıkış İade İrsaliyesi")]
        KonsinyeCikisIadeIrsaliyesi = 4,

        /// <summary>
        /// Konsinye Giriş İrsaliyesi (Consignment Inbound Delivery Note)
        /// </summary>
        [Display(Name = "Konsinye Giriş İrsaliyesi")]
        KonsinyeGirisIrsaliyesi = 5,

        /// <summary>
        /// Satınalma İade İrsaliyesi (Purchase Return Delivery Note)
        /// </summary>
        [Display(Name = "Satınalma İade İrsaliyesi")]
        SatinalmaIadeIrsaliyesi = 6,

        /// <summary>
        /// Perakende Satış İrsaliyesi (Retail Sales Delivery Note)
        /// </summary>
        [Display(Name = "Perakende Satış İrsaliyesi")]
        PerakendeSatisIrsaliyesi = 7,

        /// <summary>
        /// Toptan Satış İrsaliyesi (Wholesale Sales Delivery Note)
        /// </summary>
        [Display(Name = "Toptan Satış İrsaliyesi")]
        ToptanSatisIrsaliyesi = 8,

        /// <summary>
        /// Konsinye Çıkış İrsaliyesi (Consignment Outbound Delivery Note)
        /// </summary>
        [Display(Name = "Konsinye Çıkış İrsaliyesi")]
        KonsinyeIadeIrsaliyesi = 9,

        /// <summary>
        /// Konsinye Giriş İade İrsaliyesi (Consignment Inbound Return Delivery Note)
        /// </summary>
        [Display(Name = "Konsinye Giriş İade İrsaliyesi")]
        KonsinyeGirisIadeIrsaliyesi = 10,

        /// <summary>
        /// Fire Fişi (Waste Slip)
        /// </summary>
        [Display(Name = "Fire Fişi")]
        FireFisi = 11,

        /// <summary>
        /// Sarf Fişi (Consumption Slip)
        /// </summary>
        [Display(Name = "Sarf Fişi")]
        SarfFisi = 12,

        /// <summary>
        /// Üretimden Giriş Fişi (Production Receipt Slip)
        /// </summary>
        [Display(Name = "Üretimden Giriş Fişi")]
        UretimdenGirisFisi = 13,

        /// <summary>
        /// Devir Fişi (Carry-Over Slip)
        /// </summary>
        [Display(Name = "Devir Fişi")]
        DevirFisi = 14,

        /// <summary>
        /// Ambar Fişi (Warehouse Slip)
        /// </summary>
        [Display(Name = "Ambar Fişi")]
        AmbarFisi = 25,

        /// <summary>
        /// Mustahsil İrsaliyesi (Farmer/Supplier Delivery Note)
        /// </summary>
        [Display(Name = "Mustahsil İrsaliyesi")]
        MustahsilIrsaliyesi = 26,

        /// <summary>
        /// Sayım Fazlası Fişi (Inventory Surplus Slip)
        /// </summary>
        [Display(Name = "Sayım Fazlası Fişi")]
        SayimFazlasiFisi = 50,

        /// <summary>
        /// Sayım Eksiği Fişi (Inventory Shortage Slip)
        /// </summary>
        [Display(Name = "Sayım Eksiği Fişi")]
        SayimEksigiFisi = 51,
        // Other names used by the transfer XML: the two sales dispatch codes and the material slips.
        SarfYuuml = PerakendeSatisIrsaliyesi,
        SatYuuml = ToptanSatisIrsaliyesi,
        UretFfi = UretimdenGirisFisi,
        SarfFfis = SarfFisi,
        SitifSatYuuml = FireFisi,
        // Names used by the slip converters and controllers of other parts.
        SATIN_ALMA_IRSALIYESI = SatinalmaIrsaliyesi,
        SatınAlmaİrsaliyesi = SatinalmaIrsaliyesi,
        SalesIrsaliyesi = PerakendeSatisIadeIrsaliyesi,
        Returned_Irsaliyesi = ToptanSatisIadeIrsaliyesi,
        Satinalmairsaliyeiadesi = SatinalmaIadeIrsaliyesi,
        AlimIadesiIrsaliye = PerakendeSatisIrsaliyesi,
        PERAKENDE_SATIS_IRSALIYESI = PerakendeSatisIrsaliyesi,
        SatisIrsaliyesi = ToptanSatisIrsaliyesi,
        STFTR_PROD_INPUT_LABOR_INP = SarfFisi,
        TRCODE_13 = UretimdenGirisFisi,
        AmbarTransferFisi = AmbarFisi,
        CountSurplus = SayimFazlasiFisi,
        Sayim_FazlasiFisi = SayimFazlasiFisi,
        CountShortage = SayimEksigiFisi,
        Sayim_EksigiFisi = SayimEksigiFisi
    }
}
