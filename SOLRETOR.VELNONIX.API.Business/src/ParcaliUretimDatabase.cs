/*
 * Records and totals partial production rows that are read as ParcaliUretim and written to
 * PURETIM. Each row is tied to an operation row (URTROY id) and to a production product or detail
 * id stored in MAMULID. Ekle reads the operation through UretimOperasyonDatabase and the product
 * through UretimMamulDatabase. It then splits an approved amount between the product's unproduced
 * quantity and outstanding rejections, raises REVIZEMIKTAR on the next operation's rows, and
 * inserts one or more rows. The readers fill material code and description from a production
 * loaded via UretimDatabase. The remaining methods total MIKTAR, RETMIKTAR, SEVKEDILENMIKTAR and
 * REVIZEMIKTAR in SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class ParcaliUretimDatabase : DatabaseBaseUretim
    {
        public ParcaliUretimDatabase(string database) : base(database)
        {
        }

        /// <summary>
        /// Returns the product's rows at every operation and of every kind; Ekle narrows this list
        /// by URTROYID for the current and the next operation.
        /// </summary>
        public List<ParcaliUretim> UretimMamulIdIleBul(int mamulId)
        {
            return Database
                .GetTable<ParcaliUretim>()
                .Select()
                .Where("MAMULID = @mamulId", new DbParameter("@mamulId", mamulId))
                .ToList();
        }

        public List<ParcaliUretim> UrtroyIdIleBul(int urtroyId)
        {
            var uretimDatabase = new UretimDatabase(UretimCalismaVeritabani);
            // Rows come back newest first by TARIH.
            var liste = Database
                .GetTable<ParcaliUretim>()
                .Select()
                .Where("URTROYID = @urtroyId", new DbParameter("@urtroyId", urtroyId))
                .AddString(" ORDER BY TARIH DESC")
                .ToList();

            // The production is loaded once, from the first row's UretimId, and reused for every
            // later row, so all rows are resolved against that one production. An empty list makes
            // no production query.
            Uretim uretim = null;
            foreach (var satir in liste)
            {
                if (uretim == null)
                {
                    uretim = uretimDatabase.Uretim(satir.UretimId);
                }

                // Product and extra product rows match their product id against the production's
                // products, and other kinds match it against its details. No match leaves empty
                // strings.
                if (satir.Tur == ParcaliUretimTur.Mamul || satir.Tur == ParcaliUretimTur.EkMamul)
                {
                    var uretimMamul = uretim.Mamuller.FirstOrDefault(x => x.Id == satir.UretimMamulId);
                    satir.MalzemeKodu = uretimMamul?.MalzemeKodu ?? "";
                    satir.MalzemeAciklamasi = uretimMamul?.MalzemeAciklamasi ?? "";
                }
                else
                {
                    var uretimDetay = uretim.Detaylar.FirstOrDefault(x => x.Id == satir.UretimMamulId);
                    satir.MalzemeKodu = uretimDetay?.Kod ?? "";
                    satir.MalzemeAciklamasi = uretimDetay?.Aciklama ?? "";
                }
            }
            return liste;
        }

        /// <summary>
        /// urtroyId, malzemeId and kullaniciId must be positive, otherwise
        /// ArgumentOutOfRangeException is thrown before any read. For kinds other than Mamul, only
        /// a positive miktarOnay is written, and miktarRet, retSebep and retSebepAciklama are not
        /// used.
        /// </summary>
        public void Ekle(
            ParcaliUretimTur tur,
            ParcaliUretimSevkTuru sevkTuru,
            int malzemeId,
            int urtroyId,
            DateTime tarih,
            string aciklama,
            double miktarOnay,
            double miktarRet,
            string retSebep,
            string retSebepAciklama,
            int kullaniciId,
            double? uinfo1,
            double? uinfo2)
        {
            if (urtroyId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(urtroyId));
            }

            if (malzemeId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(malzemeId));
            }

            if (kullaniciId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(kullaniciId));
            }

            var uretimMamulDatabase = new UretimMamulDatabase(UretimCalismaVeritabani);
            var uretimOperasyonDatabase = new UretimOperasyonDatabase(UretimCalismaVeritabani);

            var urtroy = uretimOperasyonDatabase.FirstOrDefault(urtroyId);
            // The next operation is the one in the same production whose sequence number is
            // exactly one higher. It is null for the last operation, and then no rejected quantity
            // is revised.
            var sonrakiURTROY = new UretimOperasyonDatabase(UretimCalismaVeritabani)
                .UretimOperasyonlari(urtroy.UretimReferansi)
                .Where(x => x.OperasyonSiraNumarasi == urtroy.OperasyonSiraNumarasi + 1)
                .FirstOrDefault();

            // This one model object is reused for every insert below, so the later inserts reset
            // Id and the quantity fields before writing.
            var model = new ParcaliUretim()
            {
                Tur = tur,
                SevkTuru = sevkTuru,
                UretimMamulId = malzemeId,
                Tarih = tarih,
                Aciklama = aciklama ?? string.Empty,
                IstasyonId = urtroy.IstasyonId,
                OperasyonId = urtroy.OperasyonId,
                OperasyonSira = urtroy.OperasyonSiraNumarasi,
                UretimId = urtroy.UretimReferansi,
                KullaniciId = kullaniciId,
                OlusturmaTarihi = DateTime.Now,
                URTROYID = urtroyId,
                RevizeEdilenMiktar = 0,
                Uinfo1 = uinfo1,
                Uinfo2 = uinfo2
            };

            //Onaylanan ürün için parçalı üretim kaydı ekle
            if (tur != ParcaliUretimTur.Mamul && miktarOnay > 0)
            {
                model.MiktarOnay = miktarOnay;
                Database.Insert(model);
            }
            else if (tur == ParcaliUretimTur.Mamul && miktarOnay > 0)
            {
                var uretimMamulId = malzemeId;
                var uretimMamul = uretimMamulDatabase.FirstOrDefault(uretimMamulId);
                if (uretimMamul == null)
                {
                    throw new InvalidOperationException($"Üretim mamul bulunamadı. Id: {uretimMamulId}");
                }

                // liste holds the product's rows at all operations. toplamTamamlanan keeps the
                // current operation's rows, whose outstanding rejections (MiktarRet minus
                // RevizeEdilenMiktar) form toplamRet. toplamOnay starts as the product's
                // unproduced quantity.
                var liste = UretimMamulIdIleBul(uretimMamulId);
                var toplamTamamlanan = liste.Where(x => x.URTROYID == urtroyId).ToList();
                var toplamOnay = uretimMamul.Miktar - uretimMamul.UretilenMiktar;
                var toplamRet = toplamTamamlanan.Sum(x => x.MiktarRet.GetValueOrDefault() - x.RevizeEdilenMiktar.GetValueOrDefault());

                // The approved amount fills the unproduced quantity first, and any excess is
                // counted against outstanding rejections, so toplamOnay + toplamRet ends equal to
                // miktarOnay. Example: Miktar 10 and UretilenMiktar 7 give 3. Approving 5 with 4
                // outstanding gives toplamOnay 3 and toplamRet 2. With only 1 outstanding, it
                // gives toplamRet 1 and toplamOnay 3 + (5 - 3 - 1) = 4. Approving 2 gives
                // toplamOnay 2 and toplamRet 0.
                if (toplamOnay >= miktarOnay)
                {
                    toplamOnay = miktarOnay;
                    toplamRet = 0;
                }
                else
                {
                    if (toplamRet >= (miktarOnay - toplamOnay))
                    {
                        toplamRet = miktarOnay - toplamOnay;
                    }
                    else
                    {
                        toplamOnay += miktarOnay - toplamOnay - toplamRet;
                    }
                }

                if (toplamOnay > 0)
                {
                    model.Id = 0;
                    model.MiktarOnay = toplamOnay;
                    model.RevizeEdilenMiktar = 0;
                    Database.Insert(model);
                }

                // The rejected share is written only when a next operation exists; it is then
                // spread over that operation's rows in liste order.
                if (toplamRet > 0 && sonrakiURTROY != null)
                {
                    var sonrakiKayitlar = liste.Where(x => x.URTROYID == sonrakiURTROY.Id).ToList();
                    foreach (var sonrakiKayit in sonrakiKayitlar)
                    {
                        if (toplamRet <= 0)
                        {
                            break;
                        }

                        // Each row absorbs at most its own outstanding rejection. For example,
                        // toplamRet 3 over rows with 2 and 5 outstanding raises the first row's
                        // REVIZEMIKTAR by 2 and the second by 1, and the loop then stops.
                        var uretimToplamRet = sonrakiKayit.MiktarRet.GetValueOrDefault() - sonrakiKayit.RevizeEdilenMiktar.GetValueOrDefault();
                        var uretimTamamlanan = Math.Min(toplamRet, uretimToplamRet);

                        var yeniRevizeEdilenMiktar = sonrakiKayit.RevizeEdilenMiktar.GetValueOrDefault() + uretimTamamlanan;
                        Database.ExecuteNonQuery(
                            "UPDATE PURETIM SET REVIZEMIKTAR = @miktar WHERE ID = @id",
                            new DbParameter("@miktar", yeniRevizeEdilenMiktar),
                            new DbParameter("@id", sonrakiKayit.Id)
                            );
                        toplamRet = toplamRet - uretimTamamlanan;
                    }

                    model.Id = 0;
                    // This uses miktarOnay - toplamOnay, the rejected share decided before the
                    // loop. toplamRet has by now been reduced to whatever the next operation's
                    // rows could not absorb.
                    model.MiktarOnay = miktarOnay - toplamOnay;
                    model.RevizeEdilenMiktar = 0;
                    Database.Insert(model);
                }
            }

            //Reddedilen ürün için parçalı üretim kaydı ekle
            if (tur == ParcaliUretimTur.Mamul && miktarRet > 0)
            {
                model.Id = 0;
                model.MiktarOnay = 0;
                model.MiktarRet = miktarRet;
                model.RetSebep = retSebep;
                model.RetAciklama = retSebepAciklama;
                model.RevizeEdilenMiktar = 0;
                Database.Insert(model);
            }
        }

        public int OperasyonTamamlananMiktarAl(int urtroyId)
        {
            if (urtroyId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(urtroyId));
            }

            // The operation's URETIMMAMUL rows (UREF equal to URTROY.URTREF) are joined to this
            // operation's rows and summed per MAMULID. A product with no rows forms a NULL group
            // worth 0. MIN keeps the least-completed product, so totals of 10 and 4 give 4. An
            // unknown operation yields no groups, MIN returns NULL, and the method returns 0.
            var sql = @"SELECT MIN(MIKTAR) AS MIKTAR
FROM (
    SELECT SUM(CASE WHEN PURETIM.MIKTAR IS NULL THEN 0 ELSE PURETIM.MIKTAR END) AS MIKTAR
    FROM URTROY
    LEFT JOIN URETIMMAMUL ON URETIMMAMUL.UREF = URTROY.URTREF
    LEFT JOIN PURETIM ON PURETIM.URTROYID = URTROY.ID AND PURETIM.MAMULID = URETIMMAMUL.ID
    WHERE URTROY.ID = @urtroyId
    GROUP BY PURETIM.MAMULID
) T";

            var sonuc = Database.ExecuteScalar(sql, new DbParameter("@urtroyId", urtroyId));
            if (sonuc is DBNull) return 0;
            // The scalar is unboxed as double and then truncated toward zero, so 4.7 becomes 4.
            return (int)(double)sonuc;
        }

        public OperasyonMiktarBilgileri OperasyonMiktarBilgileriAl(int mamulId, int urtroyId, ParcaliUretimTur tur)
        {
            if (mamulId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(mamulId));
            }

            if (urtroyId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(urtroyId));
            }

            // Totals are built per MAMULID, URTROYID and TUR over the whole table, and only then
            // filtered. The still-needed quantity is planned minus completed, for example 10 - 6 =
            // 4. The still-to-revise quantity is rejected minus revised, for example 3 - 1 = 2. A
            // missing URETIMMAMUL row counts as 0 planned.
            var sql = @"
SELECT ISNULL(URETIMMAMUL.MIKTAR, 0) AS MamulMiktari
      ,PURETIMTOPLAM.TamamlananMiktar
      ,ISNULL(URETIMMAMUL.MIKTAR, 0) - PURETIMTOPLAM.TamamlananMiktar AS TamamlanmasiGerekenMiktar
      ,PURETIMTOPLAM.SevkEdilenMiktar
      ,PURETIMTOPLAM.RetEdilenMiktar
      ,PURETIMTOPLAM.RevizeEdilenMiktar
      ,PURETIMTOPLAM.RetEdilenMiktar - PURETIMTOPLAM.RevizeEdilenMiktar AS RevizeEdilmesiGerekenMiktar
FROM (
    SELECT PURETIM.TUR
          ,PURETIM.MAMULID
          ,PURETIM.URTROYID
          ,SUM(PURETIM.MIKTAR) AS TamamlananMiktar
          ,SUM(ISNULL(PURETIM.SEVKEDILENMIKTAR, 0)) AS SevkEdilenMiktar
          ,SUM(ISNULL(PURETIM.RETMIKTAR, 0)) AS RetEdilenMiktar
          ,SUM(ISNULL(PURETIM.REVIZEMIKTAR, 0)) AS RevizeEdilenMiktar
    FROM PURETIM
    GROUP BY PURETIM.MAMULID, PURETIM.URTROYID, PURETIM.TUR
) PURETIMTOPLAM
LEFT JOIN URETIMMAMUL ON URETIMMAMUL.ID = PURETIMTOPLAM.MAMULID
WHERE PURETIMTOPLAM.TUR = @tur AND
      PURETIMTOPLAM.MAMULID = @mamulId AND
      PURETIMTOPLAM.URTROYID = @urtroyId";

            var result = Database.Read<OperasyonMiktarBilgileri>(sql,
                new DbParameter("@tur", (short)tur),
                new DbParameter("@mamulId", mamulId),
                new DbParameter("@urtroyId", urtroyId)).FirstOrDefault();
            // With no matching group, the caller gets a default-constructed object instead of
            // null.
            if (result == null) result = new OperasyonMiktarBilgileri();
            return result;
        }

        public int OperasyonTamamlananMiktarAl(int urtroyId, int mamulId)
        {
            if (urtroyId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(urtroyId));
            }

            // This sums MIKTAR for one product at one operation, with no minimum across products.
            // mamulId is not range-checked, and no rows give DBNull, which returns 0.
            var sql = "SELECT SUM(MIKTAR) AS MIKTAR FROM PURETIM WHERE URTROYID = @urtroyId AND MAMULID = @mamulId";
            var sonuc = Database.ExecuteScalar(sql, new DbParameter("@urtroyId", urtroyId), new DbParameter("@mamulId", mamulId));
            if (sonuc is DBNull) return 0;
            return (int)(double)sonuc;
        }
    }
}
