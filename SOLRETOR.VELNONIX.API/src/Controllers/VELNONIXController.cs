/*
 * Base class for the API controllers. It requires an authenticated user and routes each subclass
 * under api/ plus its name without the Controller suffix. It also reads the user id, firm number
 * and period number from the token's claims.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Linq;
using System.Security.Claims;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public abstract class VELNONIXController : ControllerBase
    {
        protected int KullaniciId => GetClaimInt("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier");
        protected short FirmaNo => GetClaimShort("firm");
        protected short DonemNo => GetClaimShort("period");

        /// <summary>
        /// First throws if the claim is missing, and short.Parse throws on non-numeric text or on
        /// values outside -32768..32767.
        /// </summary>
        private short GetClaimShort(string type)
        {
            Claim claim = User.Claims.First(x => x.Type == type);
            return short.Parse(claim.Value);
        }

        private int GetClaimInt(string type)
        {
            Claim claim = User.Claims.First(x => x.Type == type);
            return int.Parse(claim.Value);
        }
    }
}
