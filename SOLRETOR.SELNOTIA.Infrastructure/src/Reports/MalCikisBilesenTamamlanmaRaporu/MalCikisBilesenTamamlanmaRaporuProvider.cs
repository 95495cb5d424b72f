/*
 * Builds the component completion report for one document loaded by Parametreler.Id: each
 * top-level material line that has components becomes a row, each component gets its needed
 * quantity and completion percentage, and the row gets three flags comparing issued to needed
 * amounts. Lines without components are left out, so the result can be an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisBilesenTamamlanmaRaporu
{
    public class MalCikisBilesenTamamlanmaRaporuProvider : ReportProvider
    {
        public MalCikisBilesenTamamlanmaRaporuParametreler Parametreler { get; set; }

        public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.MalCikisBilesen;
        public override string ReportName => "Mal Çıkış Bileşen Tamamlanma Raporu";
        public override string ReportCategory => "Mal Çıkış";
        public override int ReportNo => 0;

        public MalCikisBilesenTamamlanmaRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
        {
            Parametreler = new MalCikisBilesenTamamlanmaRaporuParametreler();
        }

        public override object CreateEmptyReportData()
        {
            return MockDataGenerator.CreateList<MalCikisBilesenTamamlanmaRaporuRM>(3);
        }

        public override object GenerateReportData()
        {
            // Missing parameters, a non-positive Id or an unknown document each throw
            // InvalidOperationException rather than yielding an empty report.
            if (Parametreler == null)
            {
                throw new InvalidOperationException("Parametreler gereklidir");
            }

            if (Parametreler.Id <= 0)
            {
                throw new InvalidOperationException("Id parametresi gereklidir");
            }

            MalCikisFisi fis = _selnotia.MalCikisFisiDb.IdIleBul(Parametreler.Id);

            if (fis == null)
            {
                throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {Parametreler.Id}");
            }

            List<MalCikisBilesenTamamlanmaRaporuRM> rapor = new List<MalCikisBilesenTamamlanmaRaporuRM>();

            // Only Malzeme lines that are not FisAltSatiri are read; other line types and
            // sub-lines produce no row.
            foreach (MalCikisFisSatiri satir in fis.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Malzeme && !x.FisAltSatiri))
            {
                if (!satir.Bilesenler.Any())
                {
                    continue;
                }

                MalCikisBilesenTamamlanmaRaporuRM kayit = new MalCikisBilesenTamamlanmaRaporuRM
                {
                    SatirId = satir.Id,
                    SiraNo = satir.SiraNo,
                    MalzemeKodu = satir.Kod,
                    MalzemeAciklamasi = satir.Aciklama,
                    Birim = satir.Birim,
                    SatirMiktari = satir.Miktar,
                    PlanlamaMiktari = satir.PlanlamaMiktari,
                };

                foreach (MalCikisFisSatiriBilesen bilesen in satir.Bilesenler)
                {
                    // The need scales the per-unit component amount by the line quantity:
                    // BilesenMiktari 2 on a line of 5 gives 10.
                    double ihtiyacMiktari = bilesen.BilesenMiktari * satir.Miktar;

                    // TamamlanmaOrani is 100 divided by the need, times the issued amount, so 4
                    // against a need of 10 gives 40 and 15 gives 150; a need of 0 gives 0 instead
                    // of dividing by zero.
                    kayit.Bilesenler.Add(
                        new MalCikisBilesenTamamlanmaRaporuBilesenRM
                        {
                            BilesenId = bilesen.Id,
                            MalzemeId = bilesen.MalzemeId,
                            MalzemeKodu = bilesen.MalzemeKodu,
                            MalzemeAciklamasi = bilesen.MalzemeAciklamasi,
                            Birim = bilesen.Birim,
                            Miktar = bilesen.Miktar,
                            BilesenMiktari = bilesen.BilesenMiktari,
                            IhtiyacMiktari = ihtiyacMiktari,
                            TamamlanmaOrani = ihtiyacMiktari == 0 ? 0 : ((100 / ihtiyacMiktari) * bilesen.Miktar),
                        });
                }

                // The flags use exact double comparison: Tamamlandi needs every component equal to
                // its need, while EksikBilesenVar and FazlaBilesenVar can both be true when one
                // component is short and another is over.
                kayit.Tamamlandi = kayit.Bilesenler.All(x => x.Miktar == x.IhtiyacMiktari);
                kayit.EksikBilesenVar = kayit.Bilesenler.Any(x => x.Miktar < x.IhtiyacMiktari);
                kayit.FazlaBilesenVar = kayit.Bilesenler.Any(x => x.Miktar > x.IhtiyacMiktari);

                rapor.Add(kayit);
            }

            return rapor;
        }

        public override void LoadParameters(string json)
        {
            // Replaces the parameter object read by the next GenerateReportData call.
            Parametreler = ReportProviderUtils.ConvertJsonToParameters<MalCikisBilesenTamamlanmaRaporuParametreler>(json);
        }
    }
}
