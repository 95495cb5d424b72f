using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250422114455_SatisElemaniBilgileriSatirlaraEklendi")]
    public partial class SatisElemaniBilgileriSatirlaraEklendi : Migration
    {
    }
}
