/*
 * Converts an invoice into an XML transfer document. The switch on TRCODE picks the root element,
 * one tag for the purchase-side codes and another for the sales-side codes, and throws for any
 * other code. Under that root it builds a single INVOICE element with header fields and one
 * TRANSACTION child per line.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace SOLRETOR.Logo.Models
{
    public static class LG_FFF_PP_INVOICEExtensions
    {
        public static XDocument ToTransferXml(this LG_FFF_PP_INVOICE invoice)
        {
            Check.NotNull(invoice, nameof(invoice));

            // SALES_INVOICES ve PURCHASE_INVOICES
            string xml_tag = string.Empty;

            // Codes not listed, including PerakendeSatisIadeFaturasi, fall to default, so the root
            // tag is never left empty.
            switch (invoice.TRCODE)
            {
                case INVOICE_TRCODE.SatinalmaFaturasi:
                case INVOICE_TRCODE.AlinanHizmetFaturasi:
                case INVOICE_TRCODE.AlinanProformaFatura:
                case INVOICE_TRCODE.SatinalmaIadeFaturasi:
                case INVOICE_TRCODE.SatinalmaFiyatFarkiFaturasi:
                case INVOICE_TRCODE.MustahsilMakbuzu:

                    xml_tag = "PURCHASE_INVOICES";

                    break;

                case INVOICE_TRCODE.ToptanSatisIadeFaturasi:
                case INVOICE_TRCODE.PerakendeSatisFaturasi:
                case INVOICE_TRCODE.ToptanSatisFaturasi:
                case INVOICE_TRCODE.VerilenHizmetFaturasi:
                case INVOICE_TRCODE.VerilenProformaFatura:
                case INVOICE_TRCODE.SatisFiyatFarkiFaturasi:

                    xml_tag = "SALES_INVOICES";

                    break;

                case INVOICE_TRCODE.PerakendeSatisIadeFaturasi:
                default:
                    // The message names the code, and no document is returned for it.
                    throw new NotImplementedException($"{invoice.TRCODE} tanımlı değil");
            }

            return new XDocument(

                new XDeclaration("1.0", "ISO-8859-9", "no"),

                new XElement(xml_tag,

                    new XElement("INVOICE",
                        new XAttribute("DBOP", "INS"),

                        new XElement("TYPE", (short)invoice.TRCODE),        // Transaction Type
                        new XElement("NUMBER", invoice.FICHENO),            // Document no.
                        new XElement("DATE", invoice.DATE_.ToString("dd.MM.yyyy")),
                        new XElement("TIME", invoice.TIME_),
                        new XElement("DOC_NUMBER", invoice.DOCODE),         // Voucher No.
                        new XElement("SOURCE_WH", invoice.SOURCEINDEX),     // Source Warehouse
                        new XElement("DIVISION", invoice.BRANCH),           // Branch

                        new XElement("AUXIL_CODE", invoice.SPECODE),        // Special Code
                        new XElement("AUTH_CODE", invoice.CYPHCODE),        // Buyer/Seller Code

                        new XElement("ARP_CODE", invoice.CLCARD?.CODE ?? string.Empty),  // Current/Account - Code

                        new XElement("NOTES1", invoice.GENEXP1),
                        new XElement("NOTES2", invoice.GENEXP2),
                        new XElement("NOTES3", invoice.GENEXP3),
                        new XElement("NOTES4", invoice.GENEXP4),

                        new XElement("DOC_DATE", (invoice.DOCDATE ?? invoice.DATE_).ToString("dd.MM.yyyy")),

                        new XElement("TRANSACTIONS",
                            invoice.STLINES.Select(transaction => new XElement("TRANSACTION",
                                new XElement("TYPE", (short)transaction.LINETYPE),
                                new XElement("MASTER_CODE", transaction.ITEM?.CODE ?? transaction.SRVCARD?.CODE ?? transaction.DECARDS?.CODE ?? string.Empty),
                                new XElement("DETAIL_LEVEL", (short)transaction.GLOBTRANS),
                                new XElement("QUANTITY", transaction.AMOUNT),       // Quantity
                                new XElement("PRICE", transaction.PRICE),           // Price
                                new XElement("DISCOUNT_RATE", transaction.DISCPER), // Discount Ratio
                                new XElement("UNIT_CODE", transaction.UNIT?.CODE ?? string.Empty),   // Measure Unit Code
                                new XElement("VAT_RATE", transaction.VAT)         // Value added tax Ratio
                            ))),

                        new XElement("SERIAL_CODE", invoice.SERIALCODE),    // Automatic Serial Code
                        new XElement("EINVOICE", (short)invoice.EINVOICE)            // E-Invoice(Earsiv)

                    )
                )
            );
        }
    }
}
