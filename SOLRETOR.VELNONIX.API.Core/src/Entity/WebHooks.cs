/*
 * WebHook maps WEBHOOKS rows made of an id plus URL, body and token strings; WebHookAction is an
 * unmapped pair of an id and a name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("WEBHOOKS")]
    public class WebHook
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("URL")]
        public string Url { get; set; }

        [Column("BODY")]
        public string Body { get; set; }

        [Column("TOKEN")]
        public string Token { get; set; }

    }
    public class WebHookAction
    {
        public int ActionId { get; set; }
        public string ActionName { get; set; }
    }

}
