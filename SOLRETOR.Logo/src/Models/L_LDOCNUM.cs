/*
 * Entity for a document-numbering row. Its integer scope fields cover firm, division, warehouse,
 * factory, group, role and user, and it has a start and end date. The start, last and
 * last-assigned numbers are all strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    public class L_LDOCNUM
    {
        /// <summary>
        /// None of these properties carry JSON names, so they are serialized under the property
        /// names. The APPMODULE enum type is defined outside this class.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }                         
        public int DOCIDEN { get; set; }                            
        public LDOCNUM_APPMODULE APPMODULE { get; set; }                        
        public int FIRMID { get; set; }                             
        public int DIVISID { get; set; }                            
        public int WHID { get; set; }                               
        public int FACTID { get; set; }                             
        public int GROUPID { get; set; }                            
        public int ROLEID { get; set; }                             
        public int USERID { get; set; }                             
        /// <summary>
        /// FIRSTNUM, LASTNUM and LASTASGND are strings of up to 65 characters. This model does no
        /// ordering, incrementing or range check between them.
        /// </summary>
        [MaxLength(65)]
        public string FIRSTNUM { get; set; }                            
        [MaxLength(65)]
        public string LASTNUM { get; set; }                         
        /// <summary>
        /// The date properties are non-nullable DateTime. An instance that is never set therefore
        /// holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime EFFSDATE { get; set; }                          
        public DateTime EFFEDATE { get; set; }                          
        [MaxLength(65)]
        public string LASTASGND { get; set; }
    }
}
