/*
 * Maps a VARDIYAISTOPERATOR row pairing VARDIYAID and ISTID with an OPERATORNO.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("VARDIYAISTOPERATOR")]
    public class VARDIYAISTOPERATOR 
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("VARDIYAID")]
        public int VARDIYAID { get; set; }
        [Column("ISTID")]
        public int ISTID { get; set; }
        [Column("OPERATORNO")]
        public int OPERATORNO { get; set; }

        /// <summary>
        /// OperatorModel is a public field with no Column attribute and no initializer, so it is
        /// null until assigned.
        /// </summary>
        public Operator OperatorModel;
    }
}
