/*
 * Authorization handler that succeeds only when the request's guid claim is among the token guids
 * held in JwtCache; a missing claim or an unknown guid leaves the requirement unmet.
 */
using Microsoft.AspNetCore.Authorization;
using System.Security.Claims;

namespace SOLRETOR.SELNOTIA.API.Auth
{
	public class SingleLoginHandler : AuthorizationHandler<SingleLoginRequirement>
	{
		protected override Task HandleRequirementAsync(AuthorizationHandlerContext context,
			SingleLoginRequirement requirement)
		{
			var guidClaim = context.User.FindFirst(x => x.Type == JwtAuthHelper.ClaimGuid);

			if (guidClaim == null)
			{
				return Task.CompletedTask;
			}

			var guid = guidClaim.Value;

			// Matches against every stored value, not against the entry for one key.
			var isValid = JwtCache.UserLastTokenGuids.Values.Contains(guid);

			if (isValid)
			{
				context.Succeed(requirement);
			}

			return Task.CompletedTask;
		}
	}

	public class SingleLoginRequirement : IAuthorizationRequirement
	{
	}
}
