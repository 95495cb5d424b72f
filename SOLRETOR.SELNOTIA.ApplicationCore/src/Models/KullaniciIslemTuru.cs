/*
 * Defines KullaniciIslemTuru as an int enum of operations, each tagged with a DataAnnotations
 * Display attribute whose Name is its Turkish label and whose GroupName puts it in a section such
 * as "Depo Transfer" or "Sayım". Members carry no explicit numbers, so each value is its position
 * counted from Tanimsiz at 0, while the JSON converter writes and reads member names instead. Most
 * sections follow the same run of Görüntüle, Ekle, Değiştir and Sil, and several add an ERP İşle
 * and Geri Al pair after it.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;


/// <summary>
/// JsonStringEnumConverter&lt;KullaniciIslemTuru&gt; makes System.Text.Json write the member name,
/// e.g. "MalKabulFisiEkle", rather than its number 8. Renaming a member therefore changes the JSON
/// text that is produced and accepted. Reordering members leaves the JSON names intact but shifts
/// every number behind them.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<KullaniciIslemTuru>))]
public enum KullaniciIslemTuru
{
    /// <summary>
    /// Tanimsiz is 0, which is the default of any unset KullaniciIslemTuru field, and it is alone
    /// in the "Genel" group; moving it would give 0 to a real operation.
    /// </summary>
    [Display(Name = "Tanımsız", GroupName = "Genel")]
    Tanimsiz,

    #region Depo Transfer Fişi
    /// <summary>
    /// Depo Transfer members take 1 to 6 in declaration order; inserting a member here would push
    /// every later member up by one, e.g. MalKabulFisiGoruntule from 7 to 8.
    /// </summary>
    [Display(Name = "Depo Transfer Fişi Görüntüle", GroupName = "Depo Transfer")]
    DepoTransferFisiGoruntule,
    [Display(Name = "Depo Transfer Fişi Ekle", GroupName = "Depo Transfer")]
    DepoTransferFisiEkle,
    [Display(Name = "Depo Transfer Fişi Değiştir", GroupName = "Depo Transfer")]
    DepoTransferFisiDegistir,
    [Display(Name = "Depo Transfer Fişi Sil", GroupName = "Depo Transfer")]
    DepoTransferFisiSil,
    [Display(Name = "Depo Transfer ERP Fişi İşle", GroupName = "Depo Transfer")]
    DepoTransferFisiErpFisiIsle,
    [Display(Name = "Depo Transfer ERP Fişi Geri Al", GroupName = "Depo Transfer")]
    DepoTransferFisiErpFisiGeriAl,
    #endregion

    #region Mal Kabul Fişi
    /// <summary>
    /// Mal Kabul members are 7 to 12 and repeat the six-member sequence of Depo Transfer.
    /// </summary>
    [Display(Name = "Mal Kabul Fişi Görüntüle", GroupName = "Mal Kabul")]
    MalKabulFisiGoruntule,
    [Display(Name = "Mal Kabul Fişi Ekle", GroupName = "Mal Kabul")]
    MalKabulFisiEkle,
    [Display(Name = "Mal Kabul Fişi Değiştir", GroupName = "Mal Kabul")]
    MalKabulFisiDegistir,
    [Display(Name = "Mal Kabul Fişi Sil", GroupName = "Mal Kabul")]
    MalKabulFisiSil,
    [Display(Name = "Mal Kabul ERP Fişi İşle", GroupName = "Mal Kabul")]
    MalKabulFisiErpFisiIsle,
    [Display(Name = "Mal Kabul ERP Fişi Geri Al", GroupName = "Mal Kabul")]
    MalKabulFisiErpFisiGeriAl,
    #endregion

    #region Sevkiyat Planı Fişi
    /// <summary>
    /// Sevkiyat Planı has eight members, 13 to 20; after Sil, Oluştur and Geri Al pairs for Mal
    /// Çıkış and Depo Transfer fişi take the place of the ERP pair.
    /// </summary>
    [Display(Name = "Sevkiyat Planı Fişi Görüntüle", GroupName = "Sevkiyat Planı")]
    SevkiyatPlaniFisiGoruntule,
    [Display(Name = "Sevkiyat Planı Fişi Ekle", GroupName = "Sevkiyat Planı")]
    SevkiyatPlaniFisiEkle,
    [Display(Name = "Sevkiyat Planı Fişi Değiştir", GroupName = "Sevkiyat Planı")]
    SevkiyatPlaniFisiDegistir,
    [Display(Name = "Sevkiyat Planı Fişi Sil", GroupName = "Sevkiyat Planı")]
    SevkiyatPlaniFisiSil,
    [Display(Name = "Sevkiyat Planı Mal Çıkış Fişi Oluştur", GroupName = "Sevkiyat Planı")]
    SevkiyatPlaniFisiMalCikisFisiOlustur,
    [Display(Name = "Sevkiyat Planı Mal Çıkış Fişi Geri Al", GroupName = "Sevkiyat Planı")]
    SevkiyatPlaniFisiMalCikisFisiGeriAl,
    [Display(Name = "Sevkiyat Planı Depo Transfer Fişi Oluştur", GroupName = "Sevkiyat Planı")]
    SevkiyatPlaniFisiDepoTransferFisiOlustur,
    [Display(Name = "Sevkiyat Planı Depo Transfer Fişi Geri Al", GroupName = "Sevkiyat Planı")]
    SevkiyatPlaniFisiDepoTransferFisiGeriAl,
    #endregion

    #region Mal Çıkış Fişi
    /// <summary>
    /// Mal Çıkış members are 21 to 27.
    /// </summary>
    [Display(Name = "Mal Çıkış Fişi Görüntüle", GroupName = "Mal Çıkış")]
    MalCikisFisiGoruntule,
    [Display(Name = "Mal Çıkış Fişi Ekle", GroupName = "Mal Çıkış")]
    MalCikisFisiEkle,
    [Display(Name = "Mal Çıkış Fişi Değiştir", GroupName = "Mal Çıkış")]
    MalCikisFisiDegistir,
    [Display(Name = "Mal Çıkış Fişi Sil", GroupName = "Mal Çıkış")]
    MalCikisFisiSil,
    [Display(Name = "Mal Çıkış ERP Fişi İşle", GroupName = "Mal Çıkış")]
    MalCikisFisiErpFisiIsle,
    [Display(Name = "Mal Çıkış ERP Fişi Geri Al", GroupName = "Mal Çıkış")]
    MalCikisFisiErpFisiGeriAl,
    /// <summary>
    /// Value 27 is the only Mal Çıkış member outside the fişi action sequence, and its Display Name
    /// names a report.
    /// </summary>
    [Display(Name = "Mal Çıkış Bileşen Tamamlanma Raporu", GroupName = "Mal Çıkış")]
    MalCikisFisiBilesenTamamlanmaRaporuGoruntule,
    #endregion

    #region Mal Çıkış Hazırlık
    /// <summary>
    /// Mal Çıkış Hazırlık has only the four basic members, 28 to 31, with no ERP pair.
    /// </summary>
    [Display(Name = "Mal Çıkış Hazırlık Fişi Görüntüle", GroupName = "Mal Çıkış Hazırlık")]
    MalCikisHazirlikFisiGoruntule,
    [Display(Name = "Mal Çıkış Hazırlık Fişi Ekle", GroupName = "Mal Çıkış Hazırlık")]
    MalCikisHazirlikFisiEkle,
    [Display(Name = "Mal Çıkış Hazırlık Fişi Değiştir", GroupName = "Mal Çıkış Hazırlık")]
    MalCikisHazirlikFisiDegistir,
    [Display(Name = "Mal Çıkış Hazırlık Fişi Sil", GroupName = "Mal Çıkış Hazırlık")]
    MalCikisHazirlikFisiSil,
    #endregion

    #region Mal Çıkış Yükleme
    /// <summary>
    /// Mal Çıkış Yükleme members are 32 to 37, including the ERP pair.
    /// </summary>
    [Display(Name = "Mal Çıkış Yükleme Fişi Görüntüle", GroupName = "Mal Çıkış Yükleme")]
    MalCikisYuklemeFisiGoruntule,
    [Display(Name = "Mal Çıkış Yükleme Fişi Ekle", GroupName = "Mal Çıkış Yükleme")]
    MalCikisYuklemeFisiEkle,
    [Display(Name = "Mal Çıkış Yükleme Fişi Değiştir", GroupName = "Mal Çıkış Yükleme")]
    MalCikisYuklemeFisiDegistir,
    [Display(Name = "Mal Çıkış Yükleme Fişi Sil", GroupName = "Mal Çıkış Yükleme")]
    MalCikisYuklemeFisiSil,
    [Display(Name = "Mal Çıkış Yükleme ERP Fişi İşle", GroupName = "Mal Çıkış Yükleme")]
    MalCikisYuklemeFisiErpFisiIsle,
    [Display(Name = "Mal Çıkış Yükleme ERP Fişi Geri Al", GroupName = "Mal Çıkış Yükleme")]
    MalCikisYuklemeFisiErpFisiGeriAl,
    #endregion

    #region Sayım Fişi
    /// <summary>
    /// Sayım members are 38 to 43.
    /// </summary>
    [Display(Name = "Sayım Fişi Görüntüle", GroupName = "Sayım")]
    SayimFisiGoruntule,
    [Display(Name = "Sayım Fişi Ekle", GroupName = "Sayım")]
    SayimFisiEkle,
    [Display(Name = "Sayım Fişi Değiştir", GroupName = "Sayım")]
    SayimFisiDegistir,
    [Display(Name = "Sayım Fişi Sil", GroupName = "Sayım")]
    SayimFisiSil,
    [Display(Name = "Sayım ERP Fişi İşle", GroupName = "Sayım")]
    SayimFisiErpFisiIsle,
    [Display(Name = "Sayım ERP Fişi Geri Al", GroupName = "Sayım")]
    SayimFisiErpFisiGeriAl,
    #endregion

    #region Sayım Emri
    /// <summary>
    /// Sayım Emri members are 44 to 49; its GroupName differs from "Sayım", so it forms a separate
    /// section.
    /// </summary>
    [Display(Name = "Sayım Emri Görüntüle", GroupName = "Sayım Emri")]
    SayimEmriGoruntule,
    [Display(Name = "Sayım Emri Ekle", GroupName = "Sayım Emri")]
    SayimEmriEkle,
    [Display(Name = "Sayım Emri Değiştir", GroupName = "Sayım Emri")]
    SayimEmriDegistir,
    [Display(Name = "Sayım Emri Sil", GroupName = "Sayım Emri")]
    SayimEmriSil,
    [Display(Name = "Sayım Emri ERP Fişi İşle", GroupName = "Sayım Emri")]
    SayimEmriErpFisiIsle,
    [Display(Name = "Sayım Emri ERP Fişi Geri Al", GroupName = "Sayım Emri")]
    SayimEmriErpFisiGeriAl,
    #endregion

    #region Satış İade Fişi
    /// <summary>
    /// Satış İade members are 50 to 55.
    /// </summary>
    [Display(Name = "Satış İade Fişi Görüntüle", GroupName = "Satış İade")]
    SatisIadeFisiGoruntule,
    [Display(Name = "Satış İade Fişi Ekle", GroupName = "Satış İade")]
    SatisIadeFisiEkle,
    [Display(Name = "Satış İade Fişi Değiştir", GroupName = "Satış İade")]
    SatisIadeFisiDegistir,
    [Display(Name = "Satış İade Fişi Sil", GroupName = "Satış İade")]
    SatisIadeFisiSil,
    [Display(Name = "Satış İade ERP Fişi İşle", GroupName = "Satış İade")]
    SatisIadeFisiErpFisiIsle,
    [Display(Name = "Satış İade ERP Fişi Geri Al", GroupName = "Satış İade")]
    SatisIadeFisiErpFisiGeriAl,
    #endregion

    #region Satın Alma İade Fişi
    /// <summary>
    /// Satın Alma İade members are 56 to 61.
    /// </summary>
    [Display(Name = "Satın Alma İade Fişi Görüntüle", GroupName = "Satın Alma İade")]
    SatinAlmaIadeFisiGoruntule,
    [Display(Name = "Satın Alma İade Fişi Ekle", GroupName = "Satın Alma İade")]
    SatinAlmaIadeFisiEkle,
    [Display(Name = "Satın Alma İade Fişi Değiştir", GroupName = "Satın Alma İade")]
    SatinAlmaIadeFisiDegistir,
    [Display(Name = "Satın Alma İade Fişi Sil", GroupName = "Satın Alma İade")]
    SatinAlmaIadeFisiSil,
    [Display(Name = "Satın Alma İade ERP Fişi İşle", GroupName = "Satın Alma İade")]
    SatinAlmaIadeFisiErpFisiIsle,
    [Display(Name = "Satın Alma İade ERP Fişi Geri Al", GroupName = "Satın Alma İade")]
    SatinAlmaIadeFisiErpFisiGeriAl,
    #endregion

    #region Paketleme Fişi
    /// <summary>
    /// Paketleme has four members, 62 to 65, without an ERP pair.
    /// </summary>
    [Display(Name = "Paketleme Fişi Görüntüle", GroupName = "Paketleme")]
    PaketlemeFisiGoruntule,
    [Display(Name = "Paketleme Fişi Ekle", GroupName = "Paketleme")]
    PaketlemeFisiEkle,
    [Display(Name = "Paketleme Fişi Değiştir", GroupName = "Paketleme")]
    PaketlemeFisiDegistir,
    [Display(Name = "Paketleme Fişi Sil", GroupName = "Paketleme")]
    PaketlemeFisiSil,
    #endregion

    #region Kalite Kontrol Formu
    /// <summary>
    /// Kalite Kontrol Formu members are 66 to 69.
    /// </summary>
    [Display(Name = "Kalite Kontrol Formu Görüntüle", GroupName = "Kalite Kontrol Formu")]
    KaliteKontrolFormuGoruntule,
    [Display(Name = "Kalite Kontrol Formu Ekle", GroupName = "Kalite Kontrol Formu")]
    KaliteKontrolFormuEkle,
    [Display(Name = "Kalite Kontrol Formu Değiştir", GroupName = "Kalite Kontrol Formu")]
    KaliteKontrolFormuDegistir,
    [Display(Name = "Kalite Kontrol Formu Sil", GroupName = "Kalite Kontrol Formu")]
    KaliteKontrolFormuSil,
    #endregion

    #region Kalite Kontrol Form Girişi
    /// <summary>
    /// Kalite Kontrol Form Girişi members are 70 to 74, the highest values in the enum.
    /// </summary>
    [Display(Name = "Kalite Kontrol Form Girişi Görüntüle", GroupName = "Kalite Kontrol Form Girişi")]
    KaliteKontrolFormGirisiGoruntule,
    /// <summary>
    /// At 71, BekleyenGoruntule is a second Görüntüle entry placed before Ekle, which moves Ekle to
    /// 72.
    /// </summary>
    [Display(Name = "Kalite Kontrol Bekleyen Form Girişi Görüntüle", GroupName = "Kalite Kontrol Form Girişi")]
    KaliteKontrolFormGirisiBekleyenGoruntule,
    [Display(Name = "Kalite Kontrol Form Girişi Ekle", GroupName = "Kalite Kontrol Form Girişi")]
    KaliteKontrolFormGirisiEkle,
    [Display(Name = "Kalite Kontrol Form Girişi Değiştir", GroupName = "Kalite Kontrol Form Girişi")]
    KaliteKontrolFormGirisiDegistir,
    /// <summary>
    /// Sil is last at 74 and has no trailing comma, so a member appended after it needs one.
    /// Appending at the end is the only place where a new member leaves every existing number
    /// unchanged.
    /// </summary>
    [Display(Name = "Kalite Kontrol Form Girişi Sil", GroupName = "Kalite Kontrol Form Girişi")]
    KaliteKontrolFormGirisiSil
    #endregion
}
