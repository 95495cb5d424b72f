/*
 * License-check outcomes; the error members' numbers match the error-NNN codes mapped in
 * DurumAyarla. Each Description gives the Turkish text copied into DurumAciklama. Tanimsiz, the
 * zero default, stands for any unrecognised code; 107 and 108 have no members of their own.
 */
using System.ComponentModel;

namespace SOLRETOR.Lisans.Client.Models
{
    public enum LisansKontrolSonucDurum
    {
        [Description ("Bilinmeyen bir hata oluştu")]
        Tanimsiz = 0,

        [Description("Lisanslı")]
        Lisansli = 1,

        [Description("Lisans servisine bağlanılamıyor")]
        ServisSunucuBaglantisindaSorunVar = 100,

        [Description("Versiyon bilgisi hatalı")]
        VersiyonBilgisiHatali = 102,

        [Description("Uygulama lisans süresi doldu")]
        UygulamaLisansSuresiDoldu = 103,

        [Description("Uygulama lisansı kapalı")]
        UygulamaLisansKapali = 104,

        [Description("Terminal lisans süresi doldu")]
        TerminalLisansSuresiDoldu = 105,

        [Description("Terminal lisansı kapalı")]
        TerminalLisansKapali = 106,
        
        [Description("Terminal lisans bilgisi güncellenemedi")]
        TerminalLisansBilgisiGuncellenemedi = 109,
        
        [Description("Terminal lisansı bulunamadı")]
        TerminalLisansiBulunamadi = 110
    }
}
