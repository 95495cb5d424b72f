/*
 * Loads every OperasyonRetSebep with its options attached by SebepReferans, and can keep only
 * those tied to given operations.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class OperasyonRetSebepDatabase : DatabaseBaseUretim
    {
        public OperasyonRetSebepDatabase(string database) : base(database)
        {
        }

        public List<OperasyonRetSebep> ToList(int operasyonId) => ToList(new int[] { operasyonId });

        /// <summary>
        /// A null list returns all reasons. Otherwise a reason is kept when it lists no operations
        /// or shares at least one with the list: references [3, 7] match ids [7], and an empty list
        /// keeps only the reasons with no operations listed.
        /// </summary>
        public List<OperasyonRetSebep> ToList(IEnumerable<int> operasyonIdleri = null)
        {
            var sonuc = Database.GetTable<OperasyonRetSebep>().Select().ToList();

            var sebepSecenekleri = Database.GetTable<OperasyonRetSebepSecenek>().Select().ToList();

            sonuc.ForEach(x => x.Secenekler = sebepSecenekleri.Where(s => s.SebepReferans == x.Id).ToList());

            if (operasyonIdleri != null)
            {
                var operasyonlar = operasyonIdleri.ToArray();

                return sonuc.Where(x =>
                {
                    var sebepOperasyonlar = x.OperasyonReferanslariniAl();

                    return sebepOperasyonlar.Length == 0 || sebepOperasyonlar.Any(r => operasyonlar.Contains(r));
                }).ToList();
            }
            else
                return sonuc;
        }
    }
}
