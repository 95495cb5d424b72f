using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable
namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250902095653_SiraNoDuzelt")]
    public partial class SiraNoDuzelt : Migration
    {
    }
}
