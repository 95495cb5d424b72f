/*
 * Builds an ARP_VOUCHERS transfer document from CLFICHE headers and their CLFLINES, writing one of
 * two voucher shapes depending on the header TRCODE. The single-record overload wraps its argument
 * in a one-element list and calls the list overload. That overload makes two filtered passes over
 * the same list and appends both results under one root. A record whose TRCODE is in neither group
 * is left out without any error, so an input with only such records yields an empty root.
 */
using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SOLRETOR.Logo.Xml
{
    public static class LG_FFF_PP_CLFICHEExtensions
    {
        /// <summary>
        /// The header's TRCODE decides whether this single voucher appears in the output at all.
        /// </summary>
        public static XDocument ToTransferXml(this LG_FFF_PP_CLFICHE clfiche)
        {
            Check.NotNull(clfiche, nameof(clfiche));
            return ToTransferXml([clfiche]);
        }

        public static XDocument ToTransferXml(this List<LG_FFF_PP_CLFICHE> list)
        {
            Check.NotNull(list, nameof(list));
            // The first pass takes NakitTahsilat, NakitOdeme, BorcDekontu, AlacakDekontu and
            // VirmanFisi. Each line's tag follows its own SIGN: SIGN 0 with AMOUNT 250 writes
            // DEBIT 250, and any other SIGN writes CREDIT 250. The second pass takes the four
            // credit-card TRCODE values and adds the header CLCARD code and a per-line
            // BANKACC_CODE. It writes CREDIT only for line TRCODE KrediKartiFisi or
            // FirmaKrediKartiIadeFisi. All first-pass vouchers precede second-pass ones, so a list
            // of a KrediKartiFisi row then a NakitOdeme row comes out with the NakitOdeme voucher
            // first.
            return new XDocument(
                new XDeclaration("1.0", "ISO-8859-9", "no"),
                new XElement("ARP_VOUCHERS",
                    from row in list
                        where row.TRCODE == CLFICHE_TRCODE.NakitTahsilat
                            || row.TRCODE == CLFICHE_TRCODE.NakitOdeme
                            || row.TRCODE == CLFICHE_TRCODE.BorcDekontu
                            || row.TRCODE == CLFICHE_TRCODE.AlacakDekontu
                            || row.TRCODE == CLFICHE_TRCODE.VirmanFisi
                    select new XElement("ARP_VOUCHER",
                        new XAttribute("DBOP", "INS"),
                        new XElement("TYPE", (short) row.TRCODE),
                        new XElement("NUMBER", row.FICHENO),
                        new XElement("DATE", row.DATE_.ToString("dd.MM.yyyy")),
                        new XElement("TIME", row.TIME),
                        new XElement("DIVISION", row.BRANCH),
                        new XElement("TRANSACTIONS",
                            from transaction in row.CLFLINES
                            select new XElement("TRANSACTION",
                                new XElement("ARP_CODE", transaction.CLCARD?.CODE ?? string.Empty),
                                new XElement("TRANNO", row.FICHENO),
                                new XElement("DESCRIPTION", transaction.LINEEXP),
                                new XElement(transaction.SIGN == 0 ? "DEBIT" : "CREDIT", transaction.AMOUNT)
                            )
                        )
                    ),
                    from row in list
                    where row.TRCODE == CLFICHE_TRCODE.KrediKartiFisi
                        || row.TRCODE == CLFICHE_TRCODE.KrediKartiIadeFisi
                        || row.TRCODE == CLFICHE_TRCODE.FirmaKrediKartiFisi
                        || row.TRCODE == CLFICHE_TRCODE.FirmaKrediKartiIadeFisi
                        select new XElement("ARP_VOUCHER",
                        new XAttribute("DBOP", "INS"),
                        new XElement("TYPE", (short) row.TRCODE),
                        new XElement("NUMBER", row.FICHENO),
                        new XElement("DATE", row.DATE_.ToString("dd.MM.yyyy")),
                        new XElement("TIME", row.TIME),
                        new XElement("ARP_CODE", row.CLCARD?.CODE ?? string.Empty),
                        new XElement("DIVISION", row.BRANCH),
                        new XElement("TRANSACTIONS",
                            from transaction in row.CLFLINES
                            select new XElement("TRANSACTION",
                                new XElement("ARP_CODE", transaction.CLCARD?.CODE ?? string.Empty),
                                new XElement("TRANNO", row.FICHENO),
                                new XElement(transaction.TRCODE == CLFLINE_TRCODE.KrediKartiFisi || transaction.TRCODE == CLFLINE_TRCODE.FirmaKrediKartiIadeFisi ? "CREDIT" : "DEBIT", transaction.AMOUNT),
                                new XElement("BANKACC_CODE", transaction.BANKACC?.CODE ?? string.Empty)
                            )
                        )
                    )
                )
            );
        }
    }
}
