/*
 * Reads shift and operator movement records for stations. Every "last" method treats the highest
 * Id as the most recent row and returns null when nothing matches. The list methods run one query
 * each and return the rows already ordered.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VardiyaOperatorHareketiDb : Repository<VardiyaOperatorHareketi>
    {
        public VardiyaOperatorHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Only rows of type "Vardiya" for this station and shift code count.
        /// </summary>
        public VardiyaOperatorHareketi VardiyaSonHareketi(int istasyonNo, string vardiyaKodu)
        {
            return DbContext.VardiyaOperatorHareketi
                .Where(x => x.IstasyonNo == istasyonNo && x.VardiyaNo == vardiyaKodu && x.Tur=="Vardiya")
                .OrderByDescending(x => x.Id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Any movement type counts here, so the result can be a shift or an operator row.
        /// </summary>
        public VardiyaOperatorHareketi IstasyonSonHareketi(int istasyonNo)
        {
            return DbContext.VardiyaOperatorHareketi
                .Where(x => x.IstasyonNo == istasyonNo)
                .OrderByDescending(x => x.Id)
                .FirstOrDefault();
        }

        public VardiyaOperatorHareketi OperatorSonHareketi(int operatorNo, int? istasyonNo = null)
        {
            // OperatorNo is stored as text, so the number is converted once before the query. For
            // example, 42 is matched as "42".
            var operatorNoMetni = operatorNo.ToString();
            var sorgu = DbContext.VardiyaOperatorHareketi
                .Where(x => x.OperatorNo == operatorNoMetni && x.Tur == "Operator");

            // Without a station, the operator's latest "Operator" row from any station is
            // returned.
            if (istasyonNo.HasValue)
            {
                sorgu = sorgu.Where(x => x.IstasyonNo == istasyonNo.Value);
            }

            return sorgu.OrderByDescending(x => x.Id).FirstOrDefault();
        }

        /// <summary>
        /// Unlike VardiyaSonHareketi, this keeps every movement type for the shift, newest first.
        /// </summary>
        public List<VardiyaOperatorHareketi> VardiyaHareketleri(int istasyonNo, string vardiyaKodu)
        {
            return DbContext.VardiyaOperatorHareketi
                .Where(x => x.IstasyonNo == istasyonNo && x.VardiyaNo == vardiyaKodu)
                .OrderByDescending(x => x.Id)
                .ToList();
        }

        public List<VardiyaOperatorHareketi> OperatorHareketleri(int istasyonNo, List<int> operatorNolari)
        {
            // A null or empty list returns an empty list without querying the database.
            if (operatorNolari == null || operatorNolari.Count == 0)
            {
                return new List<VardiyaOperatorHareketi>();
            }

            // The numbers become strings so that Contains can compare them with the text column as
            // an IN list.
            var metinler = operatorNolari.Select(x => x.ToString()).ToList();
            return DbContext.VardiyaOperatorHareketi
                .Where(x => x.IstasyonNo == istasyonNo && x.Tur == "Operator" && metinler.Contains(x.OperatorNo))
                .OrderByDescending(x => x.Id)
                .ToList();
        }

        public List<VardiyaOperatorHareketi> GunlukHareketler(DateTime gun)
        {
            // The time of day is dropped, and the range runs from that midnight up to, but not
            // including, the next midnight. It covers all stations, with rows in ascending Id
            // order.
            var baslangic = gun.Date;
            var bitis = baslangic.AddDays(1);
            return DbContext.VardiyaOperatorHareketi
                .Where(x => x.IslemTarihi >= baslangic && x.IslemTarihi < bitis)
                .OrderBy(x => x.Id)
                .ToList();
        }
    }
}
