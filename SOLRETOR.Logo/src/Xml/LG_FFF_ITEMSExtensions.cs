/*
 * Turns item card records into an ITEMS transfer document. The single-record overload wraps its
 * argument in a one-element list and calls the list overload. The list overload writes one ITEM
 * per record, in list order, copying each source property under its transfer tag.
 */
using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SOLRETOR.Logo.Xml
{
    public static class LG_FFF_ITEMSExtensions
    {
        /// <summary>
        /// Gives the same document the list overload gives for a one-element list, so both entry
        /// points share one layout.
        /// </summary>
        public static XDocument ToTransferXml(this LG_FFF_ITEMS items)
        {
            Check.NotNull(items, nameof(items));
            return ToTransferXml([items]);
        }

        public static XDocument ToTransferXml(this List<LG_FFF_ITEMS> list)
        {
            Check.NotNull(list, nameof(list));
            // ADD_TAX_CODE is written as an empty element for every item. An empty list still
            // yields an ITEMS root, with no children.
            return new XDocument(
                new XDeclaration("1.0", "ISO-8859-9", "no"),
                new XElement("ITEMS",
                    from items in list
                    select new XElement("ITEM",
                        new XElement("CARD_TYPE", items.CARDTYPE),
                        new XElement("CODE", items.CODE),
                        new XElement("NAME", items.NAME),
                        new XElement("NAME3", items.NAME3),
                        new XElement("USEF_PURCHASING", items.PURCHBRWS),
                        new XElement("USEF_SALES", items.SALESBRWS),
                        new XElement("USEF_MM", items.MTRLBRWS),
                        new XElement("UNITSET_CODE", items.UNITSETREF),
                        new XElement("VAT", items.VAT),
                        new XElement("SELVAT", items.SELLVAT),
                        new XElement("RETURNVAT", items.RETURNVAT),
                        new XElement("SELPRVAT", items.SELLPRVAT),
                        new XElement("RETURNPRVAT", items.RETURNPRVAT),
                        new XElement("ADD_TAX_CODE", "")
                    )
                )
            );
        }
    }
}
