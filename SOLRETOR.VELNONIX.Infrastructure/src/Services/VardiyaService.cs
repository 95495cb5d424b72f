/*
 * Builds the list of stations assigned to a shift, each carrying its operator assignments with the
 * operator objects attached. All stations and operators are loaded once. Each shift–station link
 * then triggers one more query for its assignments, and matching happens in memory.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class VardiyaService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<TeklifService> _logger;

        public VardiyaService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<TeklifService>();
        }

        /// <summary>
        /// Vardiyaya göre istasyon ve operatör bilgilerini getirir
        /// </summary>
        /// <param name="vardiyaId"></param>
        /// <returns></returns>
        public List<Istasyon> VardiyaIstasyonlariniAl(int vardiyaId)
        {
            var vardiyaIstasyonlar = new List<Istasyon>();
            var istasyonlar = _velnonix.IstasyonDb.Listele();
            var operatorler = _velnonix.OperatorDb.Listele();

            var vardiyaIst = _velnonix.VardiyaIstasyonDb.VardiyaIdIleBul(vardiyaId);

            foreach (var vardiyaist in vardiyaIst)
            {
                // A link whose IstasyonId matches no loaded station is skipped, so it adds nothing
                // to the result.
                var istasyon = istasyonlar.FirstOrDefault(x => x.Id == vardiyaist.IstasyonId);

                if (istasyon != null)
                {
                    istasyon.VardiyaIstasyonOperatorler = _velnonix.VardiyaIstasyonOperatorDb.VardiyaVeIstasyonIdIleBul(vardiyaist.VardiyaId, vardiyaist.IstasyonId);

                    foreach (var oprt in istasyon.VardiyaIstasyonOperatorler)
                    {
                        // Operator is matched on No against OperatorNo and stays null when no
                        // loaded operator has that number.
                        oprt.Operator = operatorler.FirstOrDefault(x => x.No == oprt.OperatorNo);
                    }

                    vardiyaIstasyonlar.Add(istasyon);
                }
            }

            return vardiyaIstasyonlar;
        }
    }
}
