/*
 * Maps one chat message to the CHATMESSAGE table: sender and receiver ids with their names, the
 * text, a DATETIME stamp and two flags. The constructor sets every string to empty, so a new
 * message never holds null text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("CHATMESSAGE")]
    public class CHATMESSAGE
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("SENDERID")]
        public int SENDERID { get; set; }

        [MaxLength(50)]
        [Column("SENDERNAME")]
        public string SENDERNAME { get; set; }

        [Column("RECEIVERID")]
        public int RECEIVERID { get; set; }

        [MaxLength(50)]
        [Column("RECEIVERNAME")]
        public string RECEIVERNAME { get; set; }

        [MaxLength(1000)]
        [Column("MESSAGE")]
        public string MESSAGE { get; set; }

        [Column("DATETIME")]
        public DateTime DATETIME { get; set; }

        [Column("ACT")]
        public bool ACT { get; set; }

        [Column("NOTIFICATION")]
        public bool NOTIFICATION { get; set; }

        /// <summary>
        /// SEENDATE is stored as text of up to 50 characters, not as a DateTime, and stays empty
        /// until something sets it.
        /// </summary>
        [MaxLength(50)]
        [Column("SEENDATE")]
        public string SEENDATE { get; set; }

        public CHATMESSAGE()
        {
            SENDERNAME = string.Empty;
            RECEIVERNAME = string.Empty;
            MESSAGE = string.Empty;
            SEENDATE = string.Empty;
        }
    }
}
