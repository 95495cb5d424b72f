/*
 * Entity for a field-definition row. Every property is a plain column, and none is renamed for
 * JSON.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// The short fields MODULENR, LEVEL_, NR and TYP are 16-bit. The MaxLength values are column
    /// limits that EF Core and validation use. Strings longer than the limit fail validation or are
    /// refused by the database.
    /// </summary>
    public class L_DEFNFLDSD
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short MODULENR { get; set; }
        public short LEVEL_ { get; set; }
        public short NR { get; set; }
        public short TYP { get; set; }
        [MaxLength(41)]
        public string CAPTION { get; set; }
        [MaxLength(255)]
        public string FIRMSTRG1 { get; set; }
        [MaxLength(255)]
        public string FIRMSTRG2 { get; set; }
        [MaxLength(255)]
        public string FIRMSTRG3 { get; set; }
        [MaxLength(255)]
        public string FIRMSTRG4 { get; set; }
        [MaxLength(255)]
        public string FIRMSTRG5 { get; set; }
        [MaxLength(126)]
        public string FIRMSTRCAP { get; set; }
        [MaxLength(255)]
        public string LINEINFO { get; set; }
    }
}
