/*
 * Reads and updates TANIMLIPAKETV2 rows as TanimliPaketViewModel objects. The two read methods
 * select the same columns from rows with MODUL = 0. One filters by ANAREF equal to a production
 * id. The other reaches the rows through URETIM.RSTSIPREF. Each then loads the item's
 * TanimliPaketIcerik rows by TPID, with one query per item. The update method writes check
 * quantities for a whole batch inside one transaction, so either every listed item is updated or
 * none is.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class PaketlemeDatabase : DatabaseBaseUretim
    {
        public PaketlemeDatabase(string database) : base(database)
        {
        }

        public void KontrolMiktarlariniGuncelle(List<TanimliPaketViewModel> tanimliPaketler)
        {
            // KONTROLEDILDIMI becomes 1 only when the new check quantity equals PARCAMIKTARI +
            // PAKETMALZEMEMIKTARI. For example, 5 parts plus 3 package material gives 1 for a
            // check quantity of 8 and 0 for 7 or 9.
            var cmd = $@"UPDATE TANIMLIPAKETV2 SET
    KONTROLMIKTARI = @kontrolMiktari,
    KONTROLEDILDIMI = CASE WHEN @kontrolMiktari = PARCAMIKTARI + PAKETMALZEMEMIKTARI THEN 1 ELSE 0 END
WHERE ID = @id";

            // Every update runs on this transaction object, and Commit is reached only after all
            // items succeed; an empty list commits without changing anything.
            using (var transaction = Database.BeginTransaction())
            {
                try
                {
                    foreach (var modelItem in tanimliPaketler)
                    {
                        // An id of 0 or below aborts the whole batch, and rows already updated
                        // earlier in the loop are undone by the catch below.
                        if (modelItem.Id <= 0)
                        {
                            throw new ArgumentOutOfRangeException($"TanimliPaket.Id değeri aralık dışında. Id: {modelItem.Id}");
                        }

                        var param1 = new DbParameter("@id", modelItem.Id);
                        var param2 = new DbParameter("@kontrolMiktari", modelItem.KontrolMiktari);

                        int guncellikEdilenKayitSayisi = transaction.ExecuteNonQuery(cmd, param1, param2);
                        // Each id must hit exactly one row. An id with no row returns 0, which
                        // throws CriticalSqlResultException and rolls the batch back.
                        if (guncellikEdilenKayitSayisi != 1)
                        {
                            throw new CriticalSqlResultException($"{modelItem.Id} referanslı tanımlı paket için güncelleme başarısız oldu.");
                        }
                    }

                    transaction.Commit();
                }
                catch
                {
                    // The rollback runs before the bare rethrow, so the caller still receives the
                    // original exception with its stack trace.
                    transaction.Rollback();
                    throw;
                }
            }
        }

        public List<TanimliPaketViewModel> UretimeTanimliPaketleriAl(int uretimId)
        {
            if (uretimId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(uretimId));
            }

            // The aliases give the TanimliPaketViewModel property names that Database.Read fills.
            // There is no ORDER BY, so the query does not fix the order of the list.
            var sql = @"SELECT TANIMLIPAKETV2.ID AS Id
      ,TANIMLIPAKETV2.MALZEMEID AS MalzemeId
      ,TANIMLIPAKETV2.MALZEMEKOD AS MalzemeKod
      ,TANIMLIPAKETV2.MALZEMEACK AS MalzemeAciklama
      ,TANIMLIPAKETV2.PAKETID AS PaketId
      ,TANIMLIPAKETV2.PAKET AS Paket
      ,TANIMLIPAKETV2.PAKETBARKOD AS Barkod
      ,TANIMLIPAKETV2.PAKETBIRIM AS PaketBirimi
      ,TANIMLIPAKETV2.PAKETMALZEMEMIKTARI AS MalzemeMiktari
      ,TANIMLIPAKETV2.PARCAMIKTARI AS ParcaMiktari
      ,TANIMLIPAKETV2.KONTROLMIKTARI AS KontrolMiktari
      ,TANIMLIPAKETV2.KONTROLEDILDIMI AS KontrolEdildiMi
FROM TANIMLIPAKETV2
WHERE TANIMLIPAKETV2.MODUL = 0 AND TANIMLIPAKETV2.ANAREF = @uretimId";
            var liste = Database.Read<TanimliPaketViewModel>(sql, new DbParameter("@uretimId", uretimId));
            foreach (var item in liste)
            {
                // Icerikler is filled with one extra query per package, so N packages cost N + 1
                // queries.
                item.Icerikler = Database.GetTable<TanimliPaketIcerik>().Select().Where("TPID = @tpid", new DbParameter("@tpid", item.Id)).ToList();
            }
            return liste;
        }

        public List<TanimliPaketViewModel> ProjeyeTanimliPaketleriAl(int projeId)
        {
            if (projeId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(projeId));
            }

            // The columns are the same as in UretimeTanimliPaketleriAl, but the rows are found
            // through URETIM rows whose RSTSIPREF is the project id. Because the WHERE tests
            // URETIM.RSTSIPREF, rows without a matching URETIM are dropped. Results are ordered by
            // ANAREF, then REF.
            var sql = @"SELECT TANIMLIPAKETV2.ID AS Id
      ,TANIMLIPAKETV2.MALZEMEID AS MalzemeId
      ,TANIMLIPAKETV2.MALZEMEKOD AS MalzemeKod
      ,TANIMLIPAKETV2.MALZEMEACK AS MalzemeAciklama
      ,TANIMLIPAKETV2.PAKETID AS PaketId
      ,TANIMLIPAKETV2.PAKET AS Paket
      ,TANIMLIPAKETV2.PAKETBARKOD AS Barkod
      ,TANIMLIPAKETV2.PAKETBIRIM AS PaketBirimi
      ,TANIMLIPAKETV2.PAKETMALZEMEMIKTARI AS MalzemeMiktari
      ,TANIMLIPAKETV2.PARCAMIKTARI AS ParcaMiktari
      ,TANIMLIPAKETV2.KONTROLMIKTARI AS KontrolMiktari
      ,TANIMLIPAKETV2.KONTROLEDILDIMI AS KontrolEdildiMi
FROM TANIMLIPAKETV2
LEFT JOIN URETIM ON URETIM.ID = TANIMLIPAKETV2.ANAREF
WHERE TANIMLIPAKETV2.MODUL = 0 AND URETIM.RSTSIPREF = @projeId
ORDER BY TANIMLIPAKETV2.ANAREF, TANIMLIPAKETV2.REF";
            var liste = Database.Read<TanimliPaketViewModel>(sql, new DbParameter("@projeId", projeId));
            foreach (var item in liste)
            {
                item.Icerikler = Database.GetTable<TanimliPaketIcerik>().Select().Where("TPID = @tpid", new DbParameter("@tpid", item.Id)).ToList();
            }
            return liste;
        }
    }
}
