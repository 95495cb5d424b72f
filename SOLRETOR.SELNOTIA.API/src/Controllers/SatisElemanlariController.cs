/*
 * Answers an HTTP GET with the active salespeople of the caller's firm, read from the ERP database
 * that the inherited FirmaNo and ERPVeritabani members select.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class SatisElemanlariController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        public SatisElemanlariController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }
        [HttpGet]
        public List<LG_SLSMAN> Bul()
        {
            // Only active records of this firm number are requested.
            SatisElemaniFiltre f = new SatisElemaniFiltre { FirmaNo = FirmaNo, Aktif = true };
            // The ERP context is chosen per call from ERPVeritabani.
            return _selnotia.GetERPContext(ERPVeritabani).SLSMAN.Bul(f);
        }
    }
}
