using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class SevkiyatPlaniFisindenOzelKodVeBelgeNoSilindi : Migration
    {
    }
}
