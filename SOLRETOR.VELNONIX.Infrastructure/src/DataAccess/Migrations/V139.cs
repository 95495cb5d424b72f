/*
 * Creates a separate VELNONIX_LOGS database holding a Logs table shaped like V138's, skipping each
 * create when the object already exists, and then empties the current database's Logs.
 */
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V139 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            var createDbQuery = @"
    IF DB_ID('VELNONIX_LOGS') IS NULL
    BEGIN
        CREATE DATABASE VELNONIX_LOGS
    END";
            // This runs outside a transaction because SQL Server does not allow CREATE DATABASE
            // inside one.
            migrator.ExecuteNonQuery(createDbQuery, useTransaction: false);

            migrator.ExecuteNonQuery(@"
    IF OBJECT_ID('VELNONIX_LOGS.dbo.Logs') IS NULL
    BEGIN
        CREATE TABLE [VELNONIX_LOGS].[dbo].[Logs] (
            [Id] [bigint] PRIMARY KEY IDENTITY(1,1) NOT NULL,
            [Date] [datetime] NOT NULL,
            [Thread] [nvarchar](255) NOT NULL,
            [Level] [nvarchar](50) NOT NULL,
            [Logger] [nvarchar](255) NOT NULL,
            [Message] [nvarchar](4000) NOT NULL,
            [Exception] [nvarchar](2000) NOT NULL,
            [KullaniciId] [int] NOT NULL,
            [FirmaNo] [int] NOT NULL,
            [DonemNo] [int] NOT NULL
        )
    END");
            // The unqualified name targets the current database's Logs, not the one in
            // VELNONIX_LOGS.
            migrator.ExecuteNonQuery(@"TRUNCATE TABLE [Logs]");
        }
    }
}
