namespace SOLRETOR.Logo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Price list row for a card, linked through CARDREF. It can be limited by client code, the
    /// client special codes, a date range, a branch and a unit set.
    /// </summary>
    public class LG_FFF_PRCLIST : ManipulatableModel
    {
        /// <summary>
        /// Primary key of the price list row. It stays at 0 until the row is read from the database
        /// or inserted.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; } = 0;
        /// <summary>
        /// Item Reference Number
        /// </summary>
        public int CARDREF { get; set; } = 0;
        /// <summary>
        /// Client Code
        /// </summary>
        [MaxLength(17)]
        public string CLIENTCODE { get; set; }
        /// <summary>
        /// Special Code
        /// </summary>
        [MaxLength(11)]
        public string CLSPECODE { get; set; }
        /// <summary>
        /// 2nd Special Code
        /// </summary>
        [MaxLength(11)]
        public string CLSPECODE2 { get; set; }
        /// <summary>
        /// 3rd Special Code
        /// </summary>
        [MaxLength(11)]
        public string CLSPECODE3 { get; set; }
        /// <summary>
        /// 4rd Special Code
        /// </summary>
        [MaxLength(11)]
        public string CLSPECODE4 { get; set; }
        /// <summary>
        /// 5rd Special Code
        /// </summary>
        [MaxLength(11)]
        public string CLSPECODE5 { get; set; }
        /// <summary>
        /// Price
        /// </summary>
        public double PRICE { get; set; } = 0;
        /// <summary>
        /// Price Type
        /// </summary>
        public PRCLIST_PTYPE PTYPE { get; set; } = 0;
        /// <summary>
        /// Currency Name
        /// </summary>
        public CURTYPE CURRENCY { get; set; } = 0;
        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime BEGDATE { get; set; }
        /// <summary>
        /// End Date
        /// </summary>
        public DateTime ENDDATE { get; set; }
        /// <summary>
        /// Includes VAT or Not?
        /// </summary>
        public PRCLIST_INCVAT INCVAT { get; set; } = 0;
        /// <summary>
        /// Priority
        /// </summary>
        public short PRIORITY { get; set; } = 0;
        /// <summary>
        /// Order Number
        /// </summary>
        public short ORDERNR { get; set; } = 0;
        /// <summary>
        /// Transaction Group
        /// </summary>
        [MaxLength(17)]
        public string GRPCODE { get; set; }
        /// <summary>
        /// Definition
        /// </summary>
        public string DEFINITION_ { get; set; }
        /// <summary>
        /// Branch
        /// </summary>
        public short BRANCH { get; set; } = 0;
        /// <summary>
        /// Whether the Sales List Price is Active or Not
        /// </summary>
        public ACTIVE ACTIVE { get; set; }
        /// <summary>
        /// Unit Set Reference
        /// </summary>
        public int UOMREF { get; set; } = 0;
        /// <summary>
        /// Foreign Application Management Auths
        /// </summary>
        public int EXTACCESSFLAGS { get; set; } = 0;
        /// <summary>
        /// Whether the Sales Price Depends on the Selected Unit or Not?
        /// </summary>
        public short UNITCONVERT { get; set; } = 0;
    }
}
