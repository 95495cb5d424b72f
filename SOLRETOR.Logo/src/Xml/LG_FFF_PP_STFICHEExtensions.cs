/*
 * Turns a stock slip model, with its client card, project, lines and serial/lot records, into one
 * of two XML documents. ToTransferXml builds a flat import document: a root element marked
 * DBOP="INS" that holds one slip or dispatch element with header fields, TRANSACTION children and
 * nested SERIAL_LOT_TRN children. ToEXml builds a UBL DespatchAdvice. It takes the supplier party
 * from a firm record, the customer party from the client card, a shipment block, and one numbered
 * line per stock line. Both methods only read the model and return a new XDocument without saving
 * it. Only ToTransferXml checks that related objects are loaded and that the slip type is
 * supported.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Core.Extensions;

namespace SOLRETOR.Logo.Xml
{
    /// <summary>
    /// Extension methods on LG_FFF_PP_STFICHE. They share no state, so the two methods can be
    /// called in any order and any number of times on the same slip.
    /// </summary>
    public static class LG_FFF_PP_STFICHEExtensions
    {
        /// <summary>
        /// Runs all validation first and then builds the whole tree in one constructor expression.
        /// A failing check therefore throws ArgumentException before any XML exists. Optional
        /// related objects are read with ?. so that a missing one yields an empty element rather
        /// than an exception.
        /// </summary>
        public static XDocument ToTransferXml(this LG_FFF_PP_STFICHE stfiche)
        {
            Check.NotNull(stfiche, nameof(stfiche));

            // A reference above zero means the slip points at a record, so the loaded object must
            // be present to supply its CODE. For example, CLIENTREF 12 with CLCARD null throws.
            // CLIENTREF 0 with CLCARD null passes, and ARP_CODE is then written empty.
            if (stfiche.CLIENTREF > 0 && stfiche.CLCARD == null)
            {
                throw new ArgumentException("CLCARD bilgisi gereklidir");
            }

            if (stfiche.PROJECTREF > 0 && stfiche.PROJECT == null)
            {
                throw new ArgumentException("PROJECT alanı gereklidir");
            }

            // The line-level checks enumerate STLINES, and the later ones also enumerate each
            // line's SLTRANS, so these collections are expected to exist here. The first line that
            // breaks a rule makes Any return true and stops the scan.
            if (stfiche.STLINES.Any(x => x.STOCKREF > 0 && x.ITEM == null))
            {
                throw new ArgumentException("STLINE.ITEM alanı gereklidir");
            }

            if (stfiche.STLINES.Any(x => x.UOMREF > 0 && x.UNIT == null))
            {
                throw new ArgumentException("STLINE.UNIT alanı gereklidir");
            }

            // Ledger account and VAT account references follow the same rule. Their CODE values
            // become GL_CODE1 and GL_CODE2 on each transaction.
            if (stfiche.STLINES.Any(x => x.ACCOUNTREF > 0 && x.ACCOUNT == null))
            {
                throw new ArgumentException("STLINE.ACCOUNT alanı gereklidir");
            }
            if (stfiche.STLINES.Any(x => x.VATACCREF > 0 && x.VATACC == null))
            {
                throw new ArgumentException("STLINE.VATACC alanı gereklidir");
            }

            // Serial/lot records are checked inside every line. The whole slip is rejected if any
            // record on any line has SLREF above zero but no SERILOTN, or UOMREF above zero but no
            // UNITSETL.
            if (stfiche.STLINES.Any(x => x.SLTRANS.Any(y => y.SLREF > 0 && y.SERILOTN == null)))
            {
                throw new ArgumentException("SLTRANS.SERILOTN alanı gereklidir");
            }

            if (stfiche.STLINES.Any(x => x.SLTRANS.Any(y => y.UOMREF > 0 && y.UNITSETL == null)))
            {
                throw new ArgumentException("SLTRANS.UNITSETL alanı gereklidir");
            }

            // Both names start empty and are always replaced by the switch below, because its
            // default branch throws.
            string topTag = string.Empty;
            string tag = string.Empty;

            // The slip type decides the XML family. Two types are written as
            // SALES_DISPATCHES/DISPATCH and three as MATERIAL_SLIPS/SLIP. The numeric TRCODE is
            // still written into TYPE, so the importer can tell the types apart within a family.
            switch (stfiche.TRCODE)
            {
                // These two cases share one block through C# case fall-through on empty labels.
                case STFICHE_TRCODE.SarfYuuml:
                case STFICHE_TRCODE.SatYuuml:
                {
                    topTag = "SALES_DISPATCHES";
                    tag = "DISPATCH";
                    break;
                }
                // These three types use the material slip layout. The element content below is the
                // same for both families; only the two tag names differ.
                case STFICHE_TRCODE.UretFfi:
                case STFICHE_TRCODE.SarfFfis:
                case STFICHE_TRCODE.SitifSatYuuml:
                {
                    topTag = "MATERIAL_SLIPS";
                    tag = "SLIP";
                    break;
                }
                // Any other TRCODE stops the export here, naming the unsupported value in the
                // message.
                default:
                {
                    throw new ArgumentException($"{stfiche.TRCODE} fiş türü tanımlı değil");
                }

            }

            // The transfer document declares ISO-8859-9 (Latin-5, Turkish) in its XML declaration,
            // while ToEXml declares UTF-8.
            XDeclaration declaration = new XDeclaration("1.0", "ISO-8859-9", "no");

            // Enum fields such as GRPCODE, TRCODE, LINETYPE, IOCODE and SLTYPE are cast to short,
            // so their numeric codes are written rather than their names. Dates use the
            // "dd.MM.yyyy" pattern, so day 7 of month 4 becomes "07.04." followed by the
            // four-digit year. A null value passed as XElement content produces an empty element
            // rather than dropping it, so every tag always appears. The LINQ queries given as
            // content are run while the tree is built, so TRANSACTIONS gets one child per stock
            // line and SL_DETAILS one child per serial/lot record. SHIP_DATE is written empty when
            // SHIPDATE has no value. ITEXT comes from DetayliBilgi.GetDataAsString when that
            // object is present.
            XDocument document = new XDocument(
                declaration,
                new XElement(
                    topTag,
                    new XAttribute("DBOP", "INS"),
                    new XElement(tag,
                        new XElement("GROUP", (short)stfiche.GRPCODE),
                        new XElement("TYPE", (short)stfiche.TRCODE),
                        new XElement("NUMBER", stfiche.FICHENO),
                        new XElement("DATE", stfiche.DATE_.ToString("dd.MM.yyyy")),
                        new XElement("TIME", stfiche.FTIME),
                        new XElement("DOC_TRACK_NR", stfiche.DOCTRACKINGNR),
                        new XElement("AUXIL_CODE", stfiche.SPECODE),
                        new XElement("AUTH_CODE", stfiche.CYPHCODE),
                        new XElement("ARP_CODE", stfiche.CLCARD?.CODE),
                        new XElement("SOURCE_WH", stfiche.SOURCEINDEX),
                        new XElement("SOURCE_COST_GRP", stfiche.SOURCECOSTGRP),
                        new XElement("SOURCE_DIVISION_NR", stfiche.BRANCH),
                        new XElement("SOURCE_FACTORY_NR", stfiche.FACTORYNR),
                        new XElement("SHIPLOC_CODE", stfiche.SHIPINFO?.CODE),
                        new XElement("SHIPPING_AGENT", stfiche.SHPAGNCOD),
                        new XElement("FOOTNOTE1", stfiche.GENEXP1),
                        new XElement("FOOTNOTE2", stfiche.GENEXP2),
                        new XElement("FOOTNOTE3", stfiche.GENEXP3),
                        new XElement("FOOTNOTE4", stfiche.GENEXP4),
                        new XElement("TEXTINC", stfiche.TEXTINC),
                        new XElement("CREATED_BY", stfiche.CAPIBLOCK_CREATEDBY),
                        new XElement("PROJECT_CODE", stfiche.PROJECT?.CODE),
                        new XElement("CURRSEL_TOTALS", stfiche.GENEXCTYP),
                        new XElement("CURRSEL_DETAILS", stfiche.LINEEXCTYP),
                        new XElement("RC_RATE",
                                     stfiche.TRRATE),
                        new XElement("TRANSACTIONS",
                                    stfiche?.STLINES == null ? null :
                                    from stline in stfiche.STLINES
                                    select new XElement("TRANSACTION",
                                    new XElement("TYPE", (short)stline.LINETYPE),
                                    new XElement("MASTER_CODE", stline.ITEM?.CODE),
                                    new XElement("QUANTITY", stline.AMOUNT),
                                    new XElement("UNIT_CODE", stline.UNIT?.CODE),
                                    new XElement("UNIT_CONV1", stline.UINFO1),
                                    new XElement("UNIT_CONV2", stline.UINFO2),
                                    new XElement("VAT_RATE", stline.VAT),
                                    new XElement("GUID", stline.GUID),
                                    new XElement("GL_CODE1", stline.ACCOUNT?.CODE),
                                    new XElement("GL_CODE2", stline.VATACC?.CODE),
                                     new XElement("SL_DETAILS",
                                        stline.SLTRANS == null ? null :
                                        from sltrans in stline.SLTRANS
                                        select new XElement("SERIAL_LOT_TRN",
                                        new XElement("SOURCE_MT_REFERENCE", sltrans.INTRANSREF),
                                        new XElement("SOURCE_SLT_REFERENCE", sltrans.INSLTRANSREF),
                                        new XElement("IOCODE", (short)sltrans.IOCODE),
                                        new XElement("SL_TYPE", (short)sltrans.SLTYPE),
                                        new XElement("SL_CODE", sltrans.SERILOTN?.CODE),
                                        new XElement("UNIT_CODE", sltrans.UNITSETL?.CODE),
                                        new XElement("SOURCE_QUANTITY", sltrans.AMOUNT),
                                        new XElement("MU_QUANTITY", sltrans.MAINAMOUNT),
                                        new XElement("QUANTITY", sltrans.AMOUNT),
                                        new XElement("UNIT_CONV1", sltrans.AMOUNT),
                                        new XElement("UNIT_CONV2", sltrans.MAINAMOUNT),
                                        new XElement("DATE_EXPIRED", sltrans.EXPDATE.ToString("dd.MM.yyyy")))))),
                        new XElement("ITEXT", stfiche.DetayliBilgi?.GetDataAsString()),
                        new XElement("DEDUCTIONPART1", stfiche.DEDUCTIONPART1),
                        new XElement("DEDUCTIONPART2", stfiche.DEDUCTIONPART2),
                        new XElement("GUID", stfiche.GUID),
                        new XElement("SHIP_DATE", stfiche.SHIPDATE.HasValue ? stfiche.SHIPDATE.Value.ToString("dd.MM.yyyy") : null),
                        new XElement("SHIP_TIME", stfiche.SHIPTIME),
                        new XElement("DOC_DATE", stfiche.DOCDATE.ToString("dd.MM.yyyy")),
                        new XElement("DOC_TIME", stfiche.DOCTIME),
                        new XElement("EDESPATCH", stfiche.EDESPATCH),
                        new XElement("EINVOICE_DRIVERNAME1", stfiche.EINVOICEDET?.DRIVERNAME1),
                        new XElement("EINVOICE_DRIVERNAME2", stfiche.EINVOICEDET?.DRIVERNAME2),
                        new XElement("EINVOICE_DRIVERNAME3", stfiche.EINVOICEDET?.DRIVERNAME3),
                        new XElement("EINVOICE_DRIVERSURNAME1", stfiche.EINVOICEDET?.DRIVERSURNAME1),
                        new XElement("EINVOICE_DRIVERSURNAME2", stfiche.EINVOICEDET?.DRIVERSURNAME2),
                        new XElement("EINVOICE_DRIVERSURNAME3", stfiche.EINVOICEDET?.DRIVERSURNAME3),
                        new XElement("EINVOICE_PLATENUM1", stfiche.EINVOICEDET?.PLATENUM1),
                        new XElement("EINVOICE_PLATENUM2", stfiche.EINVOICEDET?.PLATENUM2),
                        new XElement("EINVOICE_PLATENUM3", stfiche.EINVOICEDET?.PLATENUM3))));
            // The caller receives the document unsaved. Serialising it, and so applying the
            // declared encoding, is left to the caller.
            return document;
        }

        /// <summary>
        /// Builds the e-dispatch document from the slip, an optional firm record and any number of
        /// attached documents. It does not check TRCODE or the loaded related objects the way
        /// ToTransferXml does. Every firm and client card access goes through ?., so a null firm or
        /// a missing CLCARD leaves the matching party elements empty.
        /// </summary>
        public static XDocument ToEXml(this LG_FFF_PP_STFICHE stfiche, L_CAPIFIRM firm, params AdditionalDocumentReference[] additionalDocuments)
        {
            // Only the slip is required. A null firm is tolerated, and additionalDocuments is
            // tested for null when the attachments are built.
            Check.NotNull(stfiche, nameof(stfiche));

            // The root element lives in the DespatchAdvice-2 namespace. Header and party fields
            // use the cbc basic-component namespace, and grouping elements use the cac
            // aggregate-component namespace.
            XNamespace urn = "urn:oasis:names:specification:ubl:schema:xsd:DespatchAdvice-2";
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            XNamespace xs = "http://www.w3.org/2001/XMLSchema";
            XNamespace msxsl = "urn:schemas-microsoft-com:xslt";
            XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
            XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            XNamespace ext = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";

            // UTF-8 is declared here, matching the characterSetCode written on each embedded
            // attachment.
            XDeclaration declaration = new XDeclaration("1.0", "UTF-8", "no");
            XDocument document = new XDocument(
                declaration,
                new XElement(urn + "DespatchAdvice",
                    new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                    new XAttribute(XNamespace.Xmlns + "xs", xs),
                    new XAttribute(XNamespace.Xmlns + "msxsl", msxsl),
                    new XAttribute(XNamespace.Xmlns + "cbc", cbc),
                    new XAttribute(XNamespace.Xmlns + "cac", cac),
                    new XAttribute(XNamespace.Xmlns + "ext", ext),
                    new XElement(cbc + "UBLVersionID", "2.1"),
                    new XElement(cbc + "CustomizationID", "TR1.2.1"),
                    new XElement(cbc + "ProfileID", "TEMELIRSALIYE"),
                    new XElement(cbc + "ID", stfiche.FICHENO),
                    new XElement(cbc + "UUID", stfiche.GUID),
                    new XElement(cbc + "IssueDate", stfiche.DATE_.ToString("yyyy-MM-dd")),
                    new XElement(cbc + "IssueTime", stfiche.FTIME.ToLogoTime().ToString()),
                    new XElement(cbc + "DespatchAdviceTypeCode", "SEVK"),
                    additionalDocuments == null ? null : from x in additionalDocuments
                                                          select new XElement(cac + "AdditionalDocumentReference",
                                                                new XElement(cbc + "ID", x.Id),
                                                                new XElement(cbc + "IssueDate", x.IssueDate),
                                                                new XElement(cbc + "DocumentType", x.DocumentType),
                                                                new XElement(cac + "Attachment",
                                                                   new XElement(cbc + "EmbeddedDocumentBinaryObject",
                                                                                    new XAttribute("characterSetCode", "UTF-8"),
                                                                                    new XAttribute("encodingCode", "Base64"),
                                                                                    new XAttribute("filename", x.FileName),
                                                                                    new XAttribute("mimeCode", x.MimeCode),
                                                                                    x.DataBase64))),
                    new XElement(cac + "DespatchSupplierParty",
                                new XElement(cac + "Party",
                                    new XElement(cbc + "WebsiteURI", firm?.PROFILEID),
                                    new XElement(cac + "PartyIdentification",
                                        new XElement(cbc + "ID", new XAttribute("schemeID", "VKN"), firm?.TAXNR)),
                                    new XElement(cac + "PartyIdentification",
                                        new XElement(cbc + "ID", new XAttribute("schemeID", "TICARETSICILNO"), firm?.TRADEREGISNO)),
                                    new XElement(cac + "PartyIdentification",
                                        new XElement(cbc + "ID", new XAttribute("schemeID", "MERSISNO"), firm?.MERSISNO)),
                                    new XElement(cac + "PartyName",
                                        new XElement(cbc + "Name", firm?.OFFICALTITLE)),
                                    new XElement(cac + "PostalAddress",
                                        new XElement(cbc + "StreetName", firm?.STREET + " " + firm?.ROAD),
                                        new XElement(cbc + "BuildingNumber", firm?.DOORNR),
                                        new XElement(cbc + "CitySubdivisionName", firm?.DISTRICT),
                                        new XElement(cbc + "CityName", firm?.CITY),
                                        new XElement(cbc + "PostalZone", firm?.ZIPCODE),
                                        new XElement(cac + "Country",
                                            new XElement(cbc + "IdentificationCode", firm?.CNTRYCODE),
                                            new XElement(cbc + "Name", firm?.COUNTRY))),
                                    new XElement(cac + "PartyTaxScheme",
                                        new XElement(cac + "TaxScheme",
                                            new XElement(cbc + "Name", firm?.TAXOFF))),
                                    new XElement(cac + "Contact",
                                        new XElement(cbc + "Telephone", firm?.PHONE1),
                                        new XElement(cbc + "Telefax", firm?.FAX),
                                        new XElement(cbc + "ElectronicMail", firm?.FIRMEMAILADDR)))),
                    new XElement(cac + "DeliveryCustomerParty",
                                new XElement(cac + "Party",
                                    new XElement(cac + "PartyIdentification",
                                        new XElement(cbc + "ID",
                                                    new XAttribute("schemeID", stfiche.CLCARD?.ISPERSCOMP == 1 ? "TCKN" : "VKN"),
                                                    stfiche.CLCARD?.ISPERSCOMP == 1 ? stfiche.CLCARD?.TCKNO : stfiche.CLCARD?.TAXNR)),
                                    new XElement(cac + "PartyName",
                                        new XElement(cbc + "Name", stfiche.CLCARD?.DEFINITION_ ?? "")),
                                    new XElement(cac + "PostalAddress",
                                        new XElement(cbc + "StreetName", stfiche.CLCARD?.ADDR1),
                                        new XElement(cbc + "CitySubdivisionName", stfiche.CLCARD?.TOWN),
                                        new XElement(cbc + "CityName", stfiche.CLCARD?.CITY),
                                        new XElement(cac + "Country",
                                            new XElement(cbc + "IdentificationCode", stfiche.CLCARD?.COUNTRYCODE),
                                            new XElement(cbc + "Name", stfiche.CLCARD?.COUNTRY))),
                                    new XElement(cac + "PartyTaxScheme",
                                        new XElement(cac + "TaxScheme",
                                            new XElement(cbc + "Name", stfiche.CLCARD?.TAXOFFICE))),
                                    new XElement(cac + "Contact",
                                        new XElement(cbc + "Telephone", stfiche.CLCARD?.TELNRS1),
                                        new XElement(cbc + "Telefax", stfiche.CLCARD?.FAXNR),
                                        new XElement(cbc + "ElectronicMail", stfiche.CLCARD?.EMAILADDR)),
                                    new XElement(cac + "Person",
                                        new XElement(cbc + "FirstName", stfiche.CLCARD?.NAME),
                                        new XElement(cbc + "FamilyName", stfiche.CLCARD?.SURNAME)))),
                    new XElement(cac + "Shipment",
                                 new XElement(cac + "ShipmentStage",
                                              new XElement(cac + "DriverPerson",
                                                           new XElement(cbc + "FirstName", stfiche.EINVOICEDET?.DRIVERNAME1),
                                                           new XElement(cbc + "FamilyName", stfiche.EINVOICEDET?.DRIVERSURNAME1)),
                                              new XElement(cac + "TransportMeans",
                                                           new XElement(cac + "RoadTransport",
                                                                       new XElement(cbc + "LicensePlateID", stfiche.EINVOICEDET?.PLATENUM1)))),
                                 new XElement(cac + "Delivery",
                                              new XElement(cac + "DeliveryAddress",
                                                           new XElement(cbc + "StreetName", stfiche.SHIPINFO?.ADDR1),
                                                           new XElement(cbc + "CitySubdivisionName", stfiche.SHIPINFO?.TOWN),
                                                           new XElement(cbc + "CityName", stfiche.SHIPINFO?.CITY),
                                                           new XElement(cac + "Country",
                                                                        new XElement(cbc + "IdentificationCode", stfiche.SHIPINFO?.COUNTRYCODE),
                                                                        new XElement(cbc + "Name", stfiche.SHIPINFO?.COUNTRY))),
                                              new XElement(cac + "CarrierParty",
                                                           new XElement(cac + "PartyIdentification",
                                                                        new XElement(cbc + "ID", stfiche.SHPAGENT?.TAXNR?.Length > 0 ? stfiche.SHPAGENT.TAXNR : stfiche.SHPAGENT?.TCNO)),
                                                           new XElement(cac + "PartyName",
                                                                        new XElement(cbc + "Name", stfiche.SHPAGENT?.DEFINITION_))),
                                              new XElement(cac + "Despatch",
                                                           new XElement(cbc + "ActualDespatchDate", stfiche.DOCDATE.ToString("yyyy-MM-dd")),
                                                           new XElement(cbc + "ActualDespatchTime", stfiche.DOCTIME.ToLogoTime().ToString()))),
                                 new XElement(cac + "TransportHandlingUnit",
                                              new XElement(cac + "TransportEquipment",
                                                           new XElement(cbc + "ID", new XAttribute("schemeID", "DORSEPLAKA"),
                                                           stfiche.EINVOICEDET?.CHASSISNUM1)))),
                    stfiche?.STLINES?.Select((stline, i) => new XElement(cac + "DespatchLine",
                                    new XElement(cbc + "ID", i + 1),
                                    new XElement(cbc + "DeliveredQuantity", new XAttribute("unitCode", "EA"), stline.AMOUNT),
                                    new XElement(cac + "Item",
                                                new XElement(cbc + "Description", stline?.ITEM.NAME),
                                                new XElement(cbc + "Name", stline?.ITEM.CODE),
                                                new XElement(cac + "SellersItemIdentification",
                                                             new XElement(cbc + "ID", stline?.ITEM.CODE)),
                                                new XElement(cac + "ManufacturersItemIdentification",
                                                             new XElement(cbc + "ID", stline?.ITEM.CODE)))))));
            // The finished document is returned without validation against the UBL schema and
            // without being saved.
            return document;
        }
    }
}
