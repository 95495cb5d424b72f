/*
 * Queries orders from the SOLRETORSiparis table. ToList turns each filled field of a parameter
 * object into its own Where condition. FirstOrDefault reuses ToList with only Id set and then
 * attaches the order's production orders from the work database. Listele builds its own SQL,
 * keeping only orders referenced by production orders of a chosen control unit that fall inside a
 * date window.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.Core.RequestParameters;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class SOLRETORSiparisDatabase : DatabaseBaseUretim
    {
        public SOLRETORSiparisDatabase(string database) : base(database) { }

        public List<SOLRETORSiparis> TumListe()
        {
            return Database.GetTable<SOLRETORSiparis>().Select().ToList();
        }

        public List<SOLRETORSiparis> ToList(SOLRETORSiparisParametre parametre)
        {
            if (parametre == null)
                throw new ArgumentNullException(nameof(parametre));

            var qb = Database.GetTable<SOLRETORSiparis>().Select();
            // Each filled filter adds one Where condition. Text filters wrap the value in % on
            // both sides, so they match substrings: a CariKodu of "12" matches "A123".
            if (parametre.Id.HasValue) qb = qb.Where("ID = @id", new DbParameter("@id", parametre.Id));
            if (!string.IsNullOrWhiteSpace(parametre.CariKodu)) qb = qb.Where("CARI LIKE @cariKodu", new DbParameter("@cariKodu", "%" + parametre.CariKodu + "%"));
            if (!string.IsNullOrWhiteSpace(parametre.ProjeKodu)) qb = qb.Where("PRJKOD LIKE @projeKodu", new DbParameter("@projeKodu", "%" + parametre.ProjeKodu + "%"));
            if (!string.IsNullOrWhiteSpace(parametre.BelgeNo)) qb = qb.Where("BELGENO LIKE @belgeNo", new DbParameter("@belgeNo", "%" + parametre.BelgeNo + "%"));
            if (!string.IsNullOrWhiteSpace(parametre.SiparisNumarasi)) qb = qb.Where("SIPARISNO LIKE @siparisNumarasi", new DbParameter("@siparisNumarasi", "%" + parametre.SiparisNumarasi + "%"));
            if (!string.IsNullOrWhiteSpace(parametre.OzelKod)) qb = qb.Where("OZELKOD LIKE @ozelKod", new DbParameter("@ozelKod", "%" + parametre.OzelKod + "%"));
            if (!string.IsNullOrWhiteSpace(parametre.OzelKod2)) qb = qb.Where("OZELKOD2 LIKE @ozelKod2", new DbParameter("@ozelKod2", "%" + parametre.OzelKod2 + "%"));
            if (!string.IsNullOrWhiteSpace(parametre.OzelKod3)) qb = qb.Where("OZELKOD3 LIKE @ozelKod3", new DbParameter("@ozelKod3", "%" + parametre.OzelKod3 + "%"));
            // Applied only when the flag is true. It keeps ids referenced by URETIM rows with LFIS
            // = 0, RSTSIPREF above 0 and DRM not equal to 2.
            if (parametre.SadeceAktifUretimEmriOlanlar.HasValue && parametre.SadeceAktifUretimEmriOlanlar.Value) qb = qb.Where("ID IN (SELECT RSTSIPREF FROM URETIM WHERE LFIS = 0 AND RSTSIPREF > 0 AND DRM <> 2)");
            // SQL Server style 104 formats the order date as dd.mm.yyyy. ProjeTarihi must use that
            // exact form and matches the whole day.
            if (!string.IsNullOrWhiteSpace(parametre.ProjeTarihi)) qb = qb.Where("CONVERT(nvarchar, SIPARISTARIHI, 104) = @projeTarihi", new DbParameter("@projeTarihi", parametre.ProjeTarihi));
            // ProjeNo searches the SIPARISNO column, the same column SiparisNumarasi uses.
            if (!string.IsNullOrWhiteSpace(parametre.ProjeNo)) qb = qb.Where("SIPARISNO LIKE @projeNo", new DbParameter("@projeNo", "%" + parametre.ProjeNo + "%"));
            if (!string.IsNullOrWhiteSpace(parametre.Ulke)) qb = qb.Where("ULKE LIKE @ulke", new DbParameter("@ulke", "%" + parametre.Ulke + "%"));

            return qb.ToList();
        }


        /// <summary>
        /// id ya ait sipariş detayını getirir.
        /// </summary>
        /// <returns>Id bulunmazsa null döner</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public SOLRETORSiparis FirstOrDefault(int id)
        {
            // Ids below 1 are rejected. An unknown id returns null without loading any production
            // orders.
            if (id < 1)
                throw new ArgumentOutOfRangeException(nameof(id));

            var p = new SOLRETORSiparisParametre { Id = id };
            var item = ToList(p).FirstOrDefault();
            if (item != null)
            {
                // Production orders come from the UretimCalismaVeritabani database and are
                // appended to the order's Uretimler list.
                var uretimDb = new UretimDatabase(UretimCalismaVeritabani);
                var uretimler = uretimDb.ProjeUretimleri(id);
                item.Uretimler.AddRange(uretimler);
            }

            return item;
        }

        public List<SOLRETORSiparis> Listele(string projeKodu, string projeAciklamasi, string siparisNo, string belgeNo, DateTime baslangicTarihi, DateTime bitisTarihi, UretimKontrolBirimi? kontrolBirimi)
        {
            // A null control unit matches production orders of either the Hammadde or the Mamul
            // unit.
            if (kontrolBirimi == null)
            {
                kontrolBirimi = UretimKontrolBirimi.Hammadde | UretimKontrolBirimi.Mamul;
            }


            var qb = new QueryBuilder<SOLRETORSiparis>();
            string s = qb.CreateSelectQuery();
            // The inner query collects the distinct RSTSIPREF values of URETIM rows whose
            // KONTROLBIRIMI shares a bit with the requested unit. The LEFT JOIN with "U.ID2 IS NOT
            // NULL" then keeps only orders that have such a row. An order is in the window if its
            // order date or due date is on or after the start, and its order date is before the
            // end or its due date is on or before the end.
            string query = $@"{s} S
                            LEFT JOIN (
                                SELECT ID AS ID2
                                FROM (
                                    SELECT RSTSIPREF AS ID
                                    FROM URETIM
                                    WHERE KONTROLBIRIMI & {(short)kontrolBirimi.Value} <> 0
                                ) T
                                GROUP BY ID
                            ) U ON U.ID2 = S.ID
                            WHERE U.ID2 IS NOT NULL AND
                                 (SIPARISTARIHI >= @baslangicTarihi OR TERMINTARIHI >= @baslangicTarihi) AND
                                 (SIPARISTARIHI < @bitisTarihi OR TERMINTARIHI <= @bitisTarihi)";

            // Both bounds are cut to the day. The end moves to midnight after bitisTarihi, so
            // "SIPARISTARIHI <" covers the whole last day; an end of 15:00 on some day becomes
            // 00:00 of the next day.
            var parametreler = new List<DbParameter>
            {
                new DbParameter("@baslangicTarihi", baslangicTarihi.Date),
                new DbParameter("@bitisTarihi", bitisTarihi.Date.AddDays(1))
            };

            // Each optional text filter appends an AND condition with a substring LIKE and adds
            // its parameter.
            if (!string.IsNullOrWhiteSpace(projeKodu))
            {
                query += " AND PRJKOD LIKE @projeKodu";
                parametreler.Add(new DbParameter("@projeKodu", "%" + projeKodu + "%"));
            }

            if (!string.IsNullOrWhiteSpace(projeAciklamasi))
            {
                query += " AND PRJACK LIKE @projeAciklamasi";
                parametreler.Add(new DbParameter("@projeAciklamasi", "%" + projeAciklamasi + "%"));
            }

            if (!string.IsNullOrWhiteSpace(siparisNo))
            {
                query += " AND SIPARISNO LIKE @siparisNo";
                parametreler.Add(new DbParameter("@siparisNo", "%" + siparisNo + "%"));
            }

            if (!string.IsNullOrWhiteSpace(belgeNo))
            {
                query += " AND BELGENO LIKE @belgeNo";
                parametreler.Add(new DbParameter("@belgeNo", "%" + belgeNo + "%"));
            }

            return Database.Read<SOLRETORSiparis>(query, parametreler.ToArray());
        }
    }
}
