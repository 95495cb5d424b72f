/*
 * Entity for one daily exchange-rate row. It holds a primary key, a date stored as an int, a
 * currency type, four double rates and a DateTime. Each property except DATE_ is given a JSON name
 * of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_DAILYEXCHANGES
    {
        [Key]
        [JsonPropertyName("id")]
        public int LREF { get; set; }
        /// <summary>
        /// DATE_ has no JsonPropertyName, so System.Text.Json writes it under its property name.
        /// EDATE is the DateTime value.
        /// </summary>
        public int DATE_ { get; set; }
        [JsonPropertyName("tur")]
        public CURTYPE CRTYPE { get; set; }
        [JsonPropertyName("kur1")]
        public double RATES1 { get; set; }
        [JsonPropertyName("kur2")]
        public double RATES2 { get; set; }
        [JsonPropertyName("kur3")]
        public double RATES3 { get; set; }
        [JsonPropertyName("kur4")]
        public double RATES4 { get; set; }
        [JsonPropertyName("tarih")]
        public DateTime EDATE { get; set; }
    }
}
