/*
 * Maps a WebhookTask row recording one event for its Webhook: the action, payload, request and
 * response text, and delivery and success flags with a delivery time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("WebhookTask")]
    public class WebhookTask
    {
        public int Id { get; set; }

        public int WebhookId { get; set; }

        [Column(TypeName = "nvarchar(50)")]
        public VELNONIXIslemTuru Action { get; set; }

        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Plain Required rejects the empty default, so Payload must be set before validation;
        /// Request and Response may stay empty.
        /// </summary>
        [Required]
        public string Payload { get; set; }

        [Required(AllowEmptyStrings = true)]
        public string Request { get; set; }

        [Required(AllowEmptyStrings = true)]
        public string Response { get; set; }

        public bool IsDelivered { get; set; }

        public DateTime? DeliveredDate { get; set; }

        public bool IsSucceed { get; set; }

        public Webhook Webhook { get; set; }

        public WebhookTask()
        {
            Payload = string.Empty;
            Request = string.Empty;
            Response = string.Empty;
        }
    }
}
