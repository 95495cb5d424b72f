/*
 * Builds an XML document that lists LG_FFF_SRVCARD records, with one SERVICE element per item
 * under a SALES_SERVICES root. The single-item overload wraps its argument in a one-item list and
 * calls the list overload, so both produce the same layout.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Xml;

public static class LG_FFF_SRVCARDExtensions
{
    public static XDocument ToTransferXml(this LG_FFF_SRVCARD srvcard)
    {
        Check.NotNull(srvcard, nameof(srvcard));
        return ToTransferXml(new List<LG_FFF_SRVCARD> { srvcard });
    }

    public static XDocument ToTransferXml(this List<LG_FFF_SRVCARD> list)
    {
        Check.NotNull(list, nameof(list));
        // Declares version 1.0, ISO-8859-9 encoding and standalone "no". Items appear in list
        // order, an empty list gives a root with no children, a null property yields an empty
        // element, and VAT fills both VAT_PERC and RETURNVAT.
        return new XDocument(
            new XDeclaration("1.0", "ISO-8859-9", "no"),
            new XElement("SALES_SERVICES",
                from srvcard in list
                select new XElement("SERVICE",
                new XElement("CODE", srvcard.CODE),
                new XElement("DESCRIPTION", srvcard.DEFINITION_),
                new XElement("DESCRIPTION2", srvcard.DEFINITION2),
                new XElement("UNITSET_CODE", srvcard.UNITSETREF),
                new XElement("VAT_PERC", srvcard.VAT),
                new XElement("RETURNVAT", srvcard.VAT))));
    }
}
