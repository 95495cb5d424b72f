/*
 * Builds a PURCHASE_INVOICES or SALES_INVOICES transfer document from invoice headers and their
 * STLINES. The list overload first requires every invoice to satisfy one of SatinalmaFaturasiMi or
 * SatisFaturasiMi. It then classifies the first invoice to pick the root tag. Each invoice becomes
 * an INVOICE marked DBOP INS, with its lines as TRANSACTION elements. A line's MASTER_CODE is the
 * first non-null code among ITEM, SRVCARD and DECARDS, else an empty string: with no ITEM and a
 * SRVCARD code S1 it writes S1. The single-record overload wraps its argument in a one-element
 * list.
 */
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SOLRETOR.Logo.Xml
{
    public static class LG_FFF_PP_INVOICEExtensions
    {
        public static XDocument ToTransferXml(this LG_FFF_PP_INVOICE invoice)
        {
            Check.NotNull(invoice, nameof(invoice));
            return ToTransferXml([invoice]);
        }

        public static XDocument ToTransferXml(this List<LG_FFF_PP_INVOICE> list)
        {
            Check.NotNull(list, nameof(list));

            // A mixed list, such as one SatinalmaFaturasi and one ToptanSatisFaturasi, fails both
            // All checks and throws ArgumentException. An empty list passes both checks, since All
            // is true over no elements, and then First throws InvalidOperationException.
            if (!list.All(SatinalmaFaturasiMi) && !list.All(SatisFaturasiMi))
            {
                throw new ArgumentException("Tüm faturaların kategorisi aynı olmalı");
            }

            // Classifying only the first invoice is enough, because the check above already made
            // every invoice share one category.
            var faturaBilgileri = list.First();
            string kategori = string.Empty;

            // SatinalmaFaturasiMi is tested first, so an invoice matching both predicates would be
            // classed under PURCHASE_INVOICES.
            if (SatinalmaFaturasiMi(faturaBilgileri))
            {
                kategori = "PURCHASE_INVOICES";
            }
            else if (SatisFaturasiMi(faturaBilgileri))
            {
                kategori = "SALES_INVOICES";
            }
            else
            {
                throw new NotImplementedException($"{faturaBilgileri.TRCODE} tanımlı değil");
            }

            // DOC_DATE is written from DOCDATE, or from DATE_ when DOCDATE is empty.
            return new XDocument(
                new XDeclaration("1.0", "ISO-8859-9", "no"),
                new XElement(kategori,
                    from invoice in list
                    select new XElement("INVOICE",
                        new XAttribute("DBOP", "INS"),
                        new XElement("TYPE", (short) invoice.TRCODE),
                        new XElement("NUMBER", invoice.FICHENO),
                        new XElement("DATE", invoice.DATE_.ToString("dd.MM.yyyy")),
                        new XElement("TIME", invoice.TIME_),
                        new XElement("DOC_NUMBER", invoice.DOCODE),
                        new XElement("SOURCE_WH", invoice.SOURCEINDEX),
                        new XElement("DIVISION", invoice.BRANCH),
                        new XElement("AUXIL_CODE", invoice.SPECODE),
                        new XElement("AUTH_CODE", invoice.CYPHCODE),
                        new XElement("ARP_CODE", invoice.CLCARD?.CODE ?? string.Empty),
                        new XElement("NOTES1", invoice.GENEXP1),
                        new XElement("NOTES2", invoice.GENEXP2),
                        new XElement("NOTES3", invoice.GENEXP3),
                        new XElement("NOTES4", invoice.GENEXP4),
                        new XElement("DOC_DATE", (invoice.DOCDATE ?? invoice.DATE_).ToString("dd.MM.yyyy")),
                        new XElement("TRANSACTIONS",
                            from transaction in invoice.STLINES
                            select new XElement("TRANSACTION",
                                new XElement("TYPE", (short) transaction.LINETYPE),
                                new XElement("MASTER_CODE", transaction.ITEM?.CODE ?? transaction.SRVCARD?.CODE ?? transaction.DECARDS?.CODE ?? string.Empty),
                                new XElement("DETAIL_LEVEL", (short) transaction.GLOBTRANS),
                                new XElement("QUANTITY", transaction.AMOUNT),
                                new XElement("PRICE", transaction.PRICE),
                                new XElement("DISCOUNT_RATE", transaction.DISCPER),
                                new XElement("UNIT_CODE", transaction.UNIT?.CODE ?? string.Empty),
                                new XElement("VAT_RATE", transaction.VAT)
                            )
                        ),
                        new XElement("SERIAL_CODE", invoice.SERIALCODE),
                        new XElement("EINVOICE", (short) invoice.EINVOICE)
                    )
                )
            );
        }

        /// <summary>
        /// True for the six TRCODE values listed and false for every other value. Adding a value
        /// here changes both which lists ToTransferXml accepts and which root tag it writes.
        /// </summary>
        static bool SatinalmaFaturasiMi(LG_FFF_PP_INVOICE invoice)
        {
            switch (invoice.TRCODE)
            {
                case INVOICE_TRCODE.SatinalmaFaturasi:
                case INVOICE_TRCODE.AlinanHizmetFaturasi:
                case INVOICE_TRCODE.AlinanProformaFatura:
                case INVOICE_TRCODE.SatinalmaIadeFaturasi:
                case INVOICE_TRCODE.SatinalmaFiyatFarkiFaturasi:
                case INVOICE_TRCODE.MustahsilMakbuzu:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for the five TRCODE values listed and false for every other value. Like its
        /// purchase counterpart, it decides both acceptance of the whole list and the root tag.
        /// </summary>
        static bool SatisFaturasiMi(LG_FFF_PP_INVOICE invoice)
        {
            switch (invoice.TRCODE)
            {
                case INVOICE_TRCODE.ToptanSatisIadeFaturasi:
                case INVOICE_TRCODE.ToptanSatisLokalFaturasi:
                case INVOICE_TRCODE.ToptanSatisPerakendeFaturasi:
                case INVOICE_TRCODE.ToptanSatisFaturasi:
                case INVOICE_TRCODE.SatisFiyatFarkiFaturasi:
                    return true;
                default:
                    return false;
            }
        }
    }
}
