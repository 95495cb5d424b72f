#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Storage.SELNOTIA;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250708075813_StokYeriEksikAlanlarEklendi")]
    public partial class StokYeriEksikAlanlarEklendi : Migration
    {
    }
}
