/*
 * Maps a Webhook row: an HTTP method, target URL, token and active flag, with its WebhookTask rows
 * in Tasks.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("Webhook")]
    public class Webhook
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string Description { get; set; }

        [Required]
        [MaxLength(25)]
        public string HttpMethod { get; set; }

        [Required]
        [MaxLength(2000)]
        public string Url { get; set; }

        /// <summary>
        /// AllowEmptyStrings lets an empty token pass validation, unlike the other Required
        /// strings, which must be non-empty; null still fails.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string AuthToken { get; set; }

        public bool Active { get; set; }

        public List<WebhookTask> Tasks { get; set; }

        public Webhook()
        {
            Description = string.Empty;
            HttpMethod = string.Empty;
            Url = string.Empty;
            AuthToken = string.Empty;

            Tasks = new List<WebhookTask>();
        }
    }
}
