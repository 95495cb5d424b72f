/*
 * Lists the report providers in a tree and opens the design list for the one the user picks. Init
 * makes one row per provider with ParentId left null, and both the Seç button and a double-click
 * go through BtnSec_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.UI.Genel;

namespace SOLRETOR.SELNOTIA.UI.Reports
{
	public partial class RaporListesiForm
	{
		public RaporListesiForm()
		{
			InitializeComponent();

			Init();
		}

		void Init()
		{
			var items = new List<ReportListItem>();
			var reportProviders = Infrastructure.Reports.ReportProviderUtils.GetProviders(_selnotia);

			// Ids start at 1, so three providers get Ids 1, 2 and 3, which the tree uses as its
			// key field.
			for (int i = 0; i < reportProviders.Count; i++)
				items.Add(new ReportListItem() { Id = i + 1, Name = reportProviders[i].ReportName, Provider = reportProviders[i] });

			TlReports.DataSource = items;
		}

		private void BtnSec_Click(object sender, EventArgs e)
		{
			var item = (ReportListItem)TlReports.GetFocusedRow();

			// No focused row gives null, and then nothing opens.
			if (item == null)
				return;

			var frm = new RaporTasarimListesiForm(item.Provider);


			frm.ShowDialog();
		}

		private void TlReports_DoubleClick(object sender, EventArgs e)
		{
			// Routing the double-click through the button keeps one code path with its null check.
			BtnSec.PerformClick();
		}
	}
}
