
/*
 * Creates COLUMNYETKI and fills it with 73 named rows, which TURU splits into four groups of 19,
 * 18, 18 and 18. It then creates four two-column tables: KULLANICIURETIM, KULLANICIMAMUL,
 * KULLANICISARF and KULLANICISIPARIS. Every statement runs in order through
 * migrator.ExecuteNonQuery, and the inserts need COLUMNYETKI to exist, so its CREATE TABLE comes
 * first. That CREATE TABLE, like the four later ones, fails if the table is already there.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V099 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            // ID is an identity starting at 1. If every insert succeeds, the inserts below, taken
            // in order, receive IDs 1 to 19 for TURU 1, 20 to 37 for TURU 2, 38 to 55 for TURU 3
            // and 56 to 73 for TURU 4. COLADI is not unique on its own, since names such as 'Tür',
            // 'Miktar' and 'Ek Açıklama' recur under several TURU values. Within the seeded rows
            // each COLADI and TURU pair appears once, though no constraint enforces that. A failed
            // insert still uses up an identity value, which shifts every later ID.
            migrator.ExecuteNonQuery("CREATE TABLE COLUMNYETKI (ID int PRIMARY KEY IDENTITY(1,1) NOT NULL, COLADI varchar(50) NOT NULL , TURU smallint NOT NULL)");
            //Üretim Kolonları
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Üretim No', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Kayıt Tarihi', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Son Başlama Tarihi', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Son Bitiş Tarihi', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Termin Tarihi', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Üretim Açıklaması', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Belge No', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Açıklama 2', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Açıklama 3', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Açıklama 4', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Özel Kod 1', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Özel Kod 2', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Özel Kod 3', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Dokuman İzleme No', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Müşteri Sipariş No', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Ek Açıklama', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Üretim özellikleri', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Kalite Kontrol Yapılsın', 1)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('İhracat Üretimi', 1)");
            //Üretim Mamul Kolonları
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Tür', 2)");
            // With the 'Tür' insert just above, these eighteen TURU 2 rows take IDs 20 to 37,
            // counting on all nineteen TURU 1 inserts having succeeded.
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Mamul Kodu', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Mamul Açıklaması', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Mamul Açıklaması 2', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Mamul Açıklaması 3', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Variant Bilgisi', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Miktar', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Miktar Birim', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Miktar Oran', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Ek Açıklama', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Ambar', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('İşlem Sırası', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('İzleme', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Logo Hareket Özel Kodu 1', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Logo Hareket Özel Kodu 2', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Mamul Öellik Seti', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Mamul Birim Çevrimi', 2)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Paketleme miktarı', 2)");
            //Üretim Sarf Kolonları
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Tür', 3)");
            // With the 'Tür' row above, the eighteen TURU 3 rows take IDs 38 to 55. 'Hareket Özel
            // Kodu' appears only in this group, beside the two 'Logo Hareket Özel Kodu' rows it
            // shares with TURU 2.
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Malzeme Türü', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('YM Bilgisi', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sarf Kodu', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sarf Açıklaması', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sarf Açıklaması 2', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sarf Açıklaması 3', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Variant Bilgisi', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Ek Açıklama', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Miktar', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Miktar Birim', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Fire Oran', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Fire Miktarı', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('İzleme', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Hareket Özel Kodu', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Logo Hareket Özel Kodu 1', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Logo Hareket Özel Kodu 2', 3)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Paketleme Miktar Girişi', 3)");
            //Üretim Sipariş Kolonları
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Tür', 4)");
            // With the 'Tür' row above, the eighteen TURU 4 rows take IDs 56 to 73, the last
            // values this seed uses, so the next COLUMNYETKI row inserted afterwards gets 74.
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş Tarihi', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Belge No', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Variant Bilgisi', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Cari Kod', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Cari Ünvanı', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş No', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş Termin Tarihi', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Dokuman İzleme No', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Müşteri Sipariş No', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Miktar', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Satır Açıklaması', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş Açıkalama 1', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş Açıkalama 2', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş Açıkalama 3', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş Açıkalama 4', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş Açıkalama 5', 4)");
            migrator.ExecuteNonQuery("INSERT INTO COLUMNYETKI (COLADI, TURU) VALUES('Sipariş Açıkalama 6', 4)");

            // Each KULLANICI table holds pairs of KULLANICIID and COLYETID, both required ints. No
            // primary key, unique or foreign key constraint is declared, so the database accepts
            // duplicate pairs and COLYETID values that match no COLUMNYETKI ID, and nothing here
            // checks either.
            migrator.ExecuteNonQuery("CREATE TABLE KULLANICIURETIM  (KULLANICIID int NOT NULL, COLYETID int NOT NULL)");
            // KULLANICIMAMUL, KULLANICISARF and KULLANICISIPARIS have the same two columns and
            // rules as KULLANICIURETIM. The four tables are independent, so one KULLANICIID can
            // appear in any or all of them.
            migrator.ExecuteNonQuery("CREATE TABLE KULLANICIMAMUL   (KULLANICIID int NOT NULL, COLYETID int NOT NULL)");
            migrator.ExecuteNonQuery("CREATE TABLE KULLANICISARF    (KULLANICIID int NOT NULL, COLYETID int NOT NULL)");
            migrator.ExecuteNonQuery("CREATE TABLE KULLANICISIPARIS (KULLANICIID int NOT NULL, COLYETID int NOT NULL)");
        }
    }
}
