/*
 * Replaces the WEBHOOKS table with Webhook and WebhookTask, dropping the old table first without
 * copying its rows.
 */
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V164 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            var dropOldTableQ = @"DROP TABLE WEBHOOKS";
            var createWebhookTableQ = @"
CREATE TABLE Webhook (
    Id int IDENTITY(1,1) NOT NULL,
    Description nvarchar(50) NOT NULL,
    HttpMethod nvarchar(25) NOT NULL,
    Url nvarchar(2000) NOT NULL,
    AuthToken nvarchar(max) NOT NULL,
    Active bit NOT NULL
)";
            // Neither table declares a primary key; WebhookTask is indexed on IsDelivered, and
            // DeliveredDate is its only nullable column.
            var createWebhookTaskTableQ = @"
CREATE TABLE WebhookTask (
    Id int IDENTITY(1,1) NOT NULL,
    WebhookId int NOT NULL,
    Action nvarchar(50) NOT NULL,
    CreatedDate datetime NOT NULL,
    Payload nvarchar(max) NOT NULL,
    Request nvarchar(max) NOT NULL,
    Response nvarchar(max) NOT NULL,
    IsDelivered bit NOT NULL,
    DeliveredDate datetime NULL,
    IsSucceed bit NOT NULL
)

CREATE INDEX NonClusteredIndex___IsDelivered ON WebhookTask (IsDelivered)
";
            // A plain DROP TABLE, so this step errors if WEBHOOKS does not exist.
            migrator.ExecuteNonQuery(dropOldTableQ);
            migrator.ExecuteNonQuery(createWebhookTableQ);
            migrator.ExecuteNonQuery(createWebhookTaskTableQ);
        }
    }
}
