using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(SELNOTIADbContext))]
[Migration("20250605054844_MalCikisFisiAmbarTransferIrsaliyeOlusturuldu")]
public partial class MalCikisFisiAmbarTransferIrsaliyeOlusturuldu : Migration { }
