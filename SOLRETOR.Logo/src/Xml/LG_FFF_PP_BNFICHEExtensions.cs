/*
 * Builds a BANK_VOUCHERS transfer document from bank voucher headers and their BNFLINES. The
 * single-record overload wraps its argument in a one-element list and calls the list overload.
 * That overload writes each header as a BANK_VOUCHER marked for insertion with DBOP INS, with each
 * of its lines nested as a TRANSACTION. The header's TRCODE and FICHENO are repeated on every line
 * as TRCODE and TRANNO, so a line never carries its own voucher type or number.
 */
using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SOLRETOR.Logo.Xml
{
    public static class LG_FFF_PP_BNFICHEExtensions
    {
        /// <summary>
        /// Wrapping the single voucher in a list keeps one document layout for both entry points.
        /// </summary>
        public static XDocument ToTransferXml(this LG_FFF_PP_BNFICHE bnfiche)
        {
            Check.NotNull(bnfiche, nameof(bnfiche));
            return ToTransferXml([bnfiche]);
        }

        public static XDocument ToTransferXml(this List<LG_FFF_PP_BNFICHE> list)
        {
            Check.NotNull(list, nameof(list));
            // On every line TYPE is the constant 1 and MODULENR the constant 7. A missing BANKACC
            // or CLCARD gives an empty code rather than an exception. The line amount is written
            // twice: once as AMOUNT, and once under a tag chosen by the header TRCODE. With TRCODE
            // 3 and AMOUNT 100 the line gets DEBIT 100 and AMOUNT 100, and any other TRCODE gives
            // CREDIT 100 and AMOUNT 100. Dates use the fixed day.month.year pattern.
            return new XDocument(
                new XDeclaration("1.0", "ISO-8859-9", "no"),
                new XElement("BANK_VOUCHERS",
                    from bnfiche in list
                    select new XElement("BANK_VOUCHER",
                        new XAttribute("DBOP", "INS"),
                        new XElement("TYPE", bnfiche.TRCODE),
                        new XElement("NUMBER", bnfiche.FICHENO),
                        new XElement("DATE", bnfiche.DATE_.ToString("dd.MM.yyyy")),
                        new XElement("SIGN", bnfiche.SIGN),
                        new XElement("AUXIL_CODE", bnfiche.SPECODE),
                        new XElement("AUTH_CODE", bnfiche.CYPHCODE),
                        new XElement("DIVISION", bnfiche.BRANCH),
                        new XElement("NOTES1", bnfiche.GENEXP1),
                        new XElement("NOTES2", bnfiche.GENEXP2),
                        new XElement("NOTES3", bnfiche.GENEXP3),
                        new XElement("NOTES4", bnfiche.GENEXP4),
                        new XElement("TRANSACTIONS",
                            from transaction in bnfiche.BNFLINES
                            select new XElement("TRANSACTION",
                                new XElement("TYPE", "1"),
                                new XElement("TRCODE", bnfiche.TRCODE),
                                new XElement("TRANNO", bnfiche.FICHENO),
                                new XElement("BANKACC_CODE", transaction.BANKACC?.CODE ?? string.Empty),
                                new XElement("ARP_CODE", transaction.CLCARD?.CODE ?? string.Empty),
                                new XElement("DATE", transaction.DATE_.ToString(format: "dd.MM.yyyy")),
                                new XElement("SIGN", transaction.SIGN),
                                new XElement("MODULENR", "7"),
                                new XElement("DESCRIPTION", transaction.LINEEXP),
                                new XElement(bnfiche.TRCODE == 3 ? "DEBIT" : "CREDIT", transaction.AMOUNT),
                                new XElement("AMOUNT", transaction.AMOUNT),
                                new XElement("BANK_PROC_TYPE", transaction.BANKPROCTYPE)
                            )
                        )
                    )
                )
            );
        }
    }
}
