using System;
using System.ComponentModel;
using System.Windows.Forms;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.UI.Reports
{
	public partial class RaporTasarimListesiForm : DevExpress.XtraEditors.XtraForm
	{
		private readonly SELNOTIAUnitOfWork _selnotia = Services.CreateSELNOTIAUnitOfWork();

		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal DevExpress.XtraEditors.SimpleButton BtnYazdir;
		internal DevExpress.XtraEditors.SimpleButton BtnOnizle;
		internal DevExpress.XtraEditors.SimpleButton BtnSil;
		internal DevExpress.XtraEditors.SimpleButton BtnKopyala;
		internal DevExpress.XtraEditors.SimpleButton BtnYeni;
		internal DevExpress.XtraEditors.SimpleButton BtnDuzenle;
		internal DevExpress.XtraBars.Ribbon.GalleryControl GalleryControl1;
		internal DevExpress.XtraBars.Ribbon.GalleryControlClient GalleryControlClient1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaporTasarimListesiForm));
			this.GalleryControl1 = new DevExpress.XtraBars.Ribbon.GalleryControl();
			this.GalleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
			this.BtnYazdir = new DevExpress.XtraEditors.SimpleButton();
			this.BtnOnizle = new DevExpress.XtraEditors.SimpleButton();
			this.BtnSil = new DevExpress.XtraEditors.SimpleButton();
			this.BtnKopyala = new DevExpress.XtraEditors.SimpleButton();
			this.BtnYeni = new DevExpress.XtraEditors.SimpleButton();
			this.BtnDuzenle = new DevExpress.XtraEditors.SimpleButton();
			this.ImageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.GalleryControl1)).BeginInit();
			this.GalleryControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImageCollection1)).BeginInit();
			this.SuspendLayout();
			// 
			// GalleryControl1
			// 
			this.GalleryControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.GalleryControl1.Controls.Add(this.GalleryControlClient1);
			this.GalleryControl1.DesignGalleryGroupIndex = 0;
			this.GalleryControl1.DesignGalleryItemIndex = 0;
			this.GalleryControl1.Gallery.ClearSelectionOnClickEmptySpace = true;
			this.GalleryControl1.Gallery.HoverImageSize = new System.Drawing.Size(16, 16);
			this.GalleryControl1.Gallery.ImageSize = new System.Drawing.Size(16, 16);
			this.GalleryControl1.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck;
			this.GalleryControl1.Gallery.ShowItemText = true;
			this.GalleryControl1.Gallery.UseMaxImageSize = true;
			this.GalleryControl1.Gallery.ItemRightClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.GalleryControl1_Gallery_ItemRightClick);
			this.GalleryControl1.Gallery.ItemDoubleClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.GalleryControl1_Gallery_ItemDoubleClick);
			this.GalleryControl1.Gallery.ItemCheckedChanged += new DevExpress.XtraBars.Ribbon.GalleryItemEventHandler(this.GalleryControl1_Gallery_ItemCheckedChanged);
			this.GalleryControl1.Location = new System.Drawing.Point(5, 55);
			this.GalleryControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GalleryControl1.Name = "GalleryControl1";
			this.GalleryControl1.Size = new System.Drawing.Size(770, 434);
			this.GalleryControl1.TabIndex = 14;
			this.GalleryControl1.Text = "GalleryControl1";
			// 
			// GalleryControlClient1
			// 
			this.GalleryControlClient1.GalleryControl = this.GalleryControl1;
			this.GalleryControlClient1.Location = new System.Drawing.Point(2, 2);
			this.GalleryControlClient1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GalleryControlClient1.Size = new System.Drawing.Size(745, 430);
			// 
			// BtnYazdir
			// 
			this.BtnYazdir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnYazdir.ImageOptions.Image")));
			this.BtnYazdir.Location = new System.Drawing.Point(5, 13);
			this.BtnYazdir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BtnYazdir.Name = "BtnYazdir";
			this.BtnYazdir.Size = new System.Drawing.Size(87, 34);
			this.BtnYazdir.TabIndex = 19;
			this.BtnYazdir.Text = "Yazdır";
			this.BtnYazdir.Visible = false;
			// 
			// BtnOnizle
			// 
			this.BtnOnizle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnOnizle.ImageOptions.Image")));
			this.BtnOnizle.Location = new System.Drawing.Point(99, 13);
			this.BtnOnizle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BtnOnizle.Name = "BtnOnizle";
			this.BtnOnizle.Size = new System.Drawing.Size(87, 34);
			this.BtnOnizle.TabIndex = 20;
			this.BtnOnizle.Text = "Önizle";
			this.BtnOnizle.Visible = false;
			// 
			// BtnSil
			// 
			this.BtnSil.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.BtnSil.Enabled = false;
			this.BtnSil.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnSil.ImageOptions.Image")));
			this.BtnSil.Location = new System.Drawing.Point(687, 13);
			this.BtnSil.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BtnSil.Name = "BtnSil";
			this.BtnSil.Size = new System.Drawing.Size(87, 34);
			this.BtnSil.TabIndex = 18;
			this.BtnSil.Text = "Sil";
			this.BtnSil.Click += new System.EventHandler(this.BtnSil_Click);
			// 
			// BtnKopyala
			// 
			this.BtnKopyala.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.BtnKopyala.Enabled = false;
			this.BtnKopyala.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnKopyala.ImageOptions.Image")));
			this.BtnKopyala.Location = new System.Drawing.Point(593, 13);
			this.BtnKopyala.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BtnKopyala.Name = "BtnKopyala";
			this.BtnKopyala.Size = new System.Drawing.Size(87, 34);
			this.BtnKopyala.TabIndex = 17;
			this.BtnKopyala.Text = "Kopyala";
			this.BtnKopyala.Click += new System.EventHandler(this.BtnKopyala_Click);
			// 
			// BtnYeni
			// 
			this.BtnYeni.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.BtnYeni.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnYeni.ImageOptions.Image")));
			this.BtnYeni.Location = new System.Drawing.Point(404, 13);
			this.BtnYeni.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BtnYeni.Name = "BtnYeni";
			this.BtnYeni.Size = new System.Drawing.Size(87, 34);
			this.BtnYeni.TabIndex = 15;
			this.BtnYeni.Text = "Yeni";
			this.BtnYeni.Click += new System.EventHandler(this.BtnYeni_Click);
			// 
			// BtnDuzenle
			// 
			this.BtnDuzenle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.BtnDuzenle.Enabled = false;
			this.BtnDuzenle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnDuzenle.ImageOptions.Image")));
			this.BtnDuzenle.Location = new System.Drawing.Point(498, 13);
			this.BtnDuzenle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BtnDuzenle.Name = "BtnDuzenle";
			this.BtnDuzenle.Size = new System.Drawing.Size(87, 34);
			this.BtnDuzenle.TabIndex = 16;
			this.BtnDuzenle.Text = "Düzenle";
			this.BtnDuzenle.Click += new System.EventHandler(this.BtnDuzenle_Click);
			// 
			// ImageCollection1
			// 
			this.ImageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImageCollection1.ImageStream")));
			this.ImageCollection1.InsertGalleryImage("report2_32x32.png", "images/toolbox%20items/report2_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/toolbox%20items/report2_32x32.png"), 0);
			this.ImageCollection1.Images.SetKeyName(0, "report2_32x32.png");
			// 
			// RaporTasarimListesiForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(780, 503);
			this.Controls.Add(this.BtnYazdir);
			this.Controls.Add(this.BtnOnizle);
			this.Controls.Add(this.BtnSil);
			this.Controls.Add(this.BtnKopyala);
			this.Controls.Add(this.BtnYeni);
			this.Controls.Add(this.BtnDuzenle);
			this.Controls.Add(this.GalleryControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 350);
			this.Name = "RaporTasarimListesiForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rapor Tasarımları";
			((System.ComponentModel.ISupportInitialize)(this.GalleryControl1)).EndInit();
			this.GalleryControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ImageCollection1)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.Utils.ImageCollection ImageCollection1;

		#endregion
	}
}
