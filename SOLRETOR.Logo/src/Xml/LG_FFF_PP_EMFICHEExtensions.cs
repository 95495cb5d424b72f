/*
 * Builds a GL_VOUCHERS transfer document from voucher headers and their EMFLINES. The
 * single-record overload wraps its argument in a one-element list and calls the list overload.
 * That overload writes one GL_VOUCHER per header, marked DBOP INS, with each line nested as a
 * TRANSACTION. Header TRCODE is written as its short value.
 */
using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SOLRETOR.Logo.Xml
{
    public static class LG_FFF_PP_EMFICHEExtensions
    {
        /// <summary>
        /// Produces the same layout as a one-element list.
        /// </summary>
        public static XDocument ToTransferXml(this LG_FFF_PP_EMFICHE emfiche)
        {
            Check.NotNull(emfiche, nameof(emfiche));
            return ToTransferXml([emfiche]);
        }

        public static XDocument ToTransferXml(this List<LG_FFF_PP_EMFICHE> list)
        {
            Check.NotNull(list, nameof(list));
            // RC_XRATE and TC_XRATE both take TRRATE, and RC_AMOUNT and TC_AMOUNT both take TRNET.
            // So a line with TRRATE 30 and TRNET 600 writes 30 and 600 twice. When a line's
            // DOCDATE is null, the null-conditional call yields null content and the line's
            // DOC_DATE element comes out empty. The header DOCDATE is formatted directly instead.
            // The header GUID is copied into every TRANSACTION and written again on the voucher,
            // where DOC_DATE and GUID follow TRANSACTIONS in element order.
            return new XDocument(
                new XDeclaration("1.0", "ISO-8859-9", "no"),
                new XElement("GL_VOUCHERS",
                    from emfiche in list
                    select new XElement("GL_VOUCHER",
                        new XAttribute("DBOP", "INS"),
                        new XElement("TYPE", (short) emfiche.TRCODE),
                        new XElement("NUMBER", emfiche.FICHENO),
                        new XElement("DATE", emfiche.DATE_.ToString("dd.MM.yyyy")),
                        new XElement("DOC_NUMBER", emfiche.DOCODE),
                        new XElement("AUXIL_CODE", emfiche.SPECODE),
                        new XElement("AUTH_CODE", emfiche.CYPHCODE),
                        new XElement("DIVISION", emfiche.BRANCH),
                        new XElement("NOTES1", emfiche.GENEXP1),
                        new XElement("CREATED_BY", emfiche.CAPIBLOCK_CREATEDBY),
                        new XElement("CURRSEL_TOTALS", emfiche.GENEXCTYP),
                        new XElement("CURRSEL_DETAILS", emfiche.LINEEXCTYP),
                        new XElement("TRANSACTIONS",
                            from emfline in emfiche.EMFLINES
                            select new XElement("TRANSACTION",
                                new XElement("GL_CODE", emfline.ACCOUNTCODE),
                                new XElement("PARENT_GLCODE", emfline.KEBIRCODE),
                                new XElement("DEBIT", emfline.DEBIT),
                                new XElement("CREDIT", emfline.CREDIT),
                                new XElement("CURR_TRANS", emfline.TRCURR),
                                new XElement("RC_XRATE", emfline.TRRATE),
                                new XElement("RC_AMOUNT", emfline.TRNET),
                                new XElement("TC_XRATE", emfline.TRRATE),
                                new XElement("TC_AMOUNT", emfline.TRNET),
                                new XElement("CURRSEL_TRANS", emfline.LINEEXCTYP),
                                new XElement("DESCRIPTION", emfline.LINEEXP),
                                new XElement("MONTH", emfline.MONTH_),
                                new XElement("YEAR", emfline.YEAR_),
                                new XElement("DOC_DATE", emfline.DOCDATE?.ToString("dd.MM.yyyy")),
                                new XElement("GUID", emfiche.GUID)
                            )
                        ),
                        new XElement("DOC_DATE", emfiche.DOCDATE.ToString("dd.MM.yyyy")),
                        new XElement("GUID", emfiche.GUID)
                    )
                )
            );
        }
    }
}
