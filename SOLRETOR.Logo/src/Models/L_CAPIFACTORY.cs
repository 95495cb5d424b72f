/*
 * Data class for one row with firm number, number and name exposed as firmaNo, fabrikaNo and
 * fabrikaAdi, plus DIVISNR, SITEID and modification fields that have no fixed JSON keys.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_CAPIFACTORY
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("firmaNo")]
        public short FIRMNR { get; set; }

        [JsonPropertyName("fabrikaNo")]
        public short NR { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("fabrikaAdi")]
        public string NAME { get; set; }

        public short DIVISNR { get; set; }

        public short SITEID { get; set; }

        public int USEREXT { get; set; }

        /// <summary>
        /// MODDATE is nullable, so a row may carry no date while MODTIME still holds an int.
        /// </summary>
        public DateTime? MODDATE { get; set; }

        public int MODTIME { get; set; }
    }
}
