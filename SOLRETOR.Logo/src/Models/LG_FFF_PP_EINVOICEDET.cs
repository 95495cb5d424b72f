/*
 * Carries the detail fields of one invoice as a flat, attribute-annotated property bag with no
 * behaviour. Three members use dedicated types for type, profile and status, while the remaining
 * flags stay bare shorts. Date fields are non-nullable DateTime, so unset dates read as
 * DateTime.MinValue rather than null. Strings are limited only by their MaxLength attributes,
 * which matter only where validation or a mapping framework reads them. The class links to other
 * records only through int references such as INVOICEREF and ORDFCREF.
 */
#pragma warning disable CS1591

namespace SOLRETOR.Logo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    
    public class LG_FFF_PP_EINVOICEDET
    {
        /// <summary>
        /// The key defaults to 0 on a new instance, so a zero LOGICALREF marks an object that has
        /// not yet received a stored key.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public int INVOICEREF { get; set; }
        public int STFREF { get; set; }
        public INVOICE_EINVOICETYP EINVOICETYP { get; set; }
        public INVOICE_PROFILEID PROFILEID { get; set; }
        public EINVOICESTATUS ESTATUS { get; set; }
        /// <summary>
        /// ESTARTDATE and EENDDATE are independent properties; nothing here checks that the start
        /// comes before the end, and either one left unset reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime ESTARTDATE { get; set; }
        public System.DateTime EENDDATE { get; set; }
        [MaxLength(51)]
        public string EDESCRIPTION { get; set; }
        /// <summary>
        /// EDURATION is a double kept next to a separate EDURATIONTYPE short, and the class does
        /// not tie the two together, so changing one leaves the other as it was.
        /// </summary>
        public double EDURATION { get; set; }
        public short EDURATIONTYPE { get; set; }
        public short TAXTYPE { get; set; }
        [MaxLength(31)]
        public string TUNAME { get; set; }
        [MaxLength(31)]
        public string TUSURNAME { get; set; }
        [MaxLength(51)]
        public string TUPASSPORTNO { get; set; }
        /// <summary>
        /// TUPASSPORTDATE is a non-nullable DateTime, so a record without a passport date still
        /// carries DateTime.MinValue here.
        /// </summary>
        public System.DateTime TUPASSPORTDATE { get; set; }
        [MaxLength(13)]
        public string TUNATIONALITY { get; set; }
        [MaxLength(21)]
        public string TUNATIONALITYNAME { get; set; }
        [MaxLength(51)]
        public string TUBANKNAME { get; set; }
        [MaxLength(51)]
        public string TUBNACCOUNTNO { get; set; }
        [MaxLength(21)]
        public string TUBNBRANCH { get; set; }
        [MaxLength(251)]
        public string TUPAYMENTNOTE { get; set; }
        [MaxLength(21)]
        public string TUBNCURR { get; set; }
        [MaxLength(201)]
        public string ADDR1 { get; set; }
        [MaxLength(201)]
        public string ADDR2 { get; set; }
        [MaxLength(13)]
        public string CITYCODE { get; set; }
        [MaxLength(21)]
        public string CITY { get; set; }
        [MaxLength(13)]
        public string COUNTRYCODE { get; set; }
        [MaxLength(21)]
        public string COUNTRY { get; set; }
        [MaxLength(13)]
        public string DISTRICTCODE { get; set; }
        [MaxLength(51)]
        public string DISTRICT { get; set; }
        [MaxLength(13)]
        public string TOWNCODE { get; set; }
        [MaxLength(51)]
        public string TOWN { get; set; }
        [MaxLength(51)]
        public string EXITTOWN { get; set; }
        [MaxLength(13)]
        public string EXITGATECODE { get; set; }
        [MaxLength(51)]
        public string EXITGATE { get; set; }
        [MaxLength(13)]
        public string AGENCYCODE { get; set; }
        [MaxLength(51)]
        public string AGENCY { get; set; }
        [MaxLength(13)]
        public string EXITCOUNTRYCODE { get; set; }
        [MaxLength(21)]
        public string EXITCOUNTRY { get; set; }
        public short TRANSPORTTYP { get; set; }
        [MaxLength(13)]
        public string TRANSPORTTYPCODE { get; set; }
        [MaxLength(51)]
        public string TRANSPORTTYPNAME { get; set; }
        /// <summary>
        /// EXITDATE is a DateTime while EXITTIME is a separate int, so a full exit moment needs
        /// both values, and the int has no encoding defined in this class.
        /// </summary>
        public System.DateTime EXITDATE { get; set; }
        public int EXITTIME { get; set; }
        [MaxLength(51)]
        public string FLIGHTNUMBER { get; set; }
        [MaxLength(51)]
        public string GUIDE { get; set; }
        /// <summary>
        /// TURETPRICE is a double, so amounts like 0.1 are stored approximately, and sums of them
        /// can differ from the exact decimal total.
        /// </summary>
        public double TURETPRICE { get; set; }
        public short SENDEINVCUSTOM { get; set; }
        public short EINVOICETYPSGK { get; set; }
        [MaxLength(101)]
        public string TAXPAYERCODE { get; set; }
        [MaxLength(101)]
        public string TAXPAYERNAME { get; set; }
        [MaxLength(51)]
        public string DOCUMENTNOSGK { get; set; }
        /// <summary>
        /// As in the archive detail, drivers, plates and chassis numbers use three fixed numbered
        /// slots per kind, so at most three of each fit and an empty slot is null.
        /// </summary>
        [MaxLength(31)]
        public string DRIVERNAME1 { get; set; }
        [MaxLength(31)]
        public string DRIVERNAME2 { get; set; }
        [MaxLength(31)]
        public string DRIVERNAME3 { get; set; }
        [MaxLength(31)]
        public string DRIVERSURNAME1 { get; set; }
        [MaxLength(31)]
        public string DRIVERSURNAME2 { get; set; }
        [MaxLength(31)]
        public string DRIVERSURNAME3 { get; set; }
        [MaxLength(16)]
        public string DRIVERTCKNO1 { get; set; }
        [MaxLength(16)]
        public string DRIVERTCKNO2 { get; set; }
        [MaxLength(16)]
        public string DRIVERTCKNO3 { get; set; }
        [MaxLength(31)]
        public string PLATENUM1 { get; set; }
        [MaxLength(31)]
        public string PLATENUM2 { get; set; }
        [MaxLength(31)]
        public string PLATENUM3 { get; set; }
        [MaxLength(51)]
        public string CHASSISNUM1 { get; set; }
        [MaxLength(51)]
        public string CHASSISNUM2 { get; set; }
        [MaxLength(51)]
        public string CHASSISNUM3 { get; set; }
        /// <summary>
        /// Response data is kept in two parallel sets, the plain one and the one with the DESP
        /// suffix; assigning one set never touches the other, so each must be updated on its own.
        /// </summary>
        public short RESPONSECODE { get; set; }
        public short RESPONSESTATUS { get; set; }
        [MaxLength(256)]
        public string STATUSDESC { get; set; }
        public short RESPONSECODEDESP { get; set; }
        public short RESPONSESTATUSDESP { get; set; }
        [MaxLength(256)]
        public string STATUSDESCDESP { get; set; }
        public int ORDFCREF { get; set; }
    }
}
#pragma warning restore CS1591
