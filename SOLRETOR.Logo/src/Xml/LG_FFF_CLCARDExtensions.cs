/*
 * Turns customer card records into an XDocument for transfer. Each record becomes one AR_AP
 * element marked for insertion under an AR_APS root, with card fields mapped onto fixed element
 * names. The single-record overload wraps its card in a list and calls the list overload, so both
 * give the same layout.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Xml
{
    /// <summary>
    /// Extension methods, so callers write card.ToTransferXml() or list.ToTransferXml().
    /// </summary>
    public static class LG_FFF_CLCARDExtensions
    {
        /// <summary>
        /// Checks the card before wrapping it, so a null card fails with its own parameter name.
        /// </summary>
        public static XDocument ToTransferXml(this LG_FFF_CLCARD clcard) {
            Check.NotNull(clcard, nameof(clcard));
            return ToTransferXml(new List<LG_FFF_CLCARD>() { clcard });
        }

        /// <summary>
        /// An empty list still gives a document with an empty AR_APS root.
        /// </summary>
        public static XDocument ToTransferXml(this List<LG_FFF_CLCARD> list) {
            Check.NotNull(list, nameof(list));

            // The XElement constructor enumerates the Select at once, so the cards are read here,
            // not later. A null property yields an empty element rather than being dropped, so
            // every AR_AP has the same children in the same order. PERSCOMPANY comes from TCKNO:
            // null, empty or whitespace gives 0, and anything else gives 1.
            return new XDocument(new XDeclaration("1.0", "ISO-8859-9", "no"),
                new XElement("AR_APS", list.Select(clcard =>
                            new XElement("AR_AP",

                                                    new XAttribute("DBOP", "INS"), // Insert

                                                    new XElement("ACCOUNT_TYPE", clcard.CARDTYPE),
                                                    new XElement("CODE", clcard.CODE),
                                                    new XElement("TITLE", clcard.DEFINITION_),
                                                    new XElement("TITLE2", clcard.DEFINITION2),
                                                    new XElement("AUXIL_CODE", clcard.SPECODE),

                                                    new XElement("ADDRESS1", clcard.ADDR1),
                                                    new XElement("ADDRESS2", clcard.ADDR2),
                                                    new XElement("CONTACT", clcard.INCHARGE),
                                                    new XElement("CONTACT2", clcard.INCHARGE2),
                                                    new XElement("CONTACT3", clcard.INCHARGE3),

                                                    new XElement("E_MAIL", clcard.EMAILADDR),
                                                    new XElement("E_MAIL2", clcard.EMAILADDR2),
                                                    new XElement("E_MAIL3", clcard.EMAILADDR3),
                                                    new XElement("TELEPHONE1", clcard.TELNRS1),
                                                    new XElement("TELEPHONE2", clcard.TELNRS2), 

                                                    new XElement("CITY", clcard.CITY), // A iller

                                                    new XElement("COUNTRY_CODE", clcard.COUNTRYCODE),
                                                    new XElement("COUNTRY", clcard.COUNTRY),

                                                    new XElement("TCKNO", clcard.TCKNO), // A tc kimlik no

                                                    new XElement("TAX_ID", clcard.TAXNR), // A tax_number
                                                    new XElement("TAX_OFFICE", clcard.TAXOFFICE),

                                                    new XElement("NAME", clcard.NAME), // A name
                                                    new XElement("SURNAME", clcard.SURNAME), // A surname
                                                    new XElement("PERSCOMPANY", !string.IsNullOrWhiteSpace(clcard.TCKNO) ? 1 : 0), // Firma:0, Şahıs:1 --> tcknosu dolu ise şahıs, girilmemiş ise firma demektir


                                                    new XElement("PURCHBRWS", clcard.PURCHBRWS),
                                                    new XElement("SALESBRWS", clcard.SALESBRWS),
                                                    new XElement("IMPBRWS", clcard.IMPBRWS),
                                                    new XElement("EXPBRWS", clcard.EXPBRWS),
                                                    new XElement("FINBRWS", clcard.FINBRWS)
                                               )
                            )
                )
            );
        }
    }
}
