/*
 * Shared base for the API controllers: every derived controller requires the SingleLogin policy
 * and is routed at api/ plus its controller name. Claim-backed properties read the user id, firm,
 * period and platform from the user's claims on every access. ERP database and admin status are
 * looked up in SELNOTIACacheManager. Helpers stamp audit fields, store values in HttpContext.Items
 * and shape BadRequest bodies.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers;

[Authorize(Policy = "SingleLogin")]
[ApiController]
[Route("api/[controller]")]
public abstract class SELNOTIAControllerBase : ControllerBase
{
    protected int KullaniciId => GetClaimInt(ClaimTypes.NameIdentifier);
    /// <summary>
    /// First throws InvalidOperationException if no cached user has this id.
    /// </summary>
    protected string ERPVeritabani => SELNOTIACacheManager.Kullanicilar.First(x => x.Id == KullaniciId).ERPVeritabani;
    protected short FirmaNo => GetClaimShort("firm");
    protected short DonemNo => GetClaimShort("period");
    protected bool IsAdmin => SELNOTIACacheManager.AdminMi(KullaniciId);
    protected bool IsWeb => GetClaimString("platform") == "web";
    protected bool IsTerminal => GetClaimString("platform") == "terminal";

    /// <summary>
    /// A missing claim makes First throw, and a non-numeric or out-of-range value makes Parse
    /// throw.
    /// </summary>
    private short GetClaimShort(string type) => short.Parse(User.Claims.First(x => x.Type == type).Value);
    private int GetClaimInt(string type) => int.Parse(User.Claims.First(x => x.Type == type).Value);
    private string GetClaimString(string type) => User.Claims.First(x => x.Type == type).Value;

    protected void KayitBilgisiGuncelle(int id, KayitBilgisi kayit)
    {
        // Id 0 marks a new record: creator and time are set and KayitStatusu starts at 1. Any
        // other id counts as an edit and increments it, e.g. 3 becomes 4.
        if (id == 0)
        {
            kayit.OlusturanId = KullaniciId;
            kayit.OlusturmaTarihi = DateTime.Now;
            kayit.KayitStatusu = 1;
        }
        else
        {
            kayit.DegistirenId = KullaniciId;
            kayit.DegistirmeTarihi = DateTime.Now;
            kayit.KayitStatusu++;
        }
    }

    protected void KullaniciIslemKaynakIdAta(int id)
    {
        HttpContext.Items["KullaniciIslemKaynakId"] = id;
    }

    protected void KullaniciIslemAciklamaAta(string islemAciklama)
    {
        HttpContext.Items["KullaniciIslemAciklama"] = islemAciklama;
    }

    [NonAction]
    public BadRequestObjectResult BadRequest(string message) => BadRequest(new { Code = 400, Message = message });

    [NonAction]
    public BadRequestObjectResult BadRequest(List<string> messages)
    {
        // A single message uses the simple shape. Several are keyed from "1", e.g. two messages
        // give "1" and "2". An empty list also takes this path and returns an empty Exceptions
        // dictionary.
        if (messages.Count == 1)
            return BadRequest(messages.First());

        Dictionary<string, string> dict = [];
        for (int i = 0; i < messages.Count; i++)
            dict.Add((i + 1).ToString(), messages[i]);

        return BadRequest(new { Code = 400, Message = "Birden fazla hata oluştu", Exceptions = dict });
    }
}
