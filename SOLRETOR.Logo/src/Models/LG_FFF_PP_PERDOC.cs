/*
 * Row class for a document table whose payload is raw bytes in LDATA; its two methods convert that
 * payload to and from a string through DocumentTextHelper.
 */
namespace SOLRETOR.Logo.Models;

using SOLRETOR.Logo.Core.Text;
using System.ComponentModel.DataAnnotations;

public class LG_FFF_PP_PERDOC
{
    [Key]
    public int LREF { get; set; }
    public PERDOC_INFOTYP INFOTYP { get; set; }
    public int INFOREF { get; set; }
    public int DOCTYP { get; set; }
    public int DOCNR { get; set; }
    public byte[] LDATA { get; set; }

    public string GetDataAsString()
    {
        // Null and empty payloads both read as an empty string, and no helper is created.
        if (LDATA == null || LDATA.Length == 0)
        {
            return string.Empty;
        }

        var helper = new DocumentTextHelper();
        return helper.GetString(LDATA);
    }
    public void SetDataAsString(string data)
    {
        Check.NotNull(data, nameof(data));
        const byte NewLineByte = 255;

        var helper = new DocumentTextHelper();
        LDATA = helper.GetBytes(data, NewLineByte);
    }
}
