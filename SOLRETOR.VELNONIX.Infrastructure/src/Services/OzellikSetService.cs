/*
 * Builds the list of active attribute sets with their attributes and options linked in memory.
 * Sets, set-attribute links, active attributes and active options are each loaded once. They are
 * then joined by id, so each kept link points to its set and attribute, and each attribute
 * collects its links and options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class OzellikSetService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<OzellikSetService> _logger;

        public OzellikSetService(VELNONIXUnitOfWork velnonix,
            ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<OzellikSetService>();
        }


        public List<OzellikSet> OzelliksetTumListe()
        {
            OzellikSetFiltre filtre = new OzellikSetFiltre();
            filtre.Aktif = true;
            List<OzellikSet> ozelliksetListesi = _velnonix.OzellikSetDb.Bul(filtre);
            List<OzellikSetOzelligi> ozellikSetiOzellikler = _velnonix.OzellikSetOzelligiDb.Listele().ToList();
            List<Ozellik> ozellikler = _velnonix.OzellikDb.Listele().Where(x => x.Aktif).ToList();
            List<OzellikSecenegi> secenekler = _velnonix.OzellikSecenegiDb.Listele().Where(x => x.Aktif).ToList();

            foreach (var ozellikSeti in ozelliksetListesi)
            {
                // An attribute used by several sets is the same object each time, so its link list
                // grows by one for every link across all sets.
                foreach (var ozellikSetiOzellik in ozellikSetiOzellikler.Where(x => x.OzellikSetId == ozellikSeti.Id))
                {
                    // A set may link to an attribute that is inactive or missing, because only
                    // active attributes were loaded; such links are skipped.
                    var ozellik = ozellikler.FirstOrDefault(x => x.Id == ozellikSetiOzellik.OzellikId);
                    if (ozellik == null) continue;

                    ozellikSetiOzellik.OzellikSeti = ozellikSeti;
                    ozellikSeti.OzellikSetiOzellikler.Add(ozellikSetiOzellik);

                    ozellik.OzellikSetiOzellikler.Add(ozellikSetiOzellik);
                    ozellikSetiOzellik.Ozellik = ozellik;

                    foreach (var secenek in secenekler.Where(x => x.OzellikId == ozellik.Id))
                    {
                        // This check stops an attribute that appears in two sets from receiving
                        // its options twice.
                        if (ozellik.OzellikSecenekleri.Contains(secenek)) continue;
                        secenek.Ozellik = ozellik;
                        ozellik.OzellikSecenekleri.Add(secenek);
                    }
                }
            }

            // Returns a new list holding the same set objects.
            return ozelliksetListesi.ToList();
        }
    }
}
