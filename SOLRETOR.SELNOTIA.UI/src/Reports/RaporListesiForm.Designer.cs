using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.UI.Reports
{
	public partial class RaporListesiForm : DevExpress.XtraEditors.XtraForm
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

		internal DevExpress.XtraTreeList.TreeList TlReports;
		internal DevExpress.XtraTreeList.Columns.TreeListColumn clmId;
		internal DevExpress.XtraTreeList.Columns.TreeListColumn clmParentId;
		internal DevExpress.XtraTreeList.Columns.TreeListColumn clmReportName;
		internal DevExpress.XtraTreeList.Columns.TreeListColumn clmProvider;
		internal DevExpress.XtraTreeList.Columns.TreeListColumn clmImageIndex;
		private DevExpress.XtraEditors.SimpleButton BtnSec;
		private DevExpress.XtraEditors.SimpleButton BtnKapat;


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaporListesiForm));
			this.TlReports = new DevExpress.XtraTreeList.TreeList();
			this.clmId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.clmParentId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.clmReportName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.clmProvider = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.clmImageIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.BtnSec = new DevExpress.XtraEditors.SimpleButton();
			this.BtnKapat = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.TlReports)).BeginInit();
			this.SuspendLayout();
			// 
			// TlReports
			// 
			this.TlReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.TlReports.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.clmId,
            this.clmParentId,
            this.clmReportName,
            this.clmProvider,
            this.clmImageIndex});
			this.TlReports.KeyFieldName = "Id";
			this.TlReports.Location = new System.Drawing.Point(12, 13);
			this.TlReports.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TlReports.Name = "TlReports";
			this.TlReports.OptionsBehavior.Editable = false;
			this.TlReports.OptionsCustomization.AllowBandMoving = false;
			this.TlReports.OptionsCustomization.AllowBandResizing = false;
			this.TlReports.OptionsCustomization.AllowColumnMoving = false;
			this.TlReports.OptionsCustomization.AllowColumnResizing = false;
			this.TlReports.OptionsCustomization.AllowFilter = false;
			this.TlReports.OptionsCustomization.AllowQuickHideColumns = false;
			this.TlReports.OptionsCustomization.AllowSort = false;
			this.TlReports.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this.TlReports.OptionsMenu.EnableColumnMenu = false;
			this.TlReports.OptionsMenu.EnableFooterMenu = false;
			this.TlReports.OptionsMenu.ShowAutoFilterRowItem = false;
			this.TlReports.OptionsView.ExpandButtonCentered = false;
			this.TlReports.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
			this.TlReports.OptionsView.ShowIndicator = false;
			this.TlReports.ParentFieldName = "ParentId";
			this.TlReports.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
			this.TlReports.Size = new System.Drawing.Size(436, 460);
			this.TlReports.TabIndex = 1;
			this.TlReports.DoubleClick += new System.EventHandler(this.TlReports_DoubleClick);
			// 
			// clmId
			// 
			this.clmId.Caption = "Id";
			this.clmId.FieldName = "Id";
			this.clmId.Name = "clmId";
			// 
			// clmParentId
			// 
			this.clmParentId.Caption = "ParentId";
			this.clmParentId.FieldName = "ParentId";
			this.clmParentId.Name = "clmParentId";
			// 
			// clmReportName
			// 
			this.clmReportName.Caption = "Rapor Adı";
			this.clmReportName.FieldName = "Name";
			this.clmReportName.MinWidth = 34;
			this.clmReportName.Name = "clmReportName";
			this.clmReportName.Visible = true;
			this.clmReportName.VisibleIndex = 0;
			// 
			// clmProvider
			// 
			this.clmProvider.Caption = "Provider";
			this.clmProvider.FieldName = "Provider";
			this.clmProvider.Name = "clmProvider";
			// 
			// clmImageIndex
			// 
			this.clmImageIndex.Caption = "ImageIndex";
			this.clmImageIndex.FieldName = "ImageIndex";
			this.clmImageIndex.Name = "clmImageIndex";
			// 
			// BtnSec
			// 
			this.BtnSec.Location = new System.Drawing.Point(242, 486);
			this.BtnSec.Name = "BtnSec";
			this.BtnSec.Size = new System.Drawing.Size(100, 30);
			this.BtnSec.TabIndex = 2;
			this.BtnSec.Text = "Seç";
			this.BtnSec.Click += new System.EventHandler(this.BtnSec_Click);
			// 
			// BtnKapat
			// 
			this.BtnKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnKapat.Location = new System.Drawing.Point(348, 486);
			this.BtnKapat.Name = "BtnKapat";
			this.BtnKapat.Size = new System.Drawing.Size(100, 30);
			this.BtnKapat.TabIndex = 3;
			this.BtnKapat.Text = "Kapat";
			// 
			// RaporListesiForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(460, 528);
			this.Controls.Add(this.BtnKapat);
			this.Controls.Add(this.BtnSec);
			this.Controls.Add(this.TlReports);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RaporListesiForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rapor Listesi";
			((System.ComponentModel.ISupportInitialize)(this.TlReports)).EndInit();
			this.ResumeLayout(false);

		}


		#endregion

	}

	public class ReportListItem
	{
		public int Id { get; set; }
		public int? ParentId { get; set; }
		public string Name { get; set; }
		public Infrastructure.Reports.ReportProvider Provider { get; set; }
		public int ImageIndex { get; set; }
	}
}
