/*
 * Abstract base for entities that track record status and who created or last changed them and
 * when. Subclasses inherit these columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
namespace SOLRETOR.Logo.Models
{
    public abstract class ManipulatableModel
    {
        [JsonPropertyName("olusturanNo")]
        public short CAPIBLOCK_CREATEDBY { get; set; }
        [JsonPropertyName("olusturmaTarihi")]
        public DateTime CAPIBLOCK_CREADEDDATE { get; set; }
        /// <summary>
        /// The hour, minute and second fields are marked JsonIgnore, so JSON output carries only
        /// the creator or modifier number and the date. These parts are still stored on the entity.
        /// </summary>
        [JsonIgnore]
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        [JsonIgnore]
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        [JsonIgnore]
        public short CAPIBLOCK_CREATEDSEC { get; set; }

        [JsonPropertyName("degistirenNo")]
        public short CAPIBLOCK_MODIFIEDBY { get; set; }
        /// <summary>
        /// The modified date is nullable while the created date is not. A record never changed can
        /// therefore leave it null.
        /// </summary>
        [JsonPropertyName("degistirmeTarihi")]
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        [JsonIgnore]
        public short CAPIBLOCK_MODIFIEDHOUR { get; set; }
        [JsonIgnore]
        public short CAPIBLOCK_MODIFIEDMIN { get; set; }
        [JsonIgnore]
        public short CAPIBLOCK_MODIFIEDSEC { get; set; }
        [JsonPropertyName("kayitDurumu")]
        public short RECSTATUS { get; set; }
    }
}
