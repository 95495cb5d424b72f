namespace SOLRETOR.Logo.Models
{
    using SOLRETOR.Logo.Core.Extensions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Fatura Satýrý Dökümanlarý
    /// </summary>
    public class LG_FFF_PP_STLINE
    {
        /// <summary>
        /// Primary key of the stock transaction line. It is left at 0 on a new instance until a row
        /// is read or the database assigns one.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; } = 0;
        /// <summary>
        /// LOGICALREF number of the item
        /// </summary>
        public int STOCKREF { get; set; } = 0;
        /// <summary>
        /// Line Type
        /// </summary>
        public STLINE_LINETYPE LINETYPE { get; set; }
        /// <summary>
        /// Line Subline Nr
        /// </summary>
        public short DETLINE { get; set; } = 0;
        /// <summary>
        /// Line Trans Type
        /// </summary>
        public short TRCODE { get; set; } = 0;
        /// <summary>
        /// Line Date
        /// </summary>
        public DateTime DATE_ { get; set; }

        /// <summary>
        /// Time of day stored as a packed integer. TamTarih decodes it through ToLogoTime and adds
        /// it to the date part of DATE_, so DATE_ and FTIME together give the full timestamp.
        /// </summary>
        public int FTIME { get; set; } = 0;
        /// <summary>
        /// Global Trans Or Not
        /// </summary>
        public STLINE_GLOBTRANS GLOBTRANS { get; set; }
        /// <summary>
        /// Trans Type
        /// </summary>
        public short CALCTYPE { get; set; } = 0;
        /// <summary>
        /// Source Type
        /// </summary>
        public short SOURCETYPE { get; set; } = 0;
        /// <summary>
        /// Source Index
        /// </summary>
        public short SOURCEINDEX { get; set; } = 0;
        /// <summary>
        /// Source Cost Group
        /// </summary>
        public short SOURCECOSTGRP { get; set; } = 0;
        /// <summary>
        /// Source WS Ref
        /// </summary>
        public int SOURCEWSREF { get; set; } = 0;
        /// <summary>
        /// Source Pay On Net Ref
        /// </summary>
        public int SOURCEPOLNREF { get; set; } = 0;
        /// <summary>
        /// Dest. Type
        /// </summary>
        public short DESTTYPE { get; set; } = 0;
        /// <summary>
        /// Dest. Index
        /// </summary>
        public short DESTINDEX { get; set; } = 0;
        /// <summary>
        /// Dest Cost Grp
        /// </summary>
        public short DESTCOSTGRP { get; set; } = 0;
        /// <summary>
        /// Dest WS Ref
        /// </summary>
        public int DESTWSREF { get; set; } = 0;
        /// <summary>
        /// Dest Pay On Net Ref
        /// </summary>
        public int DESTPOLNREF { get; set; } = 0;
        /// <summary>
        /// Factory Nr
        /// </summary>
        public short FACTORYNR { get; set; } = 0;
        /// <summary>
        /// Source Effect Code for Onward / Inbound Documents
        /// </summary>
        public IOCODE IOCODE { get; set; }
        /// <summary>
        /// Origin Trans Ref
        /// </summary>
        public int STFICHEREF { get; set; } = 0;
        /// <summary>
        /// Origin Trans Linenr
        /// </summary>
        public short STFICHELNNO { get; set; } = 0;
        /// <summary>
        /// Origin Invoice Ref
        /// </summary>
        public int INVOICEREF { get; set; } = 0;
        /// <summary>
        /// Origin Invioce Linenr
        /// </summary>
        public short INVOICELNNO { get; set; } = 0;
        /// <summary>
        /// Order Client
        /// </summary>
        public int CLIENTREF { get; set; } = 0;
        /// <summary>
        /// Ord Linenr
        /// </summary>
        public int ORDTRANSREF { get; set; } = 0;
        /// <summary>
        /// Ord Ficheref
        /// </summary>
        public int ORDFICHEREF { get; set; } = 0;
        /// <summary>
        /// Center
        /// </summary>
        public int CENTERREF { get; set; } = 0;
        /// <summary>
        /// Vat Center
        /// </summary>
        public int VATCENTERREF { get; set; } = 0;
        /// <summary>
        /// Price Center
        /// </summary>
        public int PRCENTERREF { get; set; } = 0;
        /// <summary>
        /// Price Vat Cent
        /// </summary>
        public int PRVATCENREF { get; set; } = 0;
        /// <summary>
        /// Account
        /// </summary>
        public int ACCOUNTREF { get; set; } = 0;
        /// <summary>
        /// Vat Account
        /// </summary>
        public int VATACCREF { get; set; } = 0;
        /// <summary>
        /// Billed
        /// </summary>
        public short BILLED { get; set; } = 0;
        /// <summary>
        /// Special Code
        /// </summary>
        [MaxLength(17)]
        public string SPECODE { get; set; }
        /// <summary>
        /// System Amount
        /// </summary>
        public double AMOUNT { get; set; } = 0;
        /// <summary>
        /// Line Price
        /// </summary>
        public double PRICE { get; set; } = 0;
        /// <summary>
        /// Line Total
        /// </summary>
        public double TOTAL { get; set; } = 0;
        /// <summary>
        /// Price Curr
        /// </summary>
        public CURTYPE PRCURR { get; set; }
        /// <summary>
        /// Price Rate
        /// </summary>
        public double PRRATE { get; set; } = 0;
        /// <summary>
        /// Global Price
        /// </summary>
        public double PRPRICE { get; set; } = 0;
        /// <summary>
        /// Transaction Currency
        /// </summary>
        public CURTYPE TRCURR { get; set; }
        /// <summary>
        /// Transaction Currency Rate
        /// </summary>
        public double TRRATE { get; set; } = 0;
        /// <summary>
        /// Transaction on Reporting Currency Rate
        /// </summary>
        public double REPORTRATE { get; set; } = 0;
        /// <summary>
        /// Distribution on Costs
        /// </summary>
        public double DISTCOST { get; set; } = 0;
        /// <summary>
        /// Distribution of Discounts to Satisfiers
        /// </summary>
        public double DISTDISC { get; set; } = 0;
        /// <summary>
        /// Distribution of Expenses to Satisficers
        /// </summary>
        public double DISTEXP { get; set; } = 0;
        /// <summary>
        /// Promotion Distribution on Satisfiers
        /// </summary>
        public double DISTPROM { get; set; } = 0;
        /// <summary>
        /// DISCPER
        /// </summary>
        public double DISCPER { get; set; } = 0;
        /// <summary>
        /// Vat Rate
        /// </summary>
        public double VAT { get; set; } = 0;
        /// <summary>
        /// Vat Amount
        /// </summary>
        public double VATAMNT { get; set; } = 0;
        /// <summary>
        /// VatMatrah
        /// </summary>
        public double VATMATRAH { get; set; } = 0;
        /// <summary>
        /// Line Explanation
        /// </summary>
        [MaxLength(251)]
        public string LINEEXP { get; set; }
        /// <summary>
        /// Uom Ref
        /// </summary>
        public int UOMREF { get; set; } = 0;
        /// <summary>
        /// Used Uom Ref
        /// </summary>
        public int USREF { get; set; } = 0;
        /// <summary>
        /// Uint Info1
        /// </summary>
        public double UINFO1 { get; set; } = 0;
        /// <summary>
        /// Uint Info2
        /// </summary>
        public double UINFO2 { get; set; } = 0;
        /// <summary>
        /// Uint Info3
        /// </summary>
        public double UINFO3 { get; set; } = 0;
        /// <summary>
        /// Uint Info4
        /// </summary>
        public double UINFO4 { get; set; } = 0;
        /// <summary>
        /// Uint Info5
        /// </summary>
        public double UINFO5 { get; set; } = 0;
        /// <summary>
        /// Uint Info6
        /// </summary>
        public double UINFO6 { get; set; } = 0;
        /// <summary>
        /// Uint Info7
        /// </summary>
        public double UINFO7 { get; set; } = 0;
        /// <summary>
        /// Uint Info8
        /// </summary>
        public double UINFO8 { get; set; } = 0;
        /// <summary>
        /// Uint Info1 Gross
        /// </summary>
        public double GROSSUINFO1 { get; set; } = 0;
        /// <summary>
        /// Uint Info2 Gross
        /// </summary>
        public double GROSSUINFO2 { get; set; } = 0;
        /// <summary>
        /// Planned Amount
        /// </summary>
        public double PLNAMOUNT { get; set; } = 0;
        /// <summary>
        /// Vat Included
        /// </summary>
        public short VATINC { get; set; } = 0;
        /// <summary>
        /// Return Cost Type
        /// </summary>
        public STLINE_RETCOSTTYPE RETCOSTTYPE { get; set; }
        /// <summary>
        /// Source Link
        /// </summary>
        public int SOURCELINK { get; set; } = 0;
        /// <summary>
        /// Refunded Goods Unit Price
        /// </summary>
        public double RETCOST { get; set; } = 0;
        /// <summary>
        /// Refunded Goods Currency Unit Price
        /// </summary>
        public double RETCOSTCURR { get; set; } = 0;
        /// <summary>
        /// Refunded Goods Amount
        /// </summary>
        public double RETAMOUNT { get; set; } = 0;
        /// <summary>
        /// Cancelled
        /// </summary>
        public short CANCELLED { get; set; } = 0;
        /// <summary>
        /// Net Line Total
        /// </summary>
        public double LINENET { get; set; } = 0;
        /// <summary>
        /// Distribution of Additional Costs for Satisfiers
        /// </summary>
        public double DISTADDEXP { get; set; } = 0;
        /// <summary>
        /// Price Difference
        /// </summary>
        public double DIFFPRICE { get; set; } = 0;
        /// <summary>
        /// Representative Reference
        /// </summary>
        public int SALESMANREF { get; set; } = 0;
        /// <summary>
        /// Identity Code for Outgoing Vouchers/Lines
        /// </summary>
        [MaxLength(25)]
        public string OUTPUTIDCODE { get; set; }
        /// <summary>
        /// Record Status
        /// </summary>
        public short RECSTATUS { get; set; } = 0;
        /// <summary>
        /// Month
        /// </summary>
        public short MONTH_ { get; set; } = 0;
        /// <summary>
        /// Year
        /// </summary>
        public short YEAR_ { get; set; } = 0;
        /// <summary>
        /// Variant Ref
        /// </summary>
        public int VARIANTREF { get; set; } = 0;
        /// <summary>
        /// Can Use Tax Reductions
        /// </summary>
        public short CANDEDUCT { get; set; } = 0;
        /// <summary>
        /// Impact on Right
        /// </summary>
        public short AFFECTRISK { get; set; } = 0;
        /// <summary>
        /// Deductible Part 1
        /// </summary>
        public short DEDUCTIONPART1 { get; set; } = 0;
        /// <summary>
        /// Deductible Part 2
        /// </summary>
        public short DEDUCTIONPART2 { get; set; } = 0;
        /// <summary>
        /// GUID
        /// </summary>
        [MaxLength(37)]
        public string GUID { get; set; }
        /// <summary>
        /// Special Code 2
        /// </summary>
        [MaxLength(41)]
        public string SPECODE2 { get; set; }
        /// <summary>
        /// Tax Exemption Code
        /// </summary>
        [MaxLength(11)]
        public string DEDUCTCODE { get; set; }
        /// <summary>
        /// Quality Control Reference
        /// </summary>
        public int QPRODFCREF { get; set; } = 0;
        /// <summary>
        /// Quality Control Type
        /// </summary>
        public short QPRODFCTYP { get; set; } = 0;
        /// <summary>
        /// Production Order Reference
        /// </summary>
        public int PRODORDERREF { get; set; } = 0;
        /// <summary>
        /// Production Order Type
        /// </summary>
        public short PRODORDERTYP { get; set; } = 0;

        //Additional Fields
        /// <summary>
        /// ?abaka Kart Nesnesi
        /// </summary>
        [NotMapped]
        public LG_FFF_CLCARD CLCARD { get; set; }
        /// <summary>
        /// Mal Kartý Nesnesi
        /// </summary>
        [NotMapped]
        public LG_FFF_ITEMS ITEM { get; set; }
        /// <summary>
        /// Hizmer Kartý Nesnesi
        /// </summary>
        [NotMapped]
        public LG_FFF_SRVCARD SRVCARD { get; set; }
        /// <summary>
        /// Demirba? Kartý Nesnesi
        /// </summary>
        [NotMapped]
        public LG_FFF_DECARDS DECARDS { get; set; }
        /// <summary>
        /// Birim Nesnesi
        /// </summary>
        [NotMapped]
        public LG_FFF_UNITSETL UNIT { get; set; }
        /// <summary>
        /// Related rows below are filled only by the loading code. They are not mapped to columns
        /// and stay null unless set.
        /// </summary>
        [NotMapped]
        public LG_FFF_PP_INVOICE INVOICE { get; set; }
        /// <summary>
        /// Header of the stock slip that this line belongs to, matched through STFICHEREF. It is
        /// not mapped to a column.
        /// </summary>
        [NotMapped]
        public LG_FFF_PP_STFICHE STFICHE { get; set; }
        /// <summary>
        /// Account row for ACCOUNTREF, kept separate from VATACC, which holds the row for
        /// VATACCREF.
        /// </summary>
        [NotMapped]
        public LG_FFF_EMUHACC ACCOUNT { get; set; }
        /// <summary>
        /// VAT account row for VATACCREF. Both this and ACCOUNT have the same type, so take care
        /// not to swap them.
        /// </summary>
        [NotMapped]
        public LG_FFF_EMUHACC VATACC { get; set; }
        /// <summary>
        /// Row of user-defined fields for this line. It is not mapped and is only filled when the
        /// caller loads it.
        /// </summary>
        [NotMapped]
        public LG_FFF_PP_DEFNFLDSTRANV DEFNFLDSTRANV { get; set; }
        /// <summary>
        /// Serial or lot transactions for this line. The constructor creates the list, so it is
        /// never null on a new instance.
        /// </summary>
        [NotMapped]
        public List<LG_FFF_PP_SLTRANS> SLTRANS { get; set; }
        /// <summary>
        /// Order line linked through ORDTRANSREF. It is not mapped and may be null.
        /// </summary>
        [NotMapped]
        public LG_FFF_PP_ORFLINE ORFLINE { get; set; }

        /// <summary>
        /// Only SLTRANS is initialised here. All other related objects start as null.
        /// </summary>
        public LG_FFF_PP_STLINE()
        {
            // Creating an empty list lets callers add or iterate without a null check.
            // Deserialisation or mapping may still replace it.
            SLTRANS = new List<LG_FFF_PP_SLTRANS>();
        }

        /// <summary>
        /// Bu Satýr Stok Satýrý mý diye ?ðrenir?. (Normal, Promosyon, Depozitir?.)
        /// </summary>
        /// <returns></returns>
        public bool StokSatiriMi()
        {
            // The plain material line counts as a stock line. Promotion, deposit and mixed-parcel
            // lines and their sub-lines also count, and every other line type returns false.
            return LINETYPE == STLINE_LINETYPE.Malzeme || LINETYPE == STLINE_LINETYPE.Promosyon || LINETYPE == STLINE_LINETYPE.Depozito || LINETYPE == STLINE_LINETYPE.KarmaKoli || LINETYPE == STLINE_LINETYPE.KarmaKoliSatiri ? true : false;
        }

        /// <summary>
        /// Satýrýn Birim Fiyatýný verir.
        /// </summary>
        /// <returns></returns>
        public double BirimFiyat()
        {
            // Gross unit price exactly as stored. No discount, expense or unit conversion is
            // applied.
            return this.PRICE;
        }

        /// <summary>
        /// Satýrýn Net Birim Fiyatýný verir.
        /// </summary>
        /// <returns></returns>
        public double NetBirimFiyat()
        {
            // When AMOUNT is 0 this falls back to PRICE, which avoids dividing by zero. Otherwise
            // it is the net line total divided by quantity, for example a net total of 120 over an
            // AMOUNT of 4 gives 30.
            return this.AMOUNT != 0 ? NetSatirFiyati() / this.AMOUNT : this.PRICE;
        }

        /// <summary>
        /// Verilen fiyatý Ana Birime göre hesaplar ve yeni deðeri verir.
        /// </summary>
        /// <param name="fiyat"></param>
        /// <returns></returns>
        public double BirimFiyatAnaBirim(double fiyat)
        {
            // Converts the given price using the ratio UINFO1 / UINFO2. If UINFO2 is 0 the price
            // is returned unchanged. Example: price 10, UINFO1 12, UINFO2 1 gives 120.
            return this.UINFO2 == 0 ? fiyat : (fiyat * this.UINFO1) / this.UINFO2;
        }

        /// <summary>
        /// Net birim fiyatı ana birime göre verir: BirimFiyatAnaBirim(NetBirimFiyat()).
        /// </summary>
        public double NetBirimFiyatAnaBirim()
        {
            return BirimFiyatAnaBirim(NetBirimFiyat());
        }

        /// <summary>
        /// Kalemin Net Tutaruý Hesaplanýr. LINENET + Ek Masaraflar
        /// </summary>
        /// <returns></returns>
        public double NetSatirFiyati()
        {
            // Net line total, which is LINENET plus the price difference plus the distributed
            // additional expenses. For example, 100 + 5 + 15 gives 120.
            return this.LINENET + this.DIFFPRICE + this.DISTADDEXP;
        }

        /// <summary>
        /// Alt Birimi Ana Birime göre çarpar ve gerçek miktarý verir.
        /// </summary>
        /// <returns></returns>
        public double MiktarAnaBirim()
        {
            // Converts quantity using the inverse of the ratio used in BirimFiyatAnaBirim. If
            // UINFO1 is 0 the quantity is returned unchanged. Example: AMOUNT 24, UINFO1 12,
            // UINFO2 1 gives 2.
            return this.UINFO1 == 0 ? this.AMOUNT : ((this.AMOUNT / this.UINFO1) * this.UINFO2);
        }

        /// <summary>
        /// Tarih ve zamaný birleþtirip tam tarihi verir.
        /// </summary>
        /// <returns></returns>
        public DateTime TamTarih()
        {
            // Any time part already in DATE_ is dropped before FTIME is added, so the time comes
            // only from FTIME.
            return this.DATE_.Date.Add(this.FTIME.ToLogoTime());
        }
    }
}
