/*
 * Models a fiche header that can also carry its lines in memory. Column-backed properties describe
 * the header, and EMFLINES holds LG_FFF_PP_EMFLINE objects but is marked NotMapped, so a mapping
 * framework that honours the attribute saves and loads the header without the list. The
 * constructor creates an empty list, so lines can be added right after construction without a null
 * check. The class derives from ManipulatableModel, and the header values here are stored as set,
 * not computed from the lines.
 */
#pragma warning disable CS1591

namespace SOLRETOR.Logo.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    
    public class LG_FFF_PP_EMFICHE : ManipulatableModel
    {
        [Key]
        public int LOGICALREF { get; set; }
        public EMFICHE_TRCODE TRCODE { get; set; }
        [MaxLength(33)]
        public string FICHENO { get; set; }
        public System.DateTime DATE_ { get; set; }
        [MaxLength(11)]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        public string CYPHCODE { get; set; }
        [MaxLength(33)]
        public string DOCODE { get; set; }
        public short BRANCH { get; set; }
        public short DEPARTMENT { get; set; }
        public short MODULENO { get; set; }
        public int SOURCEFREF { get; set; }
        public int EXTENREF { get; set; }
        [MaxLength(51)]
        public string GENEXP1 { get; set; }
        [MaxLength(51)]
        public string GENEXP2 { get; set; }
        [MaxLength(51)]
        public string GENEXP3 { get; set; }
        [MaxLength(51)]
        public string GENEXP4 { get; set; }
        [MaxLength(51)]
        public string GENEXP5 { get; set; }
        [MaxLength(51)]
        public string GENEXP6 { get; set; }
        public int JOURNALNO { get; set; }
        /// <summary>
        /// TOTALACTIVE and TOTALPASSIVE are stored values, not sums over EMFLINES, so adding or
        /// removing lines does not change them unless the caller updates them too.
        /// </summary>
        public double TOTALACTIVE { get; set; }
        public double TOTALPASSIVE { get; set; }
        public short CANCELLED { get; set; }
        public short PRINTCNT { get; set; }
        public short MODULENR { get; set; }
        public int CANCFREF { get; set; }
        public double EMUTOTACTIVE { get; set; }
        public double EMUTOTPASSIVE { get; set; }
        public short GENEXCTYP { get; set; }
        public short LINEEXCTYP { get; set; }
        public short SITEID { get; set; }
        public int ORGLOGICALREF { get; set; }
        public double REPTOTACTIVE { get; set; }
        public double REPTOTPASSIVE { get; set; }
        public short TEXTINC { get; set; }
        public int WFSTATUS { get; set; }
        public int CROSSFREF { get; set; }
        public short CROSSFLAG { get; set; }
        public short DOCTYPE { get; set; }
        [MaxLength(25)]
        public string ORGLOGOID { get; set; }
        public short STATUS { get; set; }
        public short BDGTFCTYPE { get; set; }
        public int BDGTFCREF { get; set; }
        public short FROMDEMTYPE { get; set; }
        public int EMDEMFCREF { get; set; }
        public int WFLOWCRDREF { get; set; }
        public short VIAAUTOGL { get; set; }
        public short APPROVE { get; set; }
        /// <summary>
        /// APPROVEDATE can be null, which cleanly means no approval date, whereas DOCDATE below
        /// cannot be null and reads as DateTime.MinValue when left unset.
        /// </summary>
        public Nullable<System.DateTime> APPROVEDATE { get; set; }
        public System.DateTime DOCDATE { get; set; }
        public short BATCHTYPE { get; set; }
        [MaxLength(37)]
        public string GUID { get; set; }
        public short LINEBASEDDOCDET { get; set; }
        /// <summary>
        /// PRINTDATE is nullable like APPROVEDATE, so null here means no print date has been
        /// recorded.
        /// </summary>
        public Nullable<System.DateTime> PRINTDATE { get; set; }
        public int PROJECTREF { get; set; }
        /// <summary>
        /// NotMapped leaves the list out of any column mapping, so persisting the lines takes
        /// separate handling of the LG_FFF_PP_EMFLINE objects.
        /// </summary>
        [NotMapped]
        public List<LG_FFF_PP_EMFLINE> EMFLINES { get; set; }

        /// <summary>
        /// The constructor runs before any object initializer, so an initializer that sets EMFLINES
        /// replaces this empty list instead of adding to it, and assigning null later brings back
        /// the null case.
        /// </summary>
        public LG_FFF_PP_EMFICHE()
        {
            EMFLINES = new List<LG_FFF_PP_EMFLINE>();
        }
    }
}
#pragma warning restore CS1591
