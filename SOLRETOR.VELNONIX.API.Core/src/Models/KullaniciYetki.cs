/*
 * Turns a permission string into fixed boolean flags. Position n of the string, counted from 1,
 * governs flag n: the character '1' grants it, and any other character or a missing position
 * denies it. The constructor evaluates positions 1 to 31 once, and every flag has a private
 * setter, so an instance does not change after construction. Characters past position 31 are not
 * read.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models
{
    public class KullaniciYetki
    {
        /// <summary>
        /// Must be assigned before any YetkiVarMi call, since that method reads it; a null string
        /// makes the first call throw on Length.
        /// </summary>
        private string _yetkiler;

        public bool ReceteEkle { get; private set; }
        public bool ReceteDegistir { get; private set; }
        public bool ReceteSil { get; private set; }
        public bool RecetedenUretimeEkle { get; private set; }
        public bool ReceteYazdir { get; private set; }
        public bool UretimEkle { get; private set; }
        public bool UretimDegistir { get; private set; }
        public bool UretimSil { get; private set; }
        public bool UretimBaslat { get; private set; }
        public bool UretimTamamla { get; private set; }
        public bool UretimGeriAl { get; private set; }
        public bool UretimIptal { get; private set; }
        public bool UretimYazdir { get; private set; }
        public bool Gruplama { get; private set; }
        public bool MasrafEkle { get; private set; }
        public bool MasrafDegistir { get; private set; }
        public bool MasrafSil { get; private set; }
        public bool FiyatlariGorebilir { get; private set; }
        public bool LogKayitlariniGorebilir { get; private set; }
        public bool Ayarlar { get; private set; }
        public bool YazdirmaTasarimi { get; private set; }
        public bool KullaniciHesaplari { get; private set; }
        public bool ProgramKayit { get; private set; }
        public bool IstasyonEkraninaGecisYapabilir { get; private set; }
        public bool DevirYapabilir { get; private set; }
        public bool TeklifEkle { get; private set; }
        public bool TeklifDegistir { get; private set; }
        public bool TeklifSil { get; private set; }
        public bool TeklifLogoFisIsle { get; private set; }
        public bool WebHooksTanim { get; private set; }
        public bool Mobil_CikisKontrolFormuOnay { get; private set; }

        public KullaniciYetki(string yetkiler)
        {
            _yetkiler = yetkiler;

            // Positions run 1 to 31 in this fixed order. Example: "1101" sets ReceteEkle,
            // ReceteDegistir and RecetedenUretimeEkle, leaves ReceteSil false, and every flag from
            // position 5 on is false because the string is only 4 long.
            ReceteEkle = YetkiVarMi(1);
            ReceteDegistir = YetkiVarMi(2);
            ReceteSil = YetkiVarMi(3);
            RecetedenUretimeEkle = YetkiVarMi(4);
            ReceteYazdir = YetkiVarMi(5);
            UretimEkle = YetkiVarMi(6);
            UretimDegistir = YetkiVarMi(7);
            UretimSil = YetkiVarMi(8);
            UretimBaslat = YetkiVarMi(9);
            UretimTamamla = YetkiVarMi(10);
            UretimGeriAl = YetkiVarMi(11);
            UretimIptal = YetkiVarMi(12);
            UretimYazdir = YetkiVarMi(13);
            Gruplama = YetkiVarMi(14);
            MasrafEkle = YetkiVarMi(15);
            MasrafDegistir = YetkiVarMi(16);
            MasrafSil = YetkiVarMi(17);
            FiyatlariGorebilir = YetkiVarMi(18);
            LogKayitlariniGorebilir = YetkiVarMi(19);
            Ayarlar = YetkiVarMi(20);
            YazdirmaTasarimi = YetkiVarMi(21);
            KullaniciHesaplari = YetkiVarMi(22);
            ProgramKayit = YetkiVarMi(23);
            IstasyonEkraninaGecisYapabilir = YetkiVarMi(24);
            DevirYapabilir = YetkiVarMi(25);
            TeklifEkle = YetkiVarMi(26);
            TeklifDegistir = YetkiVarMi(27);
            TeklifSil = YetkiVarMi(28);
            TeklifLogoFisIsle = YetkiVarMi(29);
            WebHooksTanim = YetkiVarMi(30);
            Mobil_CikisKontrolFormuOnay = YetkiVarMi(31);
        }

        private bool YetkiVarMi(int yetkiNo)
        {
            // The length check comes first and && short-circuits, so a short string is never
            // indexed past its end; yetkiNo - 1 turns the 1-based number into a 0-based index.
            // Only the exact character '1' counts, so '0', a space or 'Y' all mean no.
            return _yetkiler.Length >= yetkiNo && _yetkiler[yetkiNo - 1] == '1';
        }
    }
}
