/*
 * Represents one firm record as a flat set of scalar properties that mirror stored columns.
 * Data-annotation attributes give the key and the string length limits, and System.Text.Json
 * attributes rename a handful of properties on serialization. The Donemler list of L_CAPIPERIOD
 * objects sits beside those columns but is excluded from mapping, so the caller has to fill it
 * after the firm row is read. ToView copies the identity and name fields into a Firma view object,
 * along with the ToView result of each period. ToString gives a short number-and-name label.
 */
using SOLRETOR.Logo.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Every property is a plain auto-property with no logic of its own, so nothing here keeps
    /// fields consistent with each other. The MaxLength limits take effect only where some consumer
    /// reads data annotations.
    /// </summary>
    public class L_CAPIFIRM
    {
        /// <summary>
        /// [Key] marks LOGICALREF as the record's identity. ToView copies it into Firma.Id and the
        /// serializer writes it as id, so changing the attribute changes the serialized key.
        /// </summary>
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// NR is a short, so firm numbers are limited to the range -32768 to 32767.
        /// L_CAPIPERIOD.FIRMNR and L_CAPIWHOUSE.FIRMNR are also shorts and serialize under the same
        /// JSON name, firmaNo, so they match this value by number.
        /// </summary>
        [JsonPropertyName("firmaNo")]
        public short NR { get; set; }
        /// <summary>
        /// NAME and TITLE carry JSON names that do not echo the property names: the serializer
        /// writes unvan for NAME and aciklama for TITLE. The unattributed columns keep their C#
        /// names unless a naming policy is configured in the serializer options.
        /// </summary>
        [JsonPropertyName("unvan")]
        [MaxLength(61)]
        public string NAME { get; set; }
        [JsonPropertyName("aciklama")]
        [MaxLength(51)]
        public string TITLE { get; set; }
        /// <summary>
        /// MaxLength counts characters for strings, so a 22-character STREET fails the 21 limit
        /// wherever the attribute is checked. Nothing in this class truncates it.
        /// </summary>
        [MaxLength(21)]
        public string STREET { get; set; }
        [MaxLength(21)]
        public string ROAD { get; set; }
        [MaxLength(21)]
        public string DOORNR { get; set; }
        [MaxLength(21)]
        public string DISTRICT { get; set; }
        [MaxLength(21)]
        public string CITY { get; set; }
        [MaxLength(21)]
        public string COUNTRY { get; set; }
        [MaxLength(11)]
        public string ZIPCODE { get; set; }
        [MaxLength(16)]
        public string PHONE1 { get; set; }
        [MaxLength(16)]
        public string PHONE2 { get; set; }
        [MaxLength(16)]
        public string FAX { get; set; }
        [MaxLength(51)]
        public string TAXOFF { get; set; }
        [MaxLength(21)]
        public string TAXNR { get; set; }
        [MaxLength(51)]
        public string SECURNR { get; set; }
        [MaxLength(81)]
        public string DIRECT { get; set; }
        /// <summary>
        /// The CPA-prefixed properties form a second address and contact group that runs parallel
        /// to the firm's own. They are independent columns, and nothing here copies values between
        /// the two groups.
        /// </summary>
        [MaxLength(31)]
        public string CPANAME { get; set; }
        [MaxLength(21)]
        public string CPASTREET { get; set; }
        [MaxLength(21)]
        public string CPAROAD { get; set; }
        [MaxLength(21)]
        public string CPADOORNR { get; set; }
        [MaxLength(21)]
        public string CPADISTRICT { get; set; }
        [MaxLength(21)]
        public string CPACITY { get; set; }
        [MaxLength(16)]
        public string CPAPHONE { get; set; }
        [MaxLength(51)]
        public string CPATAXOFF { get; set; }
        [MaxLength(21)]
        public string CPATAXNR { get; set; }
        [MaxLength(21)]
        public string CPACHAMBNR { get; set; }
        /// <summary>
        /// BEGMON and BEGDAY are held as two independent shorts, not as a DateTime, so turning them
        /// into a date is left to the code that reads them.
        /// </summary>
        public short BEGMON { get; set; }
        public short BEGDAY { get; set; }
        public int USEREXT { get; set; }
        public short PERNR { get; set; }
        public short COUNTOFLEG { get; set; }
        [MaxLength(31)]
        public string CTABLE { get; set; }
        /// <summary>
        /// The seven WORKDAYFLGS columns are separate numbered properties rather than an array, so
        /// code that walks them must name each one in turn.
        /// </summary>
        public short WORKDAYFLGS1 { get; set; }
        public short WORKDAYFLGS2 { get; set; }
        public short WORKDAYFLGS3 { get; set; }
        public short WORKDAYFLGS4 { get; set; }
        public short WORKDAYFLGS5 { get; set; }
        public short WORKDAYFLGS6 { get; set; }
        public short WORKDAYFLGS7 { get; set; }
        /// <summary>
        /// LOCALCTYP and FIRMREPCURR are both typed as CURTYPE, the same type used by
        /// L_CURRENCYLIST.CURTYPE, and serialize as yerelParaBirimi and raporlamaDovizTuru. How a
        /// CURTYPE value is written to JSON depends on that type and on the serializer options, not
        /// on this class.
        /// </summary>
        [JsonPropertyName("yerelParaBirimi")]
        public CURTYPE LOCALCTYP { get; set; }
        [JsonPropertyName("raporlamaDovizTuru")]
        public CURTYPE FIRMREPCURR { get; set; }
        public short SEPEXCHTABLE { get; set; }
        public short VATROUNDMTD { get; set; }
        [MaxLength(21)]
        public string FIRMEUVATNUMBER { get; set; }
        /// <summary>
        /// MAJVERSNR, MINVERSNR and RELVERSNR are stored as three separate shorts, and nothing here
        /// combines them into one value.
        /// </summary>
        public short MAJVERSNR { get; set; }
        public short MINVERSNR { get; set; }
        public short RELVERSNR { get; set; }
        public short SITEID { get; set; }
        public int ORGCHART { get; set; }
        public short LOCALCALDR { get; set; }
        public short FIRMLANG { get; set; }
        [MaxLength(25)]
        public string TAXOFFCODE { get; set; }
        [MaxLength(5)]
        public string CNTRYCODE { get; set; }
        public short LONGPERIODS { get; set; }
        [MaxLength(25)]
        public string LOGOID { get; set; }
        [MaxLength(31)]
        public string EMAILADDR { get; set; }
        [MaxLength(41)]
        public string WEBADDR { get; set; }
        /// <summary>
        /// MODDATE is a non-nullable DateTime, so an instance built without setting it holds
        /// DateTime.MinValue. The int MODTIME is stored beside it as its own column.
        /// </summary>
        public DateTime MODDATE { get; set; }
        public int MODTIME { get; set; }
        [MaxLength(21)]
        public string TRADEREGISNO { get; set; }
        [MaxLength(21)]
        public string EMPLOYERNAME { get; set; }
        [MaxLength(21)]
        public string EMPLOYERSURNAME { get; set; }
        [MaxLength(21)]
        public string EMPLOYERIDTCNO { get; set; }
        [MaxLength(51)]
        public string EMPLOYEREMAIL { get; set; }
        public short FIRMYTLSTATUS { get; set; }
        public short YTLSOURCEFIRM { get; set; }
        [MaxLength(4)]
        public string ZUSATZNO { get; set; }
        [MaxLength(13)]
        public string TAXOFFSTATECD { get; set; }
        [MaxLength(41)]
        public string TAXOFFSTATENM { get; set; }
        [MaxLength(13)]
        public string STATECODE { get; set; }
        [MaxLength(41)]
        public string STATENAME { get; set; }
        [MaxLength(51)]
        public string CPAOCCUPATION { get; set; }
        [MaxLength(17)]
        public string CPAEXTENSION { get; set; }
        [MaxLength(51)]
        public string CPAEMAIL { get; set; }
        [MaxLength(31)]
        public string CPASURNAME { get; set; }
        [MaxLength(21)]
        public string CPAIDTCNO { get; set; }
        [MaxLength(17)]
        public string ACCOFFICECODE { get; set; }
        public short ADVANCEDPRODUCT { get; set; }
        [MaxLength(11)]
        public string BAGKURNR { get; set; }
        [MaxLength(31)]
        public string USERNAME { get; set; }
        [MaxLength(81)]
        public string DBNAME { get; set; }
        [MaxLength(31)]
        public string PASSWORD { get; set; }
        public short ACTAREA { get; set; }
        public short SECTOR { get; set; }
        [MaxLength(51)]
        public string SRCCRITERIA { get; set; }
        public int CONSCODEREF { get; set; }
        [MaxLength(81)]
        public string TCELLAPPID { get; set; }
        [MaxLength(32)]
        public string TCELLAPPPW { get; set; }
        public short DNCNSTLEN { get; set; }
        public short USESERVERDATE { get; set; }
        public short USECHANGELOG { get; set; }
        [MaxLength(31)]
        public string MOBUSERNAME { get; set; }
        [MaxLength(31)]
        public string MOBPASSWORD { get; set; }
        [MaxLength(31)]
        public string MOBFIRMALIAS { get; set; }
        public short ACCEPTEINV { get; set; }
        [MaxLength(41)]
        public string EINVOICEID { get; set; }
        [MaxLength(41)]
        public string PROFILEID { get; set; }
        public short USECOMMONPARAM { get; set; }
        public short PASSIVE { get; set; }
        [MaxLength(25)]
        public string PAROLE { get; set; }
        [MaxLength(25)]
        public string USERCODE { get; set; }
        [MaxLength(51)]
        public string CONTRACTTYPE { get; set; }
        [MaxLength(51)]
        public string CONTRACTDESC { get; set; }
        public short USEEBOOK { get; set; }
        [MaxLength(51)]
        public string HASHVERS { get; set; }
        [MaxLength(51)]
        public string CONTRACTNUMBER { get; set; }
        /// <summary>
        /// CONTRACTDATE is non-nullable like MODDATE, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime CONTRACTDATE { get; set; }
        [MaxLength(5)]
        public string CPACNTRYCODE { get; set; }
        [MaxLength(65)]
        public string NACECODE { get; set; }
        public short FIRMTYPE { get; set; }
        [MaxLength(51)]
        public string FIRMEMAILADDR { get; set; }
        [MaxLength(16)]
        public string CPAFAXNR { get; set; }
        [MaxLength(11)]
        public string CPAZIPCODE { get; set; }
        [MaxLength(21)]
        public string CPACOUNTRY { get; set; }
        [MaxLength(31)]
        public string PTIMESTAMPPASS { get; set; }
        [MaxLength(31)]
        public string PTIMESTAMPUSER { get; set; }
        public int PTIMESTAMPPORT { get; set; }
        [MaxLength(201)]
        public string PTIMESTAMPHOST { get; set; }
        [MaxLength(31)]
        public string TIMESTAMPPASS { get; set; }
        [MaxLength(31)]
        public string TIMESTAMPUSER { get; set; }
        public short USEPROXY { get; set; }
        [MaxLength(201)]
        public string TIMESTAMPSERVER { get; set; }
        [MaxLength(201)]
        public string TIMESTAMPAPPPTH { get; set; }
        public int TIMESTAMPPORT { get; set; }
        public int JGCOMPANYNR { get; set; }
        public int JGPERIODNR { get; set; }
        [MaxLength(61)]
        public string JGHRFIRMCODE { get; set; }
        [MaxLength(201)]
        public string JGSERVERURL { get; set; }
        [MaxLength(51)]
        public string JGUSERNAME { get; set; }
        [MaxLength(51)]
        public string JGPASSWORD { get; set; }
        /// <summary>
        /// DEDUCTLIMIT is the only double on the firm. As binary floating point it holds decimal
        /// fractions such as 0.1 only approximately.
        /// </summary>
        public double DEDUCTLIMIT { get; set; }
        public short EINVCONTTYPE { get; set; }
        [MaxLength(101)]
        public string SENDERLABELCODE { get; set; }
        [MaxLength(101)]
        public string POSTLABELCODE { get; set; }
        public short EBOOKCONTTYPE { get; set; }
        [MaxLength(255)]
        public string OFFICALTITLE { get; set; }
        [MaxLength(51)]
        public string MERSISNO { get; set; }
        [MaxLength(51)]
        public string FAXUSERKEY { get; set; }
        [MaxLength(51)]
        public string FAXEMAILADDR { get; set; }
        /// <summary>
        /// EBOOKSTARTDATE is also a non-nullable DateTime, so it defaults to DateTime.MinValue when
        /// left unset.
        /// </summary>
        public DateTime EBOOKSTARTDATE { get; set; }
        public short USEEARCHIVE { get; set; }
        [MaxLength(101)]
        public string INTSALESADDR { get; set; }
        [MaxLength(51)]
        public string FAXUSERNAME { get; set; }
        public short EBOOKCURRTYPE { get; set; }
        [MaxLength(51)]
        public string EARCENTPASS { get; set; }
        [MaxLength(251)]
        public string EARCENTDEFADDR { get; set; }
        public short EARCENTSEND { get; set; }
        [MaxLength(51)]
        public string EARCENTUSER { get; set; }
        [MaxLength(51)]
        public string YMMCONTNUMBER { get; set; }
        /// <summary>
        /// YMMCONTDATE, like LIQUIDATINGDATE further down, is held as an int rather than a
        /// DateTime, so any conversion to a date happens outside this class.
        /// </summary>
        public int YMMCONTDATE { get; set; }
        [MaxLength(51)]
        public string YMMCONTTYPE { get; set; }
        /// <summary>
        /// LASTGLOBLINENO, LASTJOURNALNO and LASTCONTROLNO are plain ints. This class only holds
        /// them, and any incrementing is left to the code that writes the record.
        /// </summary>
        public int LASTGLOBLINENO { get; set; }
        public int LASTJOURNALNO { get; set; }
        public int LASTCONTROLNO { get; set; }
        public short ISYMMCONTRACTMADE { get; set; }
        public short ISEBOOKKEPTBYFIRM { get; set; }
        public short CPATITLE { get; set; }
        [MaxLength(51)]
        public string YMMCONTDESC { get; set; }
        [MaxLength(31)]
        public string YMMSURNAME { get; set; }
        [MaxLength(31)]
        public string YMMNAME { get; set; }
        public short BACKUPEBOOKS { get; set; }
        public short EINVCUSTOM { get; set; }
        [MaxLength(21)]
        public string YMMTAXNR { get; set; }
        [MaxLength(21)]
        public string YMMTCNO { get; set; }
        [MaxLength(21)]
        public string YMMCHAMBNR { get; set; }
        [MaxLength(101)]
        public string SENDERLABELCODEDESP { get; set; }
        [MaxLength(101)]
        public string POSTLABELCODEDESP { get; set; }
        public short USEEDESPATCH { get; set; }
        [MaxLength(51)]
        public string YMMEMAIL { get; set; }
        [MaxLength(16)]
        public string YMMFAXNR { get; set; }
        [MaxLength(16)]
        public string YMMPHONE { get; set; }
        [MaxLength(101)]
        public string TAXPAYERNAME { get; set; }
        [MaxLength(101)]
        public string TAXPAYERCODE { get; set; }
        public short EINVOICETYPSGK { get; set; }
        public short SHAALGORITHM { get; set; }
        public short USEEPRODUCERREC { get; set; }
        [MaxLength(51)]
        public string CPAKDSPASSWORD { get; set; }
        [MaxLength(51)]
        public string CPAUSERNAME { get; set; }
        public short USEETRADESMANINV { get; set; }
        public short GETCPAFROMDIV { get; set; }
        public short LIQUIDATEDFIRM { get; set; }
        public int LIQUIDATINGDATE { get; set; }
        public short LIQUIDATIONTYP { get; set; }
        public short CPATCKN { get; set; }
        public short USEPAPERINV { get; set; }

        /// <summary>
        /// [NotMapped] keeps Donemler out of column mapping, so a loaded firm carries only the list
        /// its constructor created until the caller adds periods. Without a JsonPropertyName it
        /// serializes under the name Donemler by default.
        /// </summary>
        [NotMapped]
        public List<L_CAPIPERIOD> Donemler { get; set; }

        /// <summary>
        /// Starting Donemler as an empty list lets callers Add periods without a null check. It
        /// also makes ToView return an empty list rather than null for a firm with no periods.
        /// </summary>
        public L_CAPIFIRM()
        {
            Donemler = new List<L_CAPIPERIOD>();
        }

        /// <summary>
        /// Only LOGICALREF, NR, NAME, TITLE and the periods are copied into Firma. Because of the
        /// null-conditional operator, a Donemler reset to null gives a null Firma.Donemler instead
        /// of an exception. Two periods give a two-element list built from each
        /// L_CAPIPERIOD.ToView, in list order.
        /// </summary>
        public Firma ToView()
        {
            return new Firma
            {
                Id = LOGICALREF,
                Numara = NR,
                Ad = NAME,
                Baslik = TITLE,
                Donemler = Donemler?.Select(x => x.ToView()).ToList()
            };
        }

        /// <summary>
        /// Formats the label as number, dash, name: NR 5 with NAME Test gives "5 - Test". A null
        /// NAME gives "5 - ", because interpolation writes null as empty.
        /// </summary>
        public override string ToString()
        {
            return $"{NR} - {NAME}";
        }
    }
}
