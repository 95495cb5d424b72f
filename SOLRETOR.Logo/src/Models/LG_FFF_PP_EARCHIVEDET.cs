/*
 * Stores the detail values attached to one archive record as plain settable properties, with no
 * constructor and no logic. Most members are strings capped by MaxLength and numbers that default
 * to zero. A few members use dedicated types instead of a bare short, and INVOICEREF, STFREF and
 * ORDFCREF are plain int references with no navigation property, so loading the related rows is
 * left to the calling code. No property here has a JSON name attribute, so serialized output uses
 * the C# names as written.
 */
#pragma warning disable CS1591

namespace SOLRETOR.Logo.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    
    public class LG_FFF_PP_EARCHIVEDET
    {
        /// <summary>
        /// LOGICALREF is the key; it is an int that defaults to 0 until a value is assigned.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public int INVOICEREF { get; set; }
        [MaxLength(51)]
        public string INSTALLMENTNUMBER { get; set; }
        public EARCHIVESTATUS EARCHIVESTATUS { get; set; }
        public EARCHIVEDET_SENDMOD SENDMOD { get; set; }
        [MaxLength(101)]
        public string INTSALESADDR { get; set; }
        [MaxLength(51)]
        public string INTPAYMENTDESC { get; set; }
        public EARCHIVEDET_INTPAYMENTTYPE INTPAYMENTTYPE { get; set; }
        [MaxLength(51)]
        public string INTPAYMENTAGENT { get; set; }
        /// <summary>
        /// INTPAYMENTDATE and OCKFICHEDATE are ints, not DateTime, and this class defines no
        /// encoding for them, so any conversion has to match the code that reads them.
        /// </summary>
        public int INTPAYMENTDATE { get; set; }
        [MaxLength(51)]
        public string OCKSERIALNUMBER { get; set; }
        [MaxLength(51)]
        public string OCKZNUMBER { get; set; }
        [MaxLength(51)]
        public string OCKFICHENUMBER { get; set; }
        public int OCKFICHEDATE { get; set; }
        public int STFREF { get; set; }
        public short ISCOMP { get; set; }
        [MaxLength(16)]
        public string TAXNR { get; set; }
        [MaxLength(16)]
        public string TCKNO { get; set; }
        [MaxLength(31)]
        public string NAME { get; set; }
        [MaxLength(31)]
        public string SURNAME { get; set; }
        [MaxLength(201)]
        public string DEFINITION_ { get; set; }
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
        [MaxLength(11)]
        public string POSTCODE { get; set; }
        [MaxLength(13)]
        public string DISTRICTCODE { get; set; }
        [MaxLength(51)]
        public string DISTRICT { get; set; }
        [MaxLength(13)]
        public string TOWNCODE { get; set; }
        [MaxLength(51)]
        public string TOWN { get; set; }
        [MaxLength(251)]
        public string EMAILADDR { get; set; }
        /// <summary>
        /// ISPERCURR and INSTEADOFDESP are shorts rather than bool, so any non-zero value can be
        /// stored, and code that tests them should not assume only 0 and 1.
        /// </summary>
        public short ISPERCURR { get; set; }
        public short INSTEADOFDESP { get; set; }
        [MaxLength(31)]
        public string TAXOFFICE { get; set; }
        [MaxLength(9)]
        public string TELCODES1 { get; set; }
        [MaxLength(9)]
        public string TELCODES2 { get; set; }
        [MaxLength(51)]
        public string TELNRS1 { get; set; }
        [MaxLength(51)]
        public string TELNRS2 { get; set; }
        /// <summary>
        /// OLDEARCHIVESTATUS is a bare short while EARCHIVESTATUS uses its own type, so a value
        /// cannot move between the two without a conversion.
        /// </summary>
        public short OLDEARCHIVESTATUS { get; set; }
        /// <summary>
        /// Drivers, plates and chassis numbers sit in three numbered columns of each kind instead
        /// of a list, so one record holds at most three of each, and an unused slot stays null.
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
        /// The response fields stay at 0 and null until they are assigned, so a zero RESPONSECODE
        /// alone does not show whether a response was ever recorded.
        /// </summary>
        public short RESPONSECODE { get; set; }
        public short RESPONSESTATUS { get; set; }
        [MaxLength(256)]
        public string STATUSDESC { get; set; }
        public int ORDFCREF { get; set; }
    }
}
#pragma warning restore CS1591
