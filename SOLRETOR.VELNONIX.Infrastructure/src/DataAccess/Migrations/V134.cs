/*
 * Creates the KULLANICIAYAR table, then copies settings from the newest AYAR row into AYAR2 as
 * name and value rows. The DALAN text is mapped to a DovizKuruAlani value and stored as its
 * integer under DovizKuruAlani. Each column listed by DonusumAlanlariniAl becomes one AYAR2 row
 * under its new name, with the value turned into a string by ParameterTypeConverter. If AYAR is
 * empty, the migration ends after creating the table and running the first rename.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V134 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("CREATE TABLE KULLANICIAYAR (KULLANICIID int NOT NULL, PAD nvarchar(255) NOT NULL, DEGER nvarchar(255))");
            // Renames an AYAR2 key spelled with a plain i to the spelling with the dotless ı; the
            // same UPDATE is issued again at the end of the method.
            migrator.ExecuteNonQuery("UPDATE AYAR2 SET PAD = 'MRPHesaplanacakYarıMamulAmbarlari' WHERE PAD = 'MRPHesaplanacakYariMamulAmbarlari'");

            // Only the AYAR row with the highest ID is read, and older rows are ignored.
            var table = migrator.ExecuteDataTable("SELECT TOP 1 * FROM AYAR ORDER BY ID DESC");
            // With no AYAR row there is nothing to convert, so neither DovizKuruAlani nor any
            // mapped setting is written and the final UPDATE does not run.
            if (table.Rows.Count == 0)
                return;

            var dalan = table.Rows[0]["DALAN"].ToString();
            // Any DALAN other than the three exact strings below, including a NULL column, keeps
            // Tur1. For example, 3.Tür selects Tur3, while 3.tür or a value with a leading space
            // stays Tur1 because the comparison is exact.
            var type = ApplicationCore.Configuration.DovizKuruAlani.Tur1;
            if (dalan == "2.Tür")
                type = ApplicationCore.Configuration.DovizKuruAlani.Tur2;
            if (dalan == "3.Tür")
                type = ApplicationCore.Configuration.DovizKuruAlani.Tur3;
            if (dalan == "4.Tür")
                type = ApplicationCore.Configuration.DovizKuruAlani.Tur4;

            // The enum is written as its integer inside a quoted literal, so DEGER holds the
            // number of the chosen DovizKuruAlani value rather than its name.
            migrator.ExecuteNonQuery($"INSERT INTO AYAR2 (PAD, ACK, DEGER) VALUES ('DovizKuruAlani', '', '{(int)type}')");
            
            foreach (var donusum in DonusumAlanlariniAl())
            {
                // The row is indexed by EskiAyarAdi, so every old name in the list must exist as
                // an AYAR column; a missing one throws and stops the loop partway.
                var eskiDeger = table.Rows[0][donusum.EskiAyarAdi];
                // NULL and blank values are skipped, so those settings get no AYAR2 row at all.
                if (string.IsNullOrWhiteSpace(eskiDeger.ToString()))
                    continue;
                
                // These values go in through SqlParameter objects, so quotes inside setting text
                // do not break the statement.
                var value = ParameterTypeConverter.ConvertObjectToString(eskiDeger);
                var adParam = new SqlParameter("@ad", donusum.YeniAyarAdi);
                var degerParam = new SqlParameter("@deger", value);
                migrator.ExecuteNonQuery("INSERT INTO AYAR2 (PAD, ACK, DEGER) VALUES (@ad, '', @deger)", adParam, degerParam);
            }
            
            migrator.ExecuteNonQuery("UPDATE AYAR2 SET PAD = 'MRPHesaplanacakYarıMamulAmbarlari' WHERE PAD = 'MRPHesaplanacakYariMamulAmbarlari'");
        }

        /// <summary>
        /// Builds the fixed mapping of AYAR column names to AYAR2 PAD names used by the copy loop.
        /// A new list is made on each call, and some entries, such as MaliyetHesaplamaTarihi, keep
        /// the same name on both sides.
        /// </summary>
        private List<AyarDonusum> DonusumAlanlariniAl()
        {
            return new List<AyarDonusum>
            {
                new AyarDonusum("FTIP", "SarfMaliyetTuru"),
                new AyarDonusum("LUSER", "ERPKullaniciBilgisi"),
                new AyarDonusum("LOTO", "UretimTamamlandigindaERPFisleriniIsle"),
                new AyarDonusum("TON", "KurusHaneSayisi"),
                new AyarDonusum("MMTTUR", "MasrafKartiMuhasebeFisiTutarTuru"),
                new AyarDonusum("EKSIBAKIYE", "EksiBakiyeliStokVarIseUretimTamamlanmasin"),
                new AyarDonusum("OTOGNC", "MaliyetleriOtomatikGuncelle"),
                new AyarDonusum("FYTAMB", "MaliyetlerdeAmbarlariDikkateAl"),
                new AyarDonusum("MASRAF", "MasrafIslemeSekli"),
                new AyarDonusum("DTUR", "UretimDovizTuru"),
                new AyarDonusum("FISPBIRIM", "ParaBirimiSatirlar"),
                new AyarDonusum("MALCEK", "MaliyetDagitimTutarlariUretimdenGirisFislerineYansitilsin"),
                new AyarDonusum("BTRHGNC", "UretimTamamlandigindaBitisTarihiniGuncelle"),
                new AyarDonusum("FISTRHURT", "ERPFisTarihi"),
                new AyarDonusum("FISTRHSEVK", "ERPSevkFisiTarihi"),
                new AyarDonusum("URTDRM2", "VarsayilanUretimDurumu"),
                new AyarDonusum("MUS_SIP_NO_PROJE_KODU", "LogoSiparisMusteriNoProjeKoduOlarakAyarla"),
                new AyarDonusum("RSTSIPARISNO", "SOLRETORProjeNumarasi"),
                new AyarDonusum("FATMIKSEC", "FaturaUretimMiktariSecenegi"),
                new AyarDonusum("MIKTAR_HESAP_BIRIMI", "VarsayilanMamulMiktarHesaplamaBirimi"),
                new AyarDonusum("IHTIYAC_OLMAYAN_URETIM_GOSTERME", "UretilecekYariMamullerListesindeIhtiyacOlmayanlariGosterme"),
                new AyarDonusum("MRKB_MSRF_DAHIL_ET", "MasraflariMarkubaDahilEt"),
                new AyarDonusum("LOTSTOKCEK", "FarkliUrunlerdeAyniLotNumarasiUretilebilir"),
                new AyarDonusum("URT_ROTA_SURE_ORANLA", "UretimMiktarinaGoreRotaSuresiniDegistir"),
                new AyarDonusum("VARSAYILAN_ISYERI", "VarsayilanIsyeri"),
                new AyarDonusum("DVZTRH", "DovizKuruTarihi"),
                new AyarDonusum("MLYTDVZ", "MaliyetDovizi"),
                new AyarDonusum("MaliyetHesaplamaTarihi", "MaliyetHesaplamaTarihi"),
                new AyarDonusum("GONC", "TanimliFiyatKartiOncelikNo"),
                new AyarDonusum("GSRL", "TanimliFiyatKartiSiraNo"),
                new AyarDonusum("MaliyetsizHareketleriYoksay", "MaliyetsizHareketleriYoksay"),
                new AyarDonusum("EskiMaliyetSecimi", "EskiMaliyetSecildigindeManuelMaliyetAyarla"),
                new AyarDonusum("TEKLIFMARJ", "TeklifMarji"),
                new AyarDonusum("TEKLIFHSP", "TeklifMamulFiyatiHesaplamaTuru"),
                new AyarDonusum("PKT_BLM", "PaketlemePaketlemeBolumu"),
                new AyarDonusum("PKT_TUR", "PaketlemePaketTuru"),
                new AyarDonusum("PKT_ICRK", "PaketlemeIcerikTur"),
                new AyarDonusum("PKT_PKTMIK", "PaketlemeDuzenlenecekPaketMiktari"),
                new AyarDonusum("PKT_MLZMIK", "PaketlemePaketMalzemeMiktari"),
                new AyarDonusum("VarSevkMik", "VarsayilanSevkMiktari"),
                new AyarDonusum("TEKLIFHAMMADDEREF", "TeklifHammaddeRef"),
                new AyarDonusum("TEKLIFFIYATMALIYETLENDIRME", "TeklifFiyatMaliyetlendirme"),
            };
        }

        /// <summary>
        /// Pairs one AYAR column name, EskiAyarAdi, with the AYAR2 PAD name, YeniAyarAdi, that its
        /// value is copied under.
        /// </summary>
        private class AyarDonusum
        {
            public string EskiAyarAdi { get; set; }
            public string YeniAyarAdi { get; set; }

            public AyarDonusum(string eski, string yeni)
            {
                EskiAyarAdi = eski;
                YeniAyarAdi = yeni;
            }
        }
    }
}
