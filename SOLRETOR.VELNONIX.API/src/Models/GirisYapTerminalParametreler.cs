namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Terminal login: the base login fields plus the terminal's licence key.
/// </summary>
public class GirisYapTerminalParametreler : GirisYapParametreler
{
    public GirisYapTerminalParametreler()
    {
        LisansNo = string.Empty;
    }

    /// <summary>
    /// Sent to the licence service as TerminalAnahtari; an empty key lets the service assign a free
    /// terminal. The key the service returns comes back in GirisYapSonuc.LisansNo.
    /// </summary>
    public string LisansNo { get; set; }
}
