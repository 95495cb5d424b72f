using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251223073608_MalzemeIzlemeHareketiEklendi")]
    public partial class MalzemeIzlemeHareketiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.4");

            modelBuilder.Entity("SOLRETOR.Logo.ApplicationCore.Entities.LogoLog", b =>
                {
                    b.Property<DateTime?>("FinishTime")
                        .HasColumnType("datetime2");

                    b.Property<long?>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    b.Property<string>("Message")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("Method")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("OId")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<string>("ProcedureName")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<string>("ProcessCode")
                        .HasMaxLength(200)
                        .HasColumnType("nvarchar(200)");

                    b.Property<TimeSpan?>("Süre")
                        .HasColumnType("time");

                    b.Property<string>("StackTrace")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.Property<DateTime?>("StartTime")
                        .HasColumnType("datetime2");

                    b.Property<DateTime?>("Tarih")
                        .HasColumnType("datetime")
                        .HasDefaultValueSql("(getdate())");

                    b.Property<string>("UserName")
                        .HasMaxLength(1000)
                        .HasColumnType("nvarchar(1000)");

                    b.ToTable("LogoLog", (string)null);
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Entities.MalzemeCikis", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    b.Property<long>("CikanMalzemeId")
                        .HasColumnType("bigint");

                    b.Property<int?>("CreatedUserId")
                        .HasColumnType("int");

                    b.Property<DateTime>("CreatedDateUtc")
                        .HasColumnType("datetime2");

                    b.Property<int?>("ModifiedUserId")
                        .HasColumnType("int");

                    b.Property<DateTime?>("ModifiedDateUtc")
                        .HasColumnType("datetime2");

                    b.HasKey("Id");

                    b.ToTable("MalzemeCikislari");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Entities.MalzemeGiris", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("ID");

                    b.Property<int?>("CreatedUserId")
                        .HasColumnType("int")
                        .HasColumnName("CREATEDUSERID");

                    b.Property<DateTime>("CreatedDateUtc")
                        .HasColumnType("datetime2")
                        .HasColumnName("CREATEDDATEUTC");

                    b.Property<int?>("ModifiedUserId")
                        .HasColumnType("int")
                        .HasColumnName("MODIFIEDUSERID");

                    b.Property<DateTime?>("ModifiedDateUtc")
                        .HasColumnType("datetime2")
                        .HasColumnName("MODIFIEDDATEUTC");

                    b.HasKey("Id");

                    b.ToTable("MALZEME_GIRISI", "dbo");
                });

            modelBuilder.Entity("SOLRETOR.SELNOTIA.ApplicationCore.Entities.MalzemeIzlemeHareket", b =>
                {
                    b.Property<long>("HareketId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    b.Property<long>("EZLEMEMALZEMEID")
                        .HasColumnType("bigint")
                        .HasColumnName("EZLEMEMALZEMEID");

                    b.Property<string>("HAREKETDURUMU")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b.Property<long>("ISYERIID")
                        .HasColumnType("bigint")
                        .HasColumnName("ISYERIID");

                    b.Property<short>("MALZEMEKODTIP")
                        .HasColumnType("smallint")
                        .HasColumnName("MALZEMEKODTIP");

                    b.Property<long>("MALZEMEKODU")
                        .HasColumnType("bigint")
                        .HasColumnName("MALZEMEKODU");

                    b.Property<decimal>("MIKTAR")
                        .HasColumnType("decimal(18,4)");

                    b.Property<long>("MIKTARID")
                        .HasColumnType("bigint")
                        .HasColumnName("MIKTARID");

                    b.Property<DateTime>("TARIH")
                        .HasColumnType("datetime2");

                    b.Property<long?>("TOPLUTALEPID")
                        .HasColumnType("bigint")
                        .HasColumnName("TOPLUTALEPID");

                    b.HasKey("HareketId");

                    b.ToTable("MalzemeIzlemeHareketleri");
                });
#pragma warning restore 612, 618
        }
    }
}
