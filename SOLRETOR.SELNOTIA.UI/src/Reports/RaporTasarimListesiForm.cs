/*
 * Shows the stored designs of one report provider's design type as gallery items and lets the user
 * create, edit, copy and delete them. LoadDesigns rebuilds the gallery from the database at
 * startup, after a designer dialog returns OK, and after a copy or delete is saved. Each gallery
 * item holds its RaporTasarimi in Value, which edit, copy and delete read back from the checked
 * item. Edit, copy and delete are enabled only while an item is checked.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRETOR.SELNOTIA.Infrastructure.Reports;
using SOLRETOR.SELNOTIA.UI.Genel;

namespace SOLRETOR.SELNOTIA.UI.Reports
{
	public partial class RaporTasarimListesiForm
	{
		public RaporTasarimListesiForm(ReportProvider reportProvider)
		{
			// Must be set before Init, because LoadDesigns reads the provider's DesignType.
			_reportProvider = reportProvider;

			InitializeComponent();

			Text = reportProvider.ReportName + " - Tasarımlar";

			Init();
		}

		private readonly ReportProvider _reportProvider;

		void Init()
		{
			LoadDesigns();
		}

		public void LoadDesigns()
		{
			// Clearing the groups first keeps a reload from stacking a second "Tasarımlar" group.
			GalleryControl1.Gallery.Groups.Clear();
			var gallery = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
			gallery.Caption = "Tasarımlar";
			GalleryControl1.Gallery.Groups.Add(gallery);

			var raporTasarimlari = _selnotia.RaporTasarimiDb.TurIleBul(_reportProvider.DesignType);

			foreach (var raporTasarimi in raporTasarimlari)
			{
				// Designs with no stored layout data are left out of the gallery.
				if (raporTasarimi.Data == null)
					continue;

				var item = new DevExpress.XtraBars.Ribbon.GalleryItem();
				item.Caption = raporTasarimi.Ad;
				item.Value = raporTasarimi;
				// Every item shows the first image of the collection.
				item.Image = ImageCollection1.Images[0];
				gallery.Items.Add(item);
			}
		}

		private void GalleryControl1_Gallery_ItemRightClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
		{
		}

		private void GalleryControl1_Gallery_ItemDoubleClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
		{
			// Opens the designer on the design's Id; the list reloads only when the dialog ends
			// with OK.
			var frm = new ReportDesignerForm(((ApplicationCore.Models.RaporTasarimi)e.Item.Value).Id, _reportProvider);
			frm.ShowDialog();

			if (frm.DialogResult == DialogResult.OK)
				LoadDesigns();
		}

		private void GalleryControl1_Gallery_ItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
		{
			// Runs on every check change, so the buttons follow whether any item is checked.
			var itemSecildi = GalleryControl1.Gallery.GetCheckedItemsCount() > 0;

			BtnDuzenle.Enabled = itemSecildi;
			BtnKopyala.Enabled = itemSecildi;
			BtnSil.Enabled = itemSecildi;
		}

		private void BtnYeni_Click(object sender, EventArgs e)
		{
			var frm = new YaziGirisForm("Rapor Adı", "Rapor adı:", 100);
			frm.ShowDialog();

			// Only Cancel aborts; any other dialog result goes on to the name check.
			if (frm.DialogResult == DialogResult.Cancel)
				return;

			// An empty or whitespace-only name is rejected with a warning.
			if (string.IsNullOrWhiteSpace(frm.Deger))
			{
				this.ShowWarning("Rapor adı boş olamaz");
				return;
			}

			var f = new ReportDesignerForm(_reportProvider, frm.Deger);
			f.ShowDialog();

			if (f.DialogResult == DialogResult.OK)
				LoadDesigns();
		}

		private void BtnDuzenle_Click(object sender, EventArgs e)
		{
			var item = GalleryControl1.Gallery.GetCheckedItem();
			if (item == null)
				return;

			var frm = new ReportDesignerForm(((ApplicationCore.Models.RaporTasarimi)item.Value).Id, _reportProvider);
			frm.ShowDialog();

			if (frm.DialogResult == DialogResult.OK)
				LoadDesigns();
		}

		private void BtnKopyala_Click(object sender, EventArgs e)
		{
			var item = GalleryControl1.Gallery.GetCheckedItem();

			if (item == null)
				return;

			var rt = (ApplicationCore.Models.RaporTasarimi)item.Value;

			var frm = new YaziGirisForm("Rapor Adı", "Rapor adı:", 100);
			frm.ShowDialog();

			if (frm.DialogResult == DialogResult.Cancel)
				return;

			if (string.IsNullOrWhiteSpace(frm.Deger))
			{
				this.ShowWarning("Rapor adı boş olamaz");
				return;
			}

			// The loaded entity is renamed and its Id set to 0 before Ekle, so it is not added
			// under the source design's key; the gallery is rebuilt afterwards.
			rt.Id = 0;
			rt.Ad = frm.Deger;
			_selnotia.RaporTasarimiDb.Ekle(rt);
			_selnotia.SaveChanges();

			LoadDesigns();
			this.ShowInfo("Tasarım kopyalandı");
		}

		private void BtnSil_Click(object sender, EventArgs e)
		{
			var item = GalleryControl1.Gallery.GetCheckedItem();

			if (item == null)
				return;

			var result = (ApplicationCore.Models.RaporTasarimi)item.Value;

			// A false answer leaves the design in place.
			if (this.AskQuestion("'" + result.Ad + "' tasarımı silinecektir. Devam etmek istiyor musunuz?") == false)
				return;

			_selnotia.RaporTasarimiDb.Sil(result);
			_selnotia.SaveChanges();

			LoadDesigns();
			this.ShowInfo("Tasarım silindi");
		}
	}
}
