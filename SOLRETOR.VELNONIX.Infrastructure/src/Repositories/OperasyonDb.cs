/*
 * Data access for operations: lookups by filter, id, description and number, plus usage checks
 * that query route plans, recipe route plans, work orders and work order status movements by
 * operation id to decide whether an operation may be deactivated or deleted.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OperasyonDb : Repository<Operasyon>
    {
        public OperasyonDb(VELNONIXDbContext dbContext
            , ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        { }

        public List<Operasyon> Bul(OperasyonFiltre filtre)
            => filtre.Uygula(DbContext.Operasyonlar).ToList();
        public List<Operasyon> Listele()
           => DbContext.Operasyonlar.ToList();
        public Operasyon IdIleBul(int id)
           => DbContext.Operasyonlar.FirstOrDefault(x => x.Id == id);
        /// <summary>
        /// Compares against Aciklama; returns null on no match and the first row when several share
        /// the same description.
        /// </summary>
        public Operasyon AdiIleBul(string adi)
           => DbContext.Operasyonlar.FirstOrDefault(x => x.Aciklama == adi);


        /// <summary>
        /// Only route plan and recipe route plan references block deactivation; work orders and
        /// their status movements are not checked here.
        /// </summary>
        public bool OperasyonKullanimDisiYapilabilirMi(int operasyonId)
        {
            var rotadaKullanimi = DbContext.RotaPlanlari.Any(x => x.OperasyonId == operasyonId);
            if (rotadaKullanimi)
                return false;
            var receteRotadaKullanimi = DbContext.ReceteRotaPlanlari.Any(x => x.OperasyonId == operasyonId);
            if (receteRotadaKullanimi)
                return false;
            return true;
        }

        /// <summary>
        /// Any reference in the four tables returns false, checked in this order and stopping at
        /// the first hit.
        /// </summary>
        public bool OperasyonSilinebilirMi(int operasyonId)
        {
            var rotadaKullanimi = DbContext.RotaPlanlari.Any(x => x.OperasyonId == operasyonId);
            if (rotadaKullanimi)
                return false;
            var receteRotadaKullanimi = DbContext.ReceteRotaPlanlari.Any(x => x.OperasyonId == operasyonId);
            if (receteRotadaKullanimi)
                return false;
            var isEmriKullanimi = DbContext.IsEmirleri.Any(x => x.OperasyonId == operasyonId);
            if (isEmriKullanimi)
                return false;
            var isEmriHareketKullanimi = DbContext.IsEmriDurumHareketleri.Any(x => x.OperasyonId == operasyonId);
            if (isEmriHareketKullanimi)
                return false;
            return true;
        }


        /// <summary>
        /// Ilgili numaranin kullanilip kullanilmadigi kontrol edilir
        /// </summary>
        public bool OperasyonNoKullanimdaMi(int operasyonId, int operasyonNo)
            => DbContext.Operasyonlar.Any(x => x.Id != operasyonId && x.No == operasyonNo);

        /// <summary>
        /// Ilgili numara/numaralar icin operasyonun olup olmadigini getirir
        /// </summary>
        public List<Operasyon> NumaralarIleBul(string no)
        {
            // Blank input yields an empty list, not every operation.
            if (string.IsNullOrWhiteSpace(no))
                return new List<Operasyon>();
            // Example: "5, 8,,12" gives 5, 8 and 12; the empty piece is dropped, while a
            // non-numeric piece makes Convert.ToInt32 throw.
            var operatorNumaralari = no.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => Convert.ToInt32(x.Trim())).ToArray();
            // Listele loads all operations, so matching on No happens in memory.
            var operasyonlar = Listele().Where(x => operatorNumaralari.Contains(x.No)).ToList();
            return operasyonlar;
        }

        /// <summary>
        /// virgullerle ayrilmis karakter dizisine gelen numaralari listeye ceviri
        /// </summary>
        public List<int> KaliteKontrolIdleriAl(string kaliteKontrolIdler)
        {
            // Blank input returns a list holding a single 0 rather than an empty list.
            if (string.IsNullOrWhiteSpace(kaliteKontrolIdler))
                return new[] { 0 }.ToList();
            // Whitespace-only pieces are filtered out; the rest are not trimmed, but
            // Convert.ToInt32 accepts surrounding spaces, so " 4" parses as 4.
            return kaliteKontrolIdler.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => Convert.ToInt32(x)).ToList();
        }
    }
}
