using Microsoft.IdentityModel.Tokens;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Auth
{
	public static class JwtAuthHelper
	{
		public static string SECRET_KEY = string.Empty;

		public const string DefaultPolicyName = "SingleLogin";

		public const string ClaimId = System.Security.Claims.ClaimTypes.NameIdentifier; // JWT claim. token açılınca erişilebilir durumda olan kayıt.
		public const string ClaimFirmNo = "firm"; // JWT claim. token açılınca erişilebilir durumda olan kayıt.
		public const string ClaimPeriodNo = "period"; // JWT claim. token açılınca erişilebilir durumda olan kayıt.
		public const string ClaimRole = "role"; // JWT claim. token açılınca erişilebilir durumda olan kayıt.
		public const string ClaimPermissions = "permissions"; // JWT claim. token açılınca erişilebilir durumda olan kayıt.
		public const string ClaimPlatform = "platform"; // JWT claim. token açılınca erişilebilir durumda olan kayıt.
		public const string ClaimPlatformWeb = "web";
		public const string ClaimPlatformTerminal = "terminal";
		public const string ClaimVersion = "version"; // JWT claim. token açılınca erişilebilir durumda olan kayıt.
		public const string ClaimGuid = "guid"; // JWT claim. token açılınca erişilebilir durumda olan kayıt.

		public static string CreateToken(
			Kullanici kullanici,
			short firmaNo,
			short donemNo,
			bool isTerminal,
			string versiyon)
		{
			var expiresAt = DateTime.Now.Date.AddDays(1);
			var key = System.Text.Encoding.ASCII.GetBytes(SECRET_KEY);

			var signingCredentials = new SigningCredentials(new SymmetricSecurityKey(key), "http://www.w3.org/2001/04/xmldsig-more#hmac-sha256");

			var tokenDescriptor = new SecurityTokenDescriptor
			{
				Expires = expiresAt,
				SigningCredentials = signingCredentials,
				Claims = new Dictionary<string, object>()
			};

			var guid = Guid.NewGuid().ToString().ToUpper();

			tokenDescriptor.Claims.Add(ClaimId, kullanici.Id.ToString());
			tokenDescriptor.Claims.Add(ClaimFirmNo, firmaNo.ToString());
			tokenDescriptor.Claims.Add(ClaimPeriodNo, donemNo.ToString());
			tokenDescriptor.Claims.Add(ClaimRole, Utils.SELNOTIACacheManager.RolAl(kullanici.Id).Ad);
			tokenDescriptor.Claims.Add(ClaimPlatform, isTerminal ? ClaimPlatformTerminal : ClaimPlatformWeb);
			tokenDescriptor.Claims.Add(ClaimVersion, versiyon);
			tokenDescriptor.Claims.Add(ClaimGuid, guid);

			JwtCache.UserLastTokenGuids[kullanici.Id] = guid;

			var jwtHandler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
			var token = jwtHandler.CreateToken(tokenDescriptor);

			return jwtHandler.WriteToken(token);
		}
	}
}
