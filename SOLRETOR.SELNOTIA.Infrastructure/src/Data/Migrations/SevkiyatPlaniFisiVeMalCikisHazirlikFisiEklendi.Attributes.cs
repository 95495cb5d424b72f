using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20241223214515_SevkiyatPlaniFisiVeMalCikisHazirlikFisiEklendi")]
    public partial class SevkiyatPlaniFisiVeMalCikisHazirlikFisiEklendi : Migration
    {
    }
}
