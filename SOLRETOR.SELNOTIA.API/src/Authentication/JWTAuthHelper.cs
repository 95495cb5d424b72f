/*
 * Builds a signed JWT string that carries a user's id, a firm number, a period number, a role and
 * a version string. The token is signed with HMAC-SHA256 using the ASCII bytes of the static
 * SECRET_KEY, so that key must be set before CreateToken is called. The public claim-name
 * constants let other code read the same claims back.
 */
using Microsoft.IdentityModel.Tokens;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Text;

namespace SOLRETOR.SELNOTIA.API.Authentication
{
    public static class JWTAuthHelper
    {
        public static string SECRET_KEY = String.Empty;

        public const string ClaimId = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier";
        public const string ClaimFirmNo = "firm";
        public const string ClaimPeriodNo = "period";
        public const string ClaimRole = "role";
        public const string ClaimPermissions = "permissions";
        public const string ClaimVersion = "version";

        public static string CreateToken(Kullanici kullanici, short firmaNo,
            short donemNo, string versiyon)
        {
            // The token expires at midnight at the start of the next local day, not 24 hours after
            // it is issued; a token issued at 23:50 is valid for ten minutes.
            var expiresDate = DateTime.Now.Date.AddDays(1);

            // ASCII encoding turns any non-ASCII character in the key into a '?' byte.
            var key = Encoding.ASCII.GetBytes(SECRET_KEY);

            var signingCredentials = new SigningCredentials(new SymmetricSecurityKey(key),
                SecurityAlgorithms.HmacSha256Signature);

            var tokenDescriptor = new SecurityTokenDescriptor
            {
                Expires = expiresDate,
                SigningCredentials = signingCredentials,
                Claims = new Dictionary<string, object>()
            };

            tokenDescriptor.Claims.Add(ClaimId, kullanici.Id.ToString());
            tokenDescriptor.Claims.Add(ClaimFirmNo, firmaNo.ToString());
            tokenDescriptor.Claims.Add(ClaimPeriodNo, donemNo.ToString());
            // Only user id 1 gets "ADMIN"; every other user still gets a role claim, with an empty
            // value.
            tokenDescriptor.Claims.Add(ClaimRole, (kullanici.Id == 1 ? "ADMIN" : String.Empty));
            tokenDescriptor.Claims.Add(ClaimVersion, versiyon);

            var tokenHandler = new JwtSecurityTokenHandler();
            var token = tokenHandler.CreateToken(tokenDescriptor);

            return tokenHandler.WriteToken(token);
        }

    }
}
