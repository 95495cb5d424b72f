using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class RutPlaniEklendi : Migration
    {
        // İl -> İlçe toplu yükleme.
        private void SeedIlceler(MigrationBuilder migrationBuilder)
        {
            // ---- 01 ADANA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 1, "0101", "Aladağ" },
                { 1, "0102", "Ceyhan" },
                { 1, "0103", "Çukurova" },
                { 1, "0104", "Feke" },
                { 1, "0105", "İmamoğlu" },
                { 1, "0106", "Karaisalı" },
                { 1, "0107", "Karataş" },
                { 1, "0108", "Kozan" },
                { 1, "0109", "Pozantı" },
                { 1, "0110", "Saimbeyli" },
                { 1, "0111", "Sarıçam" },
                { 1, "0112", "Seyhan" },
                { 1, "0113", "Tufanbeyli" },
                { 1, "0114", "Yumurtalık" },
                { 1, "0115", "Yüreğir" },
            });
            // ---- 02 ADIYAMAN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 2, "0201", "Merkez" },
                { 2, "0202", "Besni" },
                { 2, "0203", "Çelikhan" },
                { 2, "0204", "Gerger" },
                { 2, "0205", "Gölbaşı" },
                { 2, "0206", "Kâhta" },
                { 2, "0207", "Samsat" },
                { 2, "0208", "Sincik" },
                { 2, "0209", "Tut" },
            });
            // ---- 03 AFYONKARAHİSAR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 3, "0301", "Merkez" },
                { 3, "0302", "Başmakçı" },
                { 3, "0303", "Bayat" },
                { 3, "0304", "Bolvadin" },
                { 3, "0305", "Çay" },
                { 3, "0306", "Çobanlar" },
                { 3, "0307", "Dazkırı" },
                { 3, "0308", "Dinar" },
                { 3, "0309", "Emirdağ" },
                { 3, "0310", "Evciler" },
                { 3, "0311", "Hocalar" },
                { 3, "0312", "İhsaniye" },
                { 3, "0313", "İscehisar" },
                { 3, "0314", "Kızılören" },
                { 3, "0315", "Sandıklı" },
                { 3, "0316", "Sinanpaşa" },
                { 3, "0317", "Sultandağı" },
                { 3, "0318", "Şuhut" },
            });
            // ---- 04 AĞRI ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 4, "0401", "Merkez" },
                { 4, "0402", "Diyadin" },
                { 4, "0403", "Doğubayazıt" },
                { 4, "0404", "Eleşkirt" },
                { 4, "0405", "Hamur" },
                { 4, "0406", "Patnos" },
                { 4, "0407", "Taşlıçay" },
                { 4, "0408", "Tutak" },
            });
            // ---- 05 AMASYA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 5, "0501", "Merkez" },
                { 5, "0502", "Göynücek" },
                { 5, "0503", "Gümüşhacıköy" },
                { 5, "0504", "Hamamözü" },
                { 5, "0505", "Merzifon" },
                { 5, "0506", "Suluova" },
                { 5, "0507", "Taşova" },
            });
            // ---- 06 ANKARA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 6, "0601", "Akyurt" },
                { 6, "0602", "Altındağ" },
                { 6, "0603", "Ayaş" },
                { 6, "0604", "Bala" },
                { 6, "0605", "Beypazarı" },
                { 6, "0606", "Çamlıdere" },
                { 6, "0607", "Çankaya" },
                { 6, "0608", "Çubuk" },
                { 6, "0609", "Elmadağ" },
                { 6, "0610", "Etimesgut" },
                { 6, "0611", "Evren" },
                { 6, "0612", "Gölbaşı" },
                { 6, "0613", "Güdül" },
                { 6, "0614", "Haymana" },
                { 6, "0615", "Kahramankazan" },
                { 6, "0616", "Kalecik" },
                { 6, "0617", "Keçiören" },
                { 6, "0618", "Kızılcahamam" },
                { 6, "0619", "Mamak" },
                { 6, "0620", "Nallıhan" },
                { 6, "0621", "Polatlı" },
                { 6, "0622", "Pursaklar" },
                { 6, "0623", "Sincan" },
                { 6, "0624", "Şereflikoçhisar" },
                { 6, "0625", "Yenimahalle" },
            });
            // ---- 07 ANTALYA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 7, "0701", "Akseki" },
                { 7, "0702", "Aksu" },
                { 7, "0703", "Alanya" },
                { 7, "0704", "Demre" },
                { 7, "0705", "Döşemealtı" },
                { 7, "0706", "Elmalı" },
                { 7, "0707", "Finike" },
                { 7, "0708", "Gazipaşa" },
                { 7, "0709", "Gündoğmuş" },
                { 7, "0710", "İbradı" },
                { 7, "0711", "Kaş" },
                { 7, "0712", "Kemer" },
                { 7, "0713", "Kepez" },
                { 7, "0714", "Konyaaltı" },
                { 7, "0715", "Korkuteli" },
                { 7, "0716", "Kumluca" },
                { 7, "0717", "Manavgat" },
                { 7, "0718", "Muratpaşa" },
                { 7, "0719", "Serik" },
            });
            // ---- 08 ARTVİN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 8, "0801", "Merkez" },
                { 8, "0802", "Ardanuç" },
                { 8, "0803", "Arhavi" },
                { 8, "0804", "Borçka" },
                { 8, "0805", "Hopa" },
                { 8, "0806", "Kemalpaşa" },
                { 8, "0807", "Murgul" },
                { 8, "0808", "Şavşat" },
                { 8, "0809", "Yusufeli" },
            });
            // ---- 09 AYDIN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 9, "0901", "Efeler" },
                { 9, "0902", "Bozdoğan" },
                { 9, "0903", "Buharkent" },
                { 9, "0904", "Çine" },
                { 9, "0905", "Didim" },
                { 9, "0906", "Germencik" },
                { 9, "0907", "İncirliova" },
                { 9, "0908", "Karacasu" },
                { 9, "0909", "Karpuzlu" },
                { 9, "0910", "Koçarlı" },
                { 9, "0911", "Köşk" },
                { 9, "0912", "Kuşadası" },
                { 9, "0913", "Kuyucak" },
                { 9, "0914", "Nazilli" },
                { 9, "0915", "Söke" },
                { 9, "0916", "Sultanhisar" },
                { 9, "0917", "Yenipazar" },
            });
            // ---- 10 BALIKESİR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 10, "1001", "Altıeylül" },
                { 10, "1002", "Karesi" },
                { 10, "1003", "Ayvalık" },
                { 10, "1004", "Balya" },
                { 10, "1005", "Bandırma" },
                { 10, "1006", "Bigadiç" },
                { 10, "1007", "Burhaniye" },
                { 10, "1008", "Dursunbey" },
                { 10, "1009", "Edremit" },
                { 10, "1010", "Erdek" },
                { 10, "1011", "Gömeç" },
                { 10, "1012", "Gönen" },
                { 10, "1013", "Havran" },
                { 10, "1014", "İvrindi" },
                { 10, "1015", "Kepsut" },
                { 10, "1016", "Manyas" },
                { 10, "1017", "Marmara" },
                { 10, "1018", "Savaştepe" },
                { 10, "1019", "Sındırgı" },
                { 10, "1020", "Susurluk" },
            });
            // ---- 11 BİLECİK ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 11, "1101", "Merkez" },
                { 11, "1102", "Bozüyük" },
                { 11, "1103", "Gölpazarı" },
                { 11, "1104", "İnhisar" },
                { 11, "1105", "Osmaneli" },
                { 11, "1106", "Pazaryeri" },
                { 11, "1107", "Söğüt" },
                { 11, "1108", "Yenipazar" },
            });
            // ---- 12 BİNGÖL ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 12, "1201", "Merkez" },
                { 12, "1202", "Adaklı" },
                { 12, "1203", "Genç" },
                { 12, "1204", "Karlıova" },
                { 12, "1205", "Kiğı" },
                { 12, "1206", "Solhan" },
                { 12, "1207", "Yayladere" },
                { 12, "1208", "Yedisu" },
            });
            // ---- 13 BİTLİS ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 13, "1301", "Merkez" },
                { 13, "1302", "Adilcevaz" },
                { 13, "1303", "Ahlat" },
                { 13, "1304", "Güroymak" },
                { 13, "1305", "Hizan" },
                { 13, "1306", "Mutki" },
                { 13, "1307", "Tatvan" },
            });
            // ---- 14 BOLU ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 14, "1401", "Merkez" },
                { 14, "1402", "Dörtdivan" },
                { 14, "1403", "Gerede" },
                { 14, "1404", "Göynük" },
                { 14, "1405", "Kıbrıscık" },
                { 14, "1406", "Mengen" },
                { 14, "1407", "Mudurnu" },
                { 14, "1408", "Seben" },
                { 14, "1409", "Yeniçağa" },
            });
            // ---- 15 BURDUR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 15, "1501", "Merkez" },
                { 15, "1502", "Ağlasun" },
                { 15, "1503", "Altınyayla" },
                { 15, "1504", "Bucak" },
                { 15, "1505", "Çavdır" },
                { 15, "1506", "Çeltikçi" },
                { 15, "1507", "Gölhisar" },
                { 15, "1508", "Karamanlı" },
                { 15, "1509", "Kemer" },
                { 15, "1510", "Tefenni" },
                { 15, "1511", "Yeşilova" },
            });
            // ---- 16 BURSA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 16, "1601", "Osmangazi" },
                { 16, "1602", "Nilüfer" },
                { 16, "1603", "Yıldırım" },
                { 16, "1604", "Büyükorhan" },
                { 16, "1605", "Gemlik" },
                { 16, "1606", "Gürsu" },
                { 16, "1607", "Harmancık" },
                { 16, "1608", "İnegöl" },
                { 16, "1609", "İznik" },
                { 16, "1610", "Karacabey" },
                { 16, "1611", "Keles" },
                { 16, "1612", "Kestel" },
                { 16, "1613", "Mudanya" },
                { 16, "1614", "Mustafakemalpaşa" },
                { 16, "1615", "Orhaneli" },
                { 16, "1616", "Orhangazi" },
                { 16, "1617", "Yenişehir" },
            });
            // ---- 17 ÇANAKKALE ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 17, "1701", "Merkez" },
                { 17, "1702", "Ayvacık" },
                { 17, "1703", "Bayramiç" },
                { 17, "1704", "Biga" },
                { 17, "1705", "Bozcaada" },
                { 17, "1706", "Çan" },
                { 17, "1707", "Eceabat" },
                { 17, "1708", "Ezine" },
                { 17, "1709", "Gelibolu" },
                { 17, "1710", "Gökçeada" },
                { 17, "1711", "Lapseki" },
                { 17, "1712", "Yenice" },
            });
            // ---- 18 ÇANKIRI ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 18, "1801", "Merkez" },
                { 18, "1802", "Atkaracalar" },
                { 18, "1803", "Bayramören" },
                { 18, "1804", "Çerkeş" },
                { 18, "1805", "Eldivan" },
                { 18, "1806", "Ilgaz" },
                { 18, "1807", "Kızılırmak" },
                { 18, "1808", "Korgun" },
                { 18, "1809", "Kurşunlu" },
                { 18, "1810", "Orta" },
                { 18, "1811", "Şabanözü" },
                { 18, "1812", "Yapraklı" },
            });
            // ---- 19 ÇORUM ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 19, "1901", "Merkez" },
                { 19, "1902", "Alaca" },
                { 19, "1903", "Bayat" },
                { 19, "1904", "Boğazkale" },
                { 19, "1905", "Dodurga" },
                { 19, "1906", "İskilip" },
                { 19, "1907", "Kargı" },
                { 19, "1908", "Laçin" },
                { 19, "1909", "Mecitözü" },
                { 19, "1910", "Oğuzlar" },
                { 19, "1911", "Ortaköy" },
                { 19, "1912", "Osmancık" },
                { 19, "1913", "Sungurlu" },
                { 19, "1914", "Uğurludağ" },
            });
            // ---- 20 DENİZLİ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 20, "2001", "Merkezefendi" },
                { 20, "2002", "Pamukkale" },
                { 20, "2003", "Acıpayam" },
                { 20, "2004", "Babadağ" },
                { 20, "2005", "Baklan" },
                { 20, "2006", "Bekilli" },
                { 20, "2007", "Beyağaç" },
                { 20, "2008", "Bozkurt" },
                { 20, "2009", "Buldan" },
                { 20, "2010", "Çal" },
                { 20, "2011", "Çameli" },
                { 20, "2012", "Çardak" },
                { 20, "2013", "Çivril" },
                { 20, "2014", "Güney" },
                { 20, "2015", "Honaz" },
                { 20, "2016", "Kale" },
                { 20, "2017", "Sarayköy" },
                { 20, "2018", "Serinhisar" },
                { 20, "2019", "Tavas" },
            });
            // ---- 21 DİYARBAKIR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 21, "2101", "Bağlar" },
                { 21, "2102", "Kayapınar" },
                { 21, "2103", "Sur" },
                { 21, "2104", "Yenişehir" },
                { 21, "2105", "Bismil" },
                { 21, "2106", "Çermik" },
                { 21, "2107", "Çınar" },
                { 21, "2108", "Çüngüş" },
                { 21, "2109", "Dicle" },
                { 21, "2110", "Eğil" },
                { 21, "2111", "Ergani" },
                { 21, "2112", "Hani" },
                { 21, "2113", "Hazro" },
                { 21, "2114", "Kocaköy" },
                { 21, "2115", "Kulp" },
                { 21, "2116", "Lice" },
                { 21, "2117", "Silvan" },
            });
            // ---- 22 EDİRNE ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 22, "2201", "Merkez" },
                { 22, "2202", "Enez" },
                { 22, "2203", "Havsa" },
                { 22, "2204", "İpsala" },
                { 22, "2205", "Keşan" },
                { 22, "2206", "Lalapaşa" },
                { 22, "2207", "Meriç" },
                { 22, "2208", "Süloğlu" },
                { 22, "2209", "Uzunköprü" },
            });
            // ---- 23 ELAZIĞ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 23, "2301", "Merkez" },
                { 23, "2302", "Ağın" },
                { 23, "2303", "Alacakaya" },
                { 23, "2304", "Arıcak" },
                { 23, "2305", "Baskil" },
                { 23, "2306", "Karakoçan" },
                { 23, "2307", "Keban" },
                { 23, "2308", "Kovancılar" },
                { 23, "2309", "Maden" },
                { 23, "2310", "Palu" },
                { 23, "2311", "Sivrice" },
            });
            // ---- 24 ERZİNCAN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 24, "2401", "Merkez" },
                { 24, "2402", "Çayırlı" },
                { 24, "2403", "İliç" },
                { 24, "2404", "Kemah" },
                { 24, "2405", "Kemaliye" },
                { 24, "2406", "Otlukbeli" },
                { 24, "2407", "Refahiye" },
                { 24, "2408", "Tercan" },
                { 24, "2409", "Üzümlü" },
            });
            // ---- 25 ERZURUM ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 25, "2501", "Aziziye" },
                { 25, "2502", "Palandöken" },
                { 25, "2503", "Yakutiye" },
                { 25, "2504", "Aşkale" },
                { 25, "2505", "Çat" },
                { 25, "2506", "Hınıs" },
                { 25, "2507", "Horasan" },
                { 25, "2508", "İspir" },
                { 25, "2509", "Karaçoban" },
                { 25, "2510", "Karayazı" },
                { 25, "2511", "Köprüköy" },
                { 25, "2512", "Narman" },
                { 25, "2513", "Oltu" },
                { 25, "2514", "Olur" },
                { 25, "2515", "Pasinler" },
                { 25, "2516", "Pazaryolu" },
                { 25, "2517", "Şenkaya" },
                { 25, "2518", "Tekman" },
                { 25, "2519", "Tortum" },
                { 25, "2520", "Uzundere" },
            });
            // ---- 26 ESKİŞEHİR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 26, "2601", "Odunpazarı" },
                { 26, "2602", "Tepebaşı" },
                { 26, "2603", "Alpu" },
                { 26, "2604", "Beylikova" },
                { 26, "2605", "Çifteler" },
                { 26, "2606", "Günyüzü" },
                { 26, "2607", "Han" },
                { 26, "2608", "İnönü" },
                { 26, "2609", "Mahmudiye" },
                { 26, "2610", "Mihalgazi" },
                { 26, "2611", "Mihalıççık" },
                { 26, "2612", "Sarıcakaya" },
                { 26, "2613", "Seyitgazi" },
                { 26, "2614", "Sivrihisar" },
            });
            // ---- 27 GAZİANTEP ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 27, "2701", "Şahinbey" },
                { 27, "2702", "Şehitkamil" },
                { 27, "2703", "Oğuzeli" },
                { 27, "2704", "Araban" },
                { 27, "2705", "İslahiye" },
                { 27, "2706", "Karkamış" },
                { 27, "2707", "Nizip" },
                { 27, "2708", "Nurdağı" },
                { 27, "2709", "Yavuzeli" },
            });
            // ---- 28 GİRESUN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 28, "2801", "Merkez" },
                { 28, "2802", "Alucra" },
                { 28, "2803", "Bulancak" },
                { 28, "2804", "Çamoluk" },
                { 28, "2805", "Çanakçı" },
                { 28, "2806", "Dereli" },
                { 28, "2807", "Doğankent" },
                { 28, "2808", "Espiye" },
                { 28, "2809", "Eynesil" },
                { 28, "2810", "Görele" },
                { 28, "2811", "Güce" },
                { 28, "2812", "Keşap" },
                { 28, "2813", "Piraziz" },
                { 28, "2814", "Şebinkarahisar" },
                { 28, "2815", "Tirebolu" },
                { 28, "2816", "Yağlıdere" },
            });
            // ---- 29 GÜMÜŞHANE ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 29, "2901", "Merkez" },
                { 29, "2902", "Kelkit" },
                { 29, "2903", "Köse" },
                { 29, "2904", "Kürtün" },
                { 29, "2905", "Şiran" },
                { 29, "2906", "Torul" },
            });
            // ---- 30 HAKKARİ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 30, "3001", "Merkez" },
                { 30, "3002", "Çukurca" },
                { 30, "3003", "Derecik" },
                { 30, "3004", "Şemdinli" },
                { 30, "3005", "Yüksekova" },
            });
            // ---- 31 HATAY ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 31, "3101", "Antakya" },
                { 31, "3102", "Defne" },
                { 31, "3103", "Altınözü" },
                { 31, "3104", "Arsuz" },
                { 31, "3105", "Belen" },
                { 31, "3106", "Dörtyol" },
                { 31, "3107", "Erzin" },
                { 31, "3108", "Hassa" },
                { 31, "3109", "İskenderun" },
                { 31, "3110", "Kırıkhan" },
                { 31, "3111", "Kumlu" },
                { 31, "3112", "Payas" },
                { 31, "3113", "Reyhanlı" },
                { 31, "3114", "Samandağ" },
                { 31, "3115", "Yayladağı" },
            });
            // ---- 32 ISPARTA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 32, "3201", "Merkez" },
                { 32, "3202", "Aksu" },
                { 32, "3203", "Atabey" },
                { 32, "3204", "Eğirdir" },
                { 32, "3205", "Gelendost" },
                { 32, "3206", "Gönen" },
                { 32, "3207", "Keçiborlu" },
                { 32, "3208", "Senirkent" },
                { 32, "3209", "Sütçüler" },
                { 32, "3210", "Şarkikaraağaç" },
                { 32, "3211", "Uluborlu" },
                { 32, "3212", "Yalvaç" },
                { 32, "3213", "Yenişarbademli" },
            });
            // ---- 33 MERSİN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 33, "3301", "Akdeniz" },
                { 33, "3302", "Mezitli" },
                { 33, "3303", "Toroslar" },
                { 33, "3304", "Yenişehir" },
                { 33, "3305", "Anamur" },
                { 33, "3306", "Aydıncık" },
                { 33, "3307", "Bozyazı" },
                { 33, "3308", "Çamlıyayla" },
                { 33, "3309", "Erdemli" },
                { 33, "3310", "Gülnar" },
                { 33, "3311", "Mut" },
                { 33, "3312", "Silifke" },
                { 33, "3313", "Tarsus" },
            });
            // ---- 34 İSTANBUL ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 34, "3401", "Adalar" },
                { 34, "3402", "Arnavutköy" },
                { 34, "3403", "Ataşehir" },
                { 34, "3404", "Avcılar" },
                { 34, "3405", "Bağcılar" },
                { 34, "3406", "Bahçelievler" },
                { 34, "3407", "Bakırköy" },
                { 34, "3408", "Başakşehir" },
                { 34, "3409", "Bayrampaşa" },
                { 34, "3410", "Beşiktaş" },
                { 34, "3411", "Beykoz" },
                { 34, "3412", "Beylikdüzü" },
                { 34, "3413", "Beyoğlu" },
                { 34, "3414", "Büyükçekmece" },
                { 34, "3415", "Çatalca" },
                { 34, "3416", "Çekmeköy" },
                { 34, "3417", "Esenler" },
                { 34, "3418", "Esenyurt" },
                { 34, "3419", "Eyüpsultan" },
                { 34, "3420", "Fatih" },
                { 34, "3421", "Gaziosmanpaşa" },
                { 34, "3422", "Güngören" },
                { 34, "3423", "Kadıköy" },
                { 34, "3424", "Kağıthane" },
                { 34, "3425", "Kartal" },
                { 34, "3426", "Küçükçekmece" },
                { 34, "3427", "Maltepe" },
                { 34, "3428", "Pendik" },
                { 34, "3429", "Sancaktepe" },
                { 34, "3430", "Sarıyer" },
                { 34, "3431", "Silivri" },
                { 34, "3432", "Sultanbeyli" },
                { 34, "3433", "Sultangazi" },
                { 34, "3434", "Şile" },
                { 34, "3435", "Şişli" },
                { 34, "3436", "Tuzla" },
                { 34, "3437", "Ümraniye" },
                { 34, "3438", "Üsküdar" },
                { 34, "3439", "Zeytinburnu" },
            });
            // ---- 35 İZMİR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 35, "3501", "Aliağa" },
                { 35, "3502", "Balçova" },
                { 35, "3503", "Bayındır" },
                { 35, "3504", "Bayraklı" },
                { 35, "3505", "Bergama" },
                { 35, "3506", "Beydağ" },
                { 35, "3507", "Bornova" },
                { 35, "3508", "Buca" },
                { 35, "3509", "Çeşme" },
                { 35, "3510", "Çiğli" },
                { 35, "3511", "Dikili" },
                { 35, "3512", "Foça" },
                { 35, "3513", "Gaziemir" },
                { 35, "3514", "Güzelbahçe" },
                { 35, "3515", "Karabağlar" },
                { 35, "3516", "Karaburun" },
                { 35, "3517", "Karşıyaka" },
                { 35, "3518", "Kemalpaşa" },
                { 35, "3519", "Kınık" },
                { 35, "3520", "Kiraz" },
                { 35, "3521", "Konak" },
                { 35, "3522", "Menderes" },
                { 35, "3523", "Menemen" },
                { 35, "3524", "Narlıdere" },
                { 35, "3525", "Ödemiş" },
                { 35, "3526", "Seferihisar" },
                { 35, "3527", "Selçuk" },
                { 35, "3528", "Tire" },
                { 35, "3529", "Torbalı" },
                { 35, "3530", "Urla" },
            });
            // ---- 36 KARS ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 36, "3601", "Merkez" },
                { 36, "3602", "Akyaka" },
                { 36, "3603", "Arpaçay" },
                { 36, "3604", "Digor" },
                { 36, "3605", "Kağızman" },
                { 36, "3606", "Sarıkamış" },
                { 36, "3607", "Selim" },
                { 36, "3608", "Susuz" },
            });
            // ---- 37 KASTAMONU ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 37, "3701", "Merkez" },
                { 37, "3702", "Abana" },
                { 37, "3703", "Ağlı" },
                { 37, "3704", "Araç" },
                { 37, "3705", "Azdavay" },
                { 37, "3706", "Bozkurt" },
                { 37, "3707", "Cide" },
                { 37, "3708", "Çatalzeytin" },
                { 37, "3709", "Daday" },
                { 37, "3710", "Devrekani" },
                { 37, "3711", "Doğanyurt" },
                { 37, "3712", "Hanönü" },
                { 37, "3713", "İhsangazi" },
                { 37, "3714", "İnebolu" },
                { 37, "3715", "Küre" },
                { 37, "3716", "Pınarbaşı" },
                { 37, "3717", "Seydiler" },
                { 37, "3718", "Şenpazar" },
                { 37, "3719", "Taşköprü" },
                { 37, "3720", "Tosya" },
            });
            // ---- 38 KAYSERİ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 38, "3801", "Kocasinan" },
                { 38, "3802", "Melikgazi" },
                { 38, "3803", "Talas" },
                { 38, "3804", "Akkışla" },
                { 38, "3805", "Bünyan" },
                { 38, "3806", "Develi" },
                { 38, "3807", "Felahiye" },
                { 38, "3808", "Hacılar" },
                { 38, "3809", "İncesu" },
                { 38, "3810", "Özvatan" },
                { 38, "3811", "Pınarbaşı" },
                { 38, "3812", "Sarıoğlan" },
                { 38, "3813", "Sarız" },
                { 38, "3814", "Tomarza" },
                { 38, "3815", "Yahyalı" },
                { 38, "3816", "Yeşilhisar" },
            });
            // ---- 39 KIRKLARELİ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 39, "3901", "Merkez" },
                { 39, "3902", "Babaeski" },
                { 39, "3903", "Demirköy" },
                { 39, "3904", "Kofçaz" },
                { 39, "3905", "Lüleburgaz" },
                { 39, "3906", "Pehlivanköy" },
                { 39, "3907", "Pınarhisar" },
                { 39, "3908", "Vize" },
            });
            // ---- 40 KIRŞEHİR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 40, "4001", "Merkez" },
                { 40, "4002", "Akçakent" },
                { 40, "4003", "Akpınar" },
                { 40, "4004", "Boztepe" },
                { 40, "4005", "Çiçekdağı" },
                { 40, "4006", "Kaman" },
                { 40, "4007", "Mucur" },
            });
            // ---- 41 KOCAELİ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 41, "4101", "İzmit" },
                { 41, "4102", "Başiskele" },
                { 41, "4103", "Çayırova" },
                { 41, "4104", "Darıca" },
                { 41, "4105", "Derince" },
                { 41, "4106", "Dilovası" },
                { 41, "4107", "Gebze" },
                { 41, "4108", "Gölcük" },
                { 41, "4109", "Kandıra" },
                { 41, "4110", "Karamürsel" },
                { 41, "4111", "Kartepe" },
                { 41, "4112", "Körfez" },
            });
            // ---- 42 KONYA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 42, "4201", "Selçuklu" },
                { 42, "4202", "Meram" },
                { 42, "4203", "Karatay" },
                { 42, "4204", "Ahırlı" },
                { 42, "4205", "Akören" },
                { 42, "4206", "Akşehir" },
                { 42, "4207", "Altınekin" },
                { 42, "4208", "Beyşehir" },
                { 42, "4209", "Bozkır" },
                { 42, "4210", "Cihanbeyli" },
                { 42, "4211", "Çeltik" },
                { 42, "4212", "Çumra" },
                { 42, "4213", "Derbent" },
                { 42, "4214", "Derebucak" },
                { 42, "4215", "Doğanhisar" },
                { 42, "4216", "Emirgazi" },
                { 42, "4217", "Ereğli" },
                { 42, "4218", "Güneysınır" },
                { 42, "4219", "Hadim" },
                { 42, "4220", "Halkapınar" },
                { 42, "4221", "Hüyük" },
                { 42, "4222", "Ilgın" },
                { 42, "4223", "Kadınhanı" },
                { 42, "4224", "Karapınar" },
                { 42, "4225", "Kulu" },
                { 42, "4226", "Sarayönü" },
                { 42, "4227", "Seydişehir" },
                { 42, "4228", "Taşkent" },
                { 42, "4229", "Tuzlukçu" },
                { 42, "4230", "Yalıhüyük" },
                { 42, "4231", "Yunak" },
            });
            // ---- 43 KÜTAHYA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 43, "4301", "Merkez" },
                { 43, "4302", "Altıntaş" },
                { 43, "4303", "Aslanapa" },
                { 43, "4304", "Çavdarhisar" },
                { 43, "4305", "Domaniç" },
                { 43, "4306", "Dumlupınar" },
                { 43, "4307", "Emet" },
                { 43, "4308", "Gediz" },
                { 43, "4309", "Hisarcık" },
                { 43, "4310", "Pazarlar" },
                { 43, "4311", "Simav" },
                { 43, "4312", "Şaphane" },
                { 43, "4313", "Tavşanlı" },
            });
            // ---- 44 MALATYA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 44, "4401", "Battalgazi" },
                { 44, "4402", "Yeşilyurt" },
                { 44, "4403", "Akçadağ" },
                { 44, "4404", "Arapgir" },
                { 44, "4405", "Arguvan" },
                { 44, "4406", "Darende" },
                { 44, "4407", "Doğanşehir" },
                { 44, "4408", "Doğanyol" },
                { 44, "4409", "Hekimhan" },
                { 44, "4410", "Kale" },
                { 44, "4411", "Kuluncak" },
                { 44, "4412", "Pütürge" },
                { 44, "4413", "Yazıhan" },
            });
            // ---- 45 MANİSA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 45, "4501", "Şehzadeler" },
                { 45, "4502", "Yunusemre" },
                { 45, "4503", "Ahmetli" },
                { 45, "4504", "Akhisar" },
                { 45, "4505", "Alaşehir" },
                { 45, "4506", "Demirci" },
                { 45, "4507", "Gölmarmara" },
                { 45, "4508", "Gördes" },
                { 45, "4509", "Kırkağaç" },
                { 45, "4510", "Köprübaşı" },
                { 45, "4511", "Kula" },
                { 45, "4512", "Salihli" },
                { 45, "4513", "Sarıgöl" },
                { 45, "4514", "Saruhanlı" },
                { 45, "4515", "Selendi" },
                { 45, "4516", "Soma" },
                { 45, "4517", "Turgutlu" },
            });
            // ---- 46 KAHRAMANMARAŞ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 46, "4601", "Onikişubat" },
                { 46, "4602", "Dulkadiroğlu" },
                { 46, "4603", "Afşin" },
                { 46, "4604", "Andırın" },
                { 46, "4605", "Çağlayancerit" },
                { 46, "4606", "Ekinözü" },
                { 46, "4607", "Elbistan" },
                { 46, "4608", "Göksun" },
                { 46, "4609", "Nurhak" },
                { 46, "4610", "Pazarcık" },
                { 46, "4611", "Türkoğlu" },
            });
            // ---- 47 MARDİN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 47, "4701", "Artuklu" },
                { 47, "4702", "Dargeçit" },
                { 47, "4703", "Derik" },
                { 47, "4704", "Kızıltepe" },
                { 47, "4705", "Mazıdağı" },
                { 47, "4706", "Midyat" },
                { 47, "4707", "Nusaybin" },
                { 47, "4708", "Ömerli" },
                { 47, "4709", "Savur" },
                { 47, "4710", "Yeşilli" },
            });
            // ---- 48 MUĞLA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 48, "4801", "Menteşe" },
                { 48, "4802", "Bodrum" },
                { 48, "4803", "Dalaman" },
                { 48, "4804", "Datça" },
                { 48, "4805", "Fethiye" },
                { 48, "4806", "Kavaklıdere" },
                { 48, "4807", "Köyceğiz" },
                { 48, "4808", "Marmaris" },
                { 48, "4809", "Milas" },
                { 48, "4810", "Ortaca" },
                { 48, "4811", "Seydikemer" },
                { 48, "4812", "Ula" },
                { 48, "4813", "Yatağan" },
            });
            // ---- 49 MUŞ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 49, "4901", "Merkez" },
                { 49, "4902", "Bulanık" },
                { 49, "4903", "Hasköy" },
                { 49, "4904", "Korkut" },
                { 49, "4905", "Malazgirt" },
                { 49, "4906", "Varto" },
            });
            // ---- 50 NEVŞEHİR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 50, "5001", "Merkez" },
                { 50, "5002", "Acıgöl" },
                { 50, "5003", "Avanos" },
                { 50, "5004", "Derinkuyu" },
                { 50, "5005", "Gülşehir" },
                { 50, "5006", "Hacıbektaş" },
                { 50, "5007", "Kozaklı" },
                { 50, "5008", "Ürgüp" },
            });
            // ---- 51 NİĞDE ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 51, "5101", "Merkez" },
                { 51, "5102", "Altunhisar" },
                { 51, "5103", "Bor" },
                { 51, "5104", "Çamardı" },
                { 51, "5105", "Çiftlik" },
                { 51, "5106", "Ulukışla" },
            });
            // ---- 52 ORDU ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 52, "5201", "Altınordu" },
                { 52, "5202", "Akkuş" },
                { 52, "5203", "Aybastı" },
                { 52, "5204", "Çamaş" },
                { 52, "5205", "Çatalpınar" },
                { 52, "5206", "Çaybaşı" },
                { 52, "5207", "Fatsa" },
                { 52, "5208", "Gölköy" },
                { 52, "5209", "Gülyalı" },
                { 52, "5210", "Gürgentepe" },
                { 52, "5211", "İkizce" },
                { 52, "5212", "Kabadüz" },
                { 52, "5213", "Kabataş" },
                { 52, "5214", "Korgan" },
                { 52, "5215", "Kumru" },
                { 52, "5216", "Mesudiye" },
                { 52, "5217", "Perşembe" },
                { 52, "5218", "Ulubey" },
                { 52, "5219", "Ünye" },
            });
            // ---- 53 RİZE ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 53, "5301", "Merkez" },
                { 53, "5302", "Ardeşen" },
                { 53, "5303", "Çamlıhemşin" },
                { 53, "5304", "Çayeli" },
                { 53, "5305", "Derepazarı" },
                { 53, "5306", "Fındıklı" },
                { 53, "5307", "Güneysu" },
                { 53, "5308", "Hemşin" },
                { 53, "5309", "İkizdere" },
                { 53, "5310", "İyidere" },
                { 53, "5311", "Kalkandere" },
                { 53, "5312", "Pazar" },
            });
            // ---- 54 SAKARYA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 54, "5401", "Adapazarı" },
                { 54, "5402", "Serdivan" },
                { 54, "5403", "Erenler" },
                { 54, "5404", "Akyazı" },
                { 54, "5405", "Arifiye" },
                { 54, "5406", "Ferizli" },
                { 54, "5407", "Geyve" },
                { 54, "5408", "Hendek" },
                { 54, "5409", "Karapürçek" },
                { 54, "5410", "Karasu" },
                { 54, "5411", "Kaynarca" },
                { 54, "5412", "Kocaali" },
                { 54, "5413", "Pamukova" },
                { 54, "5414", "Sapanca" },
                { 54, "5415", "Söğütlü" },
                { 54, "5416", "Taraklı" },
            });
            // ---- 55 SAMSUN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 55, "5501", "İlkadım" },
                { 55, "5502", "Atakum" },
                { 55, "5503", "Canik" },
                { 55, "5504", "Tekkeköy" },
                { 55, "5505", "Alaçam" },
                { 55, "5506", "Asarcık" },
                { 55, "5507", "Ayvacık" },
                { 55, "5508", "Bafra" },
                { 55, "5509", "Çarşamba" },
                { 55, "5510", "Havza" },
                { 55, "5511", "Kavak" },
                { 55, "5512", "Ladik" },
                { 55, "5513", "Ondokuzmayıs" },
                { 55, "5514", "Salıpazarı" },
                { 55, "5515", "Terme" },
                { 55, "5516", "Vezirköprü" },
                { 55, "5517", "Yakakent" },
            });
            // ---- 56 SİİRT ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 56, "5601", "Merkez" },
                { 56, "5602", "Baykan" },
                { 56, "5603", "Eruh" },
                { 56, "5604", "Kurtalan" },
                { 56, "5605", "Pervari" },
                { 56, "5606", "Şirvan" },
                { 56, "5607", "Tillo" },
            });
            // ---- 57 SİNOP ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 57, "5701", "Merkez" },
                { 57, "5702", "Ayancık" },
                { 57, "5703", "Boyabat" },
                { 57, "5704", "Dikmen" },
                { 57, "5705", "Durağan" },
                { 57, "5706", "Erfelek" },
                { 57, "5707", "Gerze" },
                { 57, "5708", "Saraydüzü" },
                { 57, "5709", "Türkeli" },
            });
            // ---- 58 SİVAS ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 58, "5801", "Merkez" },
                { 58, "5802", "Akıncılar" },
                { 58, "5803", "Altınyayla" },
                { 58, "5804", "Divriği" },
                { 58, "5805", "Doğanşar" },
                { 58, "5806", "Gemerek" },
                { 58, "5807", "Gölova" },
                { 58, "5808", "Gürün" },
                { 58, "5809", "Hafik" },
                { 58, "5810", "İmranlı" },
                { 58, "5811", "Kangal" },
                { 58, "5812", "Koyulhisar" },
                { 58, "5813", "Suşehri" },
                { 58, "5814", "Şarkışla" },
                { 58, "5815", "Ulaş" },
                { 58, "5816", "Yıldızeli" },
                { 58, "5817", "Zara" },
            });
            // ---- 59 TEKİRDAĞ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 59, "5901", "Süleymanpaşa" },
                { 59, "5902", "Çerkezköy" },
                { 59, "5903", "Çorlu" },
                { 59, "5904", "Ergene" },
                { 59, "5905", "Hayrabolu" },
                { 59, "5906", "Kapaklı" },
                { 59, "5907", "Malkara" },
                { 59, "5908", "Marmaraereğlisi" },
                { 59, "5909", "Muratlı" },
                { 59, "5910", "Saray" },
                { 59, "5911", "Şarköy" },
            });
            // ---- 60 TOKAT ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 60, "6001", "Merkez" },
                { 60, "6002", "Almus" },
                { 60, "6003", "Artova" },
                { 60, "6004", "Başçiftlik" },
                { 60, "6005", "Erbaa" },
                { 60, "6006", "Niksar" },
                { 60, "6007", "Pazar" },
                { 60, "6008", "Reşadiye" },
                { 60, "6009", "Sulusaray" },
                { 60, "6010", "Turhal" },
                { 60, "6011", "Yeşilyurt" },
                { 60, "6012", "Zile" },
            });
            // ---- 61 TRABZON ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 61, "6101", "Ortahisar" },
                { 61, "6102", "Akçaabat" },
                { 61, "6103", "Araklı" },
                { 61, "6104", "Arsin" },
                { 61, "6105", "Beşikdüzü" },
                { 61, "6106", "Çarşıbaşı" },
                { 61, "6107", "Çaykara" },
                { 61, "6108", "Dernekpazarı" },
                { 61, "6109", "Düzköy" },
                { 61, "6110", "Hayrat" },
                { 61, "6111", "Köprübaşı" },
                { 61, "6112", "Maçka" },
                { 61, "6113", "Of" },
                { 61, "6114", "Sürmene" },
                { 61, "6115", "Şalpazarı" },
                { 61, "6116", "Tonya" },
                { 61, "6117", "Vakfıkebir" },
                { 61, "6118", "Yomra" },
            });
            // ---- 62 TUNCELİ ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 62, "6201", "Merkez" },
                { 62, "6202", "Çemişgezek" },
                { 62, "6203", "Hozat" },
                { 62, "6204", "Mazgirt" },
                { 62, "6205", "Nazımiye" },
                { 62, "6206", "Ovacık" },
                { 62, "6207", "Pertek" },
                { 62, "6208", "Pülümür" },
            });
            // ---- 63 ŞANLIURFA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 63, "6301", "Eyyübiye" },
                { 63, "6302", "Haliliye" },
                { 63, "6303", "Karaköprü" },
                { 63, "6304", "Akçakale" },
                { 63, "6305", "Birecik" },
                { 63, "6306", "Bozova" },
                { 63, "6307", "Ceylanpınar" },
                { 63, "6308", "Halfeti" },
                { 63, "6309", "Harran" },
                { 63, "6310", "Hilvan" },
                { 63, "6311", "Siverek" },
                { 63, "6312", "Suruç" },
                { 63, "6313", "Viranşehir" },
            });
            // ---- 64 UŞAK ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 64, "6401", "Merkez" },
                { 64, "6402", "Banaz" },
                { 64, "6403", "Eşme" },
                { 64, "6404", "Karahallı" },
                { 64, "6405", "Sivaslı" },
                { 64, "6406", "Ulubey" },
            });
            // ---- 65 VAN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 65, "6501", "İpekyolu" },
                { 65, "6502", "Tuşba" },
                { 65, "6503", "Edremit" },
                { 65, "6504", "Bahçesaray" },
                { 65, "6505", "Başkale" },
                { 65, "6506", "Çaldıran" },
                { 65, "6507", "Çatak" },
                { 65, "6508", "Erciş" },
                { 65, "6509", "Gevaş" },
                { 65, "6510", "Gürpınar" },
                { 65, "6511", "Muradiye" },
                { 65, "6512", "Özalp" },
                { 65, "6513", "Saray" },
            });
            // ---- 66 YOZGAT ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 66, "6601", "Merkez" },
                { 66, "6602", "Akdağmadeni" },
                { 66, "6603", "Aydıncık" },
                { 66, "6604", "Boğazlıyan" },
                { 66, "6605", "Çandır" },
                { 66, "6606", "Çayıralan" },
                { 66, "6607", "Çekerek" },
                { 66, "6608", "Kadışehri" },
                { 66, "6609", "Saraykent" },
                { 66, "6610", "Sarıkaya" },
                { 66, "6611", "Sorgun" },
                { 66, "6612", "Şefaatli" },
                { 66, "6613", "Yenifakılı" },
                { 66, "6614", "Yerköy" },
            });
            // ---- 67 ZONGULDAK ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 67, "6701", "Merkez" },
                { 67, "6702", "Alaplı" },
                { 67, "6703", "Çaycuma" },
                { 67, "6704", "Devrek" },
                { 67, "6705", "Ereğli" },
                { 67, "6706", "Gökçebey" },
                { 67, "6707", "Kilimli" },
                { 67, "6708", "Kozlu" },
            });
            // ---- 68 AKSARAY ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 68, "6801", "Merkez" },
                { 68, "6802", "Ağaçören" },
                { 68, "6803", "Eskil" },
                { 68, "6804", "Gülağaç" },
                { 68, "6805", "Güzelyurt" },
                { 68, "6806", "Ortaköy" },
                { 68, "6807", "Sarıyahşi" },
                { 68, "6808", "Sultanhanı" },
            });
            // ---- 69 BAYBURT ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 69, "6901", "Merkez" },
                { 69, "6902", "Aydıntepe" },
                { 69, "6903", "Demirözü" },
            });
            // ---- 70 KARAMAN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 70, "7001", "Merkez" },
                { 70, "7002", "Ayrancı" },
                { 70, "7003", "Başyayla" },
                { 70, "7004", "Ermenek" },
                { 70, "7005", "Kazımkarabekir" },
                { 70, "7006", "Sarıveliler" },
            });
            // ---- 71 KIRIKKALE ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 71, "7101", "Merkez" },
                { 71, "7102", "Bahşılı" },
                { 71, "7103", "Balışeyh" },
                { 71, "7104", "Çelebi" },
                { 71, "7105", "Delice" },
                { 71, "7106", "Karakeçili" },
                { 71, "7107", "Keskin" },
                { 71, "7108", "Sulakyurt" },
                { 71, "7109", "Yahşihan" },
            });
            // ---- 72 BATMAN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 72, "7201", "Merkez" },
                { 72, "7202", "Beşiri" },
                { 72, "7203", "Gercüş" },
                { 72, "7204", "Hasankeyf" },
                { 72, "7205", "Kozluk" },
                { 72, "7206", "Sason" },
            });
            // ---- 73 ŞIRNAK ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 73, "7301", "Merkez" },
                { 73, "7302", "Beytüşşebap" },
                { 73, "7303", "Cizre" },
                { 73, "7304", "Güçlükonak" },
                { 73, "7305", "İdil" },
                { 73, "7306", "Silopi" },
                { 73, "7307", "Uludere" },
            });
            // ---- 74 BARTIN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 74, "7401", "Merkez" },
                { 74, "7402", "Amasra" },
                { 74, "7403", "Kurucaşile" },
                { 74, "7404", "Ulus" },
            });
            // ---- 75 ARDAHAN ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 75, "7501", "Merkez" },
                { 75, "7502", "Çıldır" },
                { 75, "7503", "Damal" },
                { 75, "7504", "Göle" },
                { 75, "7505", "Hanak" },
                { 75, "7506", "Posof" },
            });
            // ---- 76 IĞDIR ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 76, "7601", "Merkez" },
                { 76, "7602", "Aralık" },
                { 76, "7603", "Karakoyunlu" },
                { 76, "7604", "Tuzluca" },
            });
            // ---- 77 YALOVA ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 77, "7701", "Merkez" },
                { 77, "7702", "Altınova" },
                { 77, "7703", "Armutlu" },
                { 77, "7704", "Çınarcık" },
                { 77, "7705", "Çiftlikköy" },
                { 77, "7706", "Termal" },
            });
            // ---- 78 KARABÜK ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 78, "7801", "Merkez" },
                { 78, "7802", "Eflani" },
                { 78, "7803", "Eskipazar" },
                { 78, "7804", "Ovacık" },
                { 78, "7805", "Safranbolu" },
                { 78, "7806", "Yenice" },
            });
            // ---- 79 KİLİS ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 79, "7901", "Merkez" },
                { 79, "7902", "Elbeyli" },
                { 79, "7903", "Musabeyli" },
                { 79, "7904", "Polateli" },
            });
            // ---- 80 OSMANİYE ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 80, "8001", "Merkez" },
                { 80, "8002", "Bahçe" },
                { 80, "8003", "Düziçi" },
                { 80, "8004", "Hasanbeyli" },
                { 80, "8005", "Kadirli" },
                { 80, "8006", "Sumbas" },
                { 80, "8007", "Toprakkale" },
            });
            // ---- 81 DÜZCE ----
            migrationBuilder.InsertData(table: "Ilce", columns: new[] { "IlId", "Kod", "Aciklama" }, columnTypes: new[] { "int", "nvarchar(20)", "nvarchar(50)" }, values: new object[,]
            {
                { 81, "8101", "Merkez" },
                { 81, "8102", "Akçakoca" },
                { 81, "8103", "Cumayeri" },
                { 81, "8104", "Çilimli" },
                { 81, "8105", "Gölyaka" },
                { 81, "8106", "Gümüşova" },
                { 81, "8107", "Kaynaşlı" },
                { 81, "8108", "Yığılca" },
            });
        }
    }
}
