using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250520071303_RaporlamaDoviziEklendi")]
    public partial class RaporlamaDoviziEklendi : Migration
    {
    }
}
