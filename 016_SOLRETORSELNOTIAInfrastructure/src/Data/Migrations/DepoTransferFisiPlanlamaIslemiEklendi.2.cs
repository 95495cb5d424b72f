using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261014134511_DepoTransferFisiPlanlamaIslemiEklendi")]
    public partial class DepoTransferFisiPlanlamaIslemiEklendi : Migration
    {
    }
}
