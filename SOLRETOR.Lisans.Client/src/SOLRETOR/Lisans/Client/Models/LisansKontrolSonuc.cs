/*
 * Holds a parsed license-check reply and turns the service's controlkey string into a
 * LisansKontrolSonucDurum plus readable text. DurumAyarla first picks the enum member through a
 * switch. It then reads that member's DescriptionAttribute through reflection to fill
 * DurumAciklama, falling back to the member name when no description is present.
 */
using System.ComponentModel;
using System.Linq;

namespace SOLRETOR.Lisans.Client.Models
{
    public class LisansKontrolSonuc
    {
        /// <summary>
        /// Starts as Tanimsiz (0) on a new object and stays so until DurumAyarla matches a code.
        /// </summary>
        public LisansKontrolSonucDurum Durum { get; set; }
        public string DurumAciklama { get; set; }
        public string DurumStr { get; set; }
        public string Aciklama { get; set; }
        public string TerminalLisansNo { get; set; }

        public Lisans Lisans { get; set; }

        public System.Collections.Generic.List<Modul> Moduller { get; set; } = new System.Collections.Generic.List<Modul>();

        public System.Collections.Generic.List<Kullanici> Kullanicilar { get; set; } = new System.Collections.Generic.List<Kullanici>();

        public void DurumAyarla(string durum)
        {
            // Unlisted codes leave Durum unchanged; on a fresh object "error-101" keeps Tanimsiz,
            // and DurumAciklama becomes "Bilinmeyen bir hata oluştu".
            switch (durum)
            {
                case "terminalok":
                    Durum = LisansKontrolSonucDurum.Lisansli;
                    break;
                case "error-100":
                    Durum = LisansKontrolSonucDurum.ServisSunucuBaglantisindaSorunVar;
                    break;
                case "error-102":
                    Durum = LisansKontrolSonucDurum.VersiyonBilgisiHatali;
                    break;
                case "error-103":
                    Durum = LisansKontrolSonucDurum.UygulamaLisansSuresiDoldu;
                    break;
                case "error-104":
                    Durum = LisansKontrolSonucDurum.UygulamaLisansKapali;
                    break;
                case "error-105":
                    Durum = LisansKontrolSonucDurum.TerminalLisansSuresiDoldu;
                    break;
                case "error-106":
                    Durum = LisansKontrolSonucDurum.TerminalLisansKapali;
                    break;
                // The enum has no 107 or 108 members, so these codes reuse the expired and closed
                // terminal states of 105 and 106.
                case "error-107":
                    Durum = LisansKontrolSonucDurum.TerminalLisansSuresiDoldu;
                    break;
                case "error-108":
                    Durum = LisansKontrolSonucDurum.TerminalLisansKapali;
                    break;
                case "error-109":
                    Durum = LisansKontrolSonucDurum.TerminalLisansBilgisiGuncellenemedi;
                    break;
                case "error-110":
                    Durum = LisansKontrolSonucDurum.TerminalLisansiBulunamadi;
                    break;
            }

            // Looks up the field named after the current member, e.g. Lisansli, to read its
            // Description.
            var descriptionAttributtes = Durum.GetType().GetField(Durum.ToString()).GetCustomAttributes(
                                     typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            if (descriptionAttributtes != null && descriptionAttributtes.Any()) DurumAciklama = descriptionAttributtes.First().Description;
            else DurumAciklama = Durum.ToString();
        }
    }
}
