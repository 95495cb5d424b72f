/*
 * Holds one warehouse record, keyed by LOGICALREF and placed by the three shorts FIRMNR, DIVISNR
 * and FACTNR plus its own NR. Every property has a JSON name, and unlike the firm and period types
 * it has no ToView, so it serializes directly under those names.
 */
using SOLRETOR.Logo.Views;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_CAPIWHOUSE
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [JsonPropertyName("firmaNo")]
        public short FIRMNR { get; set; }
        [JsonPropertyName("isyeriNo")]
        public short DIVISNR { get; set; }
        [JsonPropertyName("fabrikaNo")]
        public short FACTNR { get; set; }
        [JsonPropertyName("ambarNo")]
        public short NR { get; set; }
        [JsonPropertyName("ambarAdi")]
        [MaxLength(51)]
        public string NAME { get; set; }
        [JsonPropertyName("maliyetGrubu")]
        public short COSTGRP { get; set; }
    }
}
