/*
 * Entity for a trading-group row. It holds a code, a definition, an attribute integer and two
 * 16-bit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_TRADGRP
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [MaxLength(17)]
        public string GCODE { get; set; }
        [MaxLength(51)]
        public string GDEF { get; set; }
        public int GATTRIB { get; set; }
        public Int16 TRDGRPTYPE { get; set; }
        public Int16 ACTIVE { get; set; }
    }
}
