namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    /// <inheritdoc />
    public partial class DepoTransferFisiParaBirimleriEklendi : Migration
    {
    }
}
