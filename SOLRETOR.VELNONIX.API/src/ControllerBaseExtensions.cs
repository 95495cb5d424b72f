/*
 * Reads the caller's identity from the authenticated user's claims: KullaniciId parses the
 * name-identifier claim as an int, and Veritabani returns the Database claim value, which the
 * controllers pass to their database classes.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Mvc;

namespace SOLRETOR.VELNONIX.API;

public static class ControllerBaseExtensions
{
    public static int KullaniciId(this ControllerBase controller)
    {
        Claim claim = controller.User.FindFirst(x => x.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier");
        return int.Parse(claim.Value);
    }

    public static string Veritabani(this ControllerBase controller)
    {
        Claim claim = controller.User.FindFirst(x => x.Type == "Database");
        return claim.Value;
    }
}
