#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250423082213_SevkiyatPlaniFisindenOzelKodVeBelgeNoSilindi")]
    public partial class SevkiyatPlaniFisindenOzelKodVeBelgeNoSilindi : Migration
    {
    }
}
