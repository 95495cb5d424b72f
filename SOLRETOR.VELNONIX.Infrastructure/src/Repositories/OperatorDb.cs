/*
 * Reads and checks Operator rows and links operators to stations through the shared DbContext
 * inherited from Repository. Queries are run at once with ToList or FirstOrDefault, so callers get
 * detached lists or null. IstasyonOperatorEkle only marks a new link row as Added and leaves the
 * insert to the context's next save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OperatorDb : Repository<Operator>
    {
        public OperatorDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// The filter object adds its conditions to the Operatorler query, and ToList runs that
        /// query once.
        /// </summary>
        public List<Operator> Bul(OperatorFiltre filtre)
        {
            return filtre.Uygula(DbContext.Operatorler).ToList();
        }
        
        public List<Operator> Listele()
        {
            return DbContext.Operatorler.ToList();
        }

        public List<Operator> AktifOlanlariListele()
        {
            return DbContext.Operatorler.Where(x => x.Aktif).ToList();
        }

        public Operator OperatorNoIleBul(int no)
        {
            return DbContext.Operatorler.Where(x => x.No == no).FirstOrDefault();
        }

        public Operator OperatorAdiIleBul(string adi)
        {
            return DbContext.Operatorler.Where(x => x.OperatorAdi == adi).FirstOrDefault();
        }

        public List<Operator> OperatorNoIleBul(List<int> nolar)
        {
            return DbContext.Operatorler.Where(x => nolar.Contains(x.No)).ToList();
        }

        /// <summary>
        /// Only the change tracker is updated here; no row is written until the context's changes
        /// are saved.
        /// </summary>
        public void IstasyonOperatorEkle(int istasyonId, int operatorNo)
        {
            DbContext.Entry(new IstasyonOperator() { IstasyonId = istasyonId, OperatorNo = operatorNo }).State =
                Microsoft.EntityFrameworkCore.EntityState.Added;
        }
        
        public List<int> IstasyonlardakiOperatorNolariniBul(List<int> istasyonIdleri)
        {
            // Null or empty input returns an empty list without querying. Otherwise Distinct makes
            // an operator linked to several of the stations appear only once.
            if (istasyonIdleri == null || istasyonIdleri.Count == 0)
                return new List<int>();

            return DbContext.IstasyonOperatorler.Where(x => istasyonIdleri.Contains(x.IstasyonId)).Select(x => x.OperatorNo).Distinct().ToList();
        }

        public bool OperatorNoVarMi(int no)
        {
            return DbContext.Operatorler.Any(x => x.No == no);
        }

        public bool OperatorKartKoduVarMi(string kartKodu)
        {
            return DbContext.Operatorler.Any(x => x.KartKodu == kartKodu);
        }

        public Operator KartKoduIleBul(string kartKodu)
        {
            return DbContext.Operatorler.Where(x => x.KartKodu == kartKodu).FirstOrDefault();
        }

        public bool OperatorAdiVarMi(string operatorAdi)
        {
            return DbContext.Operatorler.Any(x => x.OperatorAdi == operatorAdi);
        }

        /// <summary>
        /// Turns a string of operator numbers into a comma-joined list of names. For example, "3,
        /// 7" gives the names of the operators numbered 3 and 7 in the order of the operatorler
        /// list, and numbers with no match are skipped.
        /// </summary>
        public string OperatorReferanslariniIsimlereCevir(string numaralar, List<Operator> operatorler)
        {
            if (string.IsNullOrWhiteSpace(numaralar))
                return string.Empty;

            // The separator is exactly a comma plus a space, so "3,7" stays one token and
            // int.Parse throws FormatException.
            var nolar = numaralar.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(int.Parse)
                    .ToArray();

            return string.Join(", ",
                operatorler.Where(x => nolar.Any(y => y == x.No)).Select(x => x.OperatorAdi));
        }
    }
}
