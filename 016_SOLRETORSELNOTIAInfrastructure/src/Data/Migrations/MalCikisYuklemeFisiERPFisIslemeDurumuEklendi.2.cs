using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251003112541_MalCikisYuklemeFisiERPFisIslemeDurumuEklendi")]
    public partial class MalCikisYuklemeFisiERPFisIslemeDurumuEklendi : Migration
    {

    }
}
