/*
 * Reports and checks a version string through a VersionDatabase created per request from
 * this.Veritabani(); unlike UretimController, it carries no [Authorize] attribute.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.API.Business;
using System;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    public class VersionController : ControllerBase
    {
        // GET: api/<VersionController>
        [HttpGet]
        public string Version()
        {
            VersionDatabase version = new VersionDatabase(this.Veritabani());
            return version.GetVersion();
        }

        [HttpGet("{version}")]
        public bool VersionKontrolEt(string version)
        {
            VersionDatabase database = new VersionDatabase(this.Veritabani());
            // Returns whatever boolean VersiyonKontrolEt gives for the route's version segment.
            return database.VersiyonKontrolEt(version);
        }
    }
}
