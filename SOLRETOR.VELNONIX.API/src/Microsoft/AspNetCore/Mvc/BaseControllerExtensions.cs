/*
 * Adds GetUserId to controllers, which parses the name-identifier claim as an int; First throws
 * when that claim is absent.
 */
namespace Microsoft.AspNetCore.Mvc;

public static class BaseControllerExtensions
{
	public static int GetUserId(this ControllerBase controller)
	{
		return int.Parse(controller.User.Claims.First(x => x.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier").Value);
	}
}
