using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250411071412_SevkiyatPlaniFisiAltGrupBilgileriArtirildi")]
    public partial class SevkiyatPlaniFisiAltGrupBilgileriArtirildi : Migration
    {
    }
}
