/*
 * Reads and inserts operation movement records in the production database. Reads can be filtered
 * by production, station, route and operation, and a separate lookup finds the latest movement for
 * one routing step.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class OperasyonHareketiDatabase : DatabaseBaseUretim
    {
        public OperasyonHareketiDatabase(string database) : base(database)
        {
        }

        /// <summary>
        /// parametreler itself must not be null. Each non-null id adds one AND condition under its
        /// own parameter name, and with all four ids null every movement is returned.
        /// </summary>
        public List<OperasyonHareketi> OperasyonHareketleri(OperasyonHareketiParametreleri parametreler)
        {
            var query = Database.GetTable<OperasyonHareketi>().Select();

            if (parametreler.UretimId != null)
            {
                query = query.Where("URTREF = @p1", new Core.MsSQL.DbParameter("@p1", parametreler.UretimId.Value));
            }

            if (parametreler.IstasyonId != null)
            {
                query = query.Where("ISTID = @p2", new Core.MsSQL.DbParameter("@p2", parametreler.IstasyonId.Value));
            }

            if (parametreler.RotaId != null)
            {
                query = query.Where("ROTAID = @p3", new Core.MsSQL.DbParameter("@p3", parametreler.RotaId.Value));
            }

            if (parametreler.OperasyonId != null)
            {
                query = query.Where("OPRSID = @p4", new Core.MsSQL.DbParameter("@p4", parametreler.OperasyonId.Value));
            }

            return query.ToList();
        }

        public bool Ekle(OperasyonHareketi model)
        {
            return Database.Insert<OperasyonHareketi>(model);
        }

        /// <summary>
        /// The three filters run in SQL, but the ordering happens in memory: newest Tarih first,
        /// and on equal Tarih the higher Id wins. Returns null if nothing matches.
        /// </summary>
        public OperasyonHareketi SonOperasyonHareketiniAl(int uretimId, int operasyonId, int sira)
        {
            return Database.GetTable<OperasyonHareketi>().Select()
                .Where("URTREF = @p1", new Core.MsSQL.DbParameter("@p1", uretimId))
                .Where("OPRSID = @p2", new Core.MsSQL.DbParameter("@p2", operasyonId))
                .Where("OPRSSIRA = @p3", new Core.MsSQL.DbParameter("@p3", sira))
                .ToList()
                .OrderByDescending(x => x.Tarih)
                .ThenByDescending(x => x.Id).FirstOrDefault();
        }
    }
}
