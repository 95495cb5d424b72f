/*
 * Renders a stored report design with data and can export it as PDF bytes. RaporUret picks the
 * provider whose DesignType equals the design's Tur, loads its parameters from JSON, reads the
 * layout from the design's Data, then builds the rows, fills their QR code fields and binds them.
 * The unit of work is owned here and released in Dispose.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.UI.Genel;

namespace SOLRETOR.SELNOTIA.UI.Reports
{
	public class RaporYazdir : IDisposable
	{
		private readonly SELNOTIAUnitOfWork _selnotia = Services.CreateSELNOTIAUnitOfWork();

		public XtraReport RaporUret(RaporTasarimi tasarim, string parametrelerJson)
		{
			var provider = Infrastructure.Reports.ReportProviderUtils.GetProviders(_selnotia)
				.FirstOrDefault(x => x.DesignType == tasarim.Tur);

			// A design whose Tur has no matching provider throws.
			if (provider == null)
				throw new InvalidOperationException("Provider bulunamadı: " + tasarim.Tur);

			provider.LoadParameters(parametrelerJson);

			XtraReport raporu;

			using (var ms = new MemoryStream(tasarim.Data))
			{
				raporu = XtraReport.FromStream(ms, true);
			}

			// The rows are built only after LoadParameters, so they reflect the given JSON.
			var veri = provider.GenerateReportData();

			// The QR code templates saved from the designer under the provider's report name fill
			// the KareBarkod fields of the rows.
			new QRCodeHelper().IEnumerableTumKareBarkodAlanlariniDoldur(provider.ReportName, (IEnumerable)veri);

			raporu.DataSource = veri;

			return raporu;
		}

		public byte[] PdfUret(int tasarimId, string parametrelerJson)
		{
			var rt = _selnotia.RaporTasarimiDb.IdIleBul(tasarimId);

			// An unknown Id throws.
			if (rt == null)
				throw new InvalidOperationException("Tasarım bulunamadı. Id: " + tasarimId);

			return PdfUret(rt, parametrelerJson);
		}

		public byte[] PdfUret(RaporTasarimi tasarim, string parametrelerJson)
		{
			var rapor = RaporUret(tasarim, parametrelerJson);

			using (var ms = new MemoryStream())
			{
				// The PDF is written to memory and returned as a byte array.
				rapor.ExportToPdf(ms);
				return ms.ToArray();
			}
		}

		public void Dispose()
		{
			_selnotia.Dispose();
		}
	}
}
