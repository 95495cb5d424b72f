using Microsoft.EntityFrameworkCore.Migrations;


#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class MalCikisFisSatiriBilesenEklendi : Migration
    {
        
    }
}
