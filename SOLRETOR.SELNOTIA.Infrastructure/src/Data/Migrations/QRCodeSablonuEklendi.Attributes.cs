using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250620092916_QRCodeSablonuEklendi")]
    partial class QRCodeSablonuEklendi
    {
    }
}
