/*
 * Issues signed bearer tokens for a user. CreateToken reads the shared static SECRET_KEY and signs
 * with HMAC-SHA256. It packs the user's id, firm, period and role, the given version and a fixed
 * database name into claims, then returns the serialized token.
 */
using Microsoft.IdentityModel.Tokens;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;

namespace SOLRETOR.VELNONIX.API.Authentication;

public static class JWTAuthHelper
{
    public const string ClaimId = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier";
    public const string ClaimFirmNo = "firm";
    public const string ClaimPeriodNo = "period";
    public const string ClaimRole = "role";
    public const string ClaimPermissions = "permissions";
    public const string ClaimVersion = "version";
    public const string ClaimDatabase = "Database";

    /// <summary>
    /// Read on each CreateToken call, so every token is signed with whatever value this holds at
    /// that moment.
    /// </summary>
    public static string SECRET_KEY = string.Empty;

    public static string CreateToken(Kullanici kullanici, string versiyon, DateTime expireDate)
    {
        // ASCII encoding maps each character to one byte, so the key's byte length equals the
        // string's length.
        var symmetricKey = Encoding.ASCII.GetBytes(SECRET_KEY);
        var signin = new SigningCredentials(new SymmetricSecurityKey(symmetricKey),
            SecurityAlgorithms.HmacSha256);

        var tokenDescriptor = new SecurityTokenDescriptor
        {
            Expires = expireDate,
            SigningCredentials = signin,
            Claims = new Dictionary<string, object>()
        };
        tokenDescriptor.Claims.Add(ClaimId, kullanici.Id.ToString());
        tokenDescriptor.Claims.Add(ClaimFirmNo, kullanici.FirmaNo.ToString());
        tokenDescriptor.Claims.Add(ClaimPeriodNo, kullanici.DonemNo.ToString());
        // Only the user with Id 1 gets ADMIN; every other user still carries a role claim, with an
        // empty value.
        tokenDescriptor.Claims.Add(ClaimRole, kullanici.Id == 1 ? "ADMIN" : string.Empty);
        tokenDescriptor.Claims.Add(ClaimVersion, versiyon);
        // The older controllers open the working database named in this claim (ControllerBaseExtensions.Veritabani).
        tokenDescriptor.Claims.Add(ClaimDatabase, Constants.VERITABANI_VELNONIX);

        // Generate token
        var tokenHandler = new JwtSecurityTokenHandler();
        // WriteToken turns the signed token into the compact header.payload.signature string that
        // is returned.
        var token = tokenHandler.CreateToken(tokenDescriptor);
        return tokenHandler.WriteToken(token);
    }
}
