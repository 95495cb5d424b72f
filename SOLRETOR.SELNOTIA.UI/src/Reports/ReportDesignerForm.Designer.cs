namespace SOLRETOR.SELNOTIA.UI.Reports
{
    partial class ReportDesignerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesignerForm));
            this.LblAd = new DevExpress.XtraEditors.LabelControl();
            this.TeAd = new DevExpress.XtraEditors.TextEdit();
            this.LblYazici = new DevExpress.XtraEditors.LabelControl();
            this.CbYazici = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LblTasarim = new DevExpress.XtraEditors.LabelControl();
            this.BtnYukle = new DevExpress.XtraEditors.SimpleButton();
            this.BtnDisaAktar = new DevExpress.XtraEditors.SimpleButton();
            this.BtnQRCodeSablonu = new DevExpress.XtraEditors.SimpleButton();
            this.BtnKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.BtnKapat = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.TeAd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbYazici.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LblAd
            // 
            this.LblAd.Location = new System.Drawing.Point(12, 15);
            this.LblAd.Name = "LblAd";
            this.LblAd.Size = new System.Drawing.Size(70, 16);
            this.LblAd.TabIndex = 0;
            this.LblAd.Text = "Rapor adı:";
            // 
            // TeAd
            // 
            this.TeAd.Location = new System.Drawing.Point(90, 12);
            this.TeAd.Name = "TeAd";
            this.TeAd.Properties.MaxLength = 100;
            this.TeAd.Size = new System.Drawing.Size(300, 22);
            this.TeAd.TabIndex = 1;
            // 
            // LblYazici
            // 
            this.LblYazici.Location = new System.Drawing.Point(12, 45);
            this.LblYazici.Name = "LblYazici";
            this.LblYazici.Size = new System.Drawing.Size(70, 16);
            this.LblYazici.TabIndex = 2;
            this.LblYazici.Text = "Yazıcı:";
            // 
            // CbYazici
            // 
            this.CbYazici.Location = new System.Drawing.Point(90, 42);
            this.CbYazici.Name = "CbYazici";
            this.CbYazici.Size = new System.Drawing.Size(300, 22);
            this.CbYazici.TabIndex = 3;
            // 
            // LblTasarim
            // 
            this.LblTasarim.Location = new System.Drawing.Point(12, 80);
            this.LblTasarim.Name = "LblTasarim";
            this.LblTasarim.Size = new System.Drawing.Size(378, 16);
            this.LblTasarim.TabIndex = 4;
            // 
            // BtnYukle
            // 
            this.BtnYukle.Location = new System.Drawing.Point(12, 104);
            this.BtnYukle.Name = "BtnYukle";
            this.BtnYukle.Size = new System.Drawing.Size(120, 30);
            this.BtnYukle.TabIndex = 5;
            this.BtnYukle.Text = "Tasarım Yükle";
            this.BtnYukle.Click += new System.EventHandler(this.BtnYukle_Click);
            // 
            // BtnDisaAktar
            // 
            this.BtnDisaAktar.Location = new System.Drawing.Point(138, 104);
            this.BtnDisaAktar.Name = "BtnDisaAktar";
            this.BtnDisaAktar.Size = new System.Drawing.Size(120, 30);
            this.BtnDisaAktar.TabIndex = 6;
            this.BtnDisaAktar.Text = "Dışa Aktar";
            this.BtnDisaAktar.Click += new System.EventHandler(this.BtnDisaAktar_Click);
            // 
            // BtnQRCodeSablonu
            // 
            this.BtnQRCodeSablonu.Location = new System.Drawing.Point(264, 104);
            this.BtnQRCodeSablonu.Name = "BtnQRCodeSablonu";
            this.BtnQRCodeSablonu.Size = new System.Drawing.Size(126, 30);
            this.BtnQRCodeSablonu.TabIndex = 7;
            this.BtnQRCodeSablonu.Text = "QRCode Şablonu";
            this.BtnQRCodeSablonu.Click += new System.EventHandler(this.BtnQRCodeSablonu_Click);
            // 
            // BtnKaydet
            // 
            this.BtnKaydet.Location = new System.Drawing.Point(184, 150);
            this.BtnKaydet.Name = "BtnKaydet";
            this.BtnKaydet.Size = new System.Drawing.Size(100, 30);
            this.BtnKaydet.TabIndex = 8;
            this.BtnKaydet.Text = "Kaydet";
            this.BtnKaydet.Click += new System.EventHandler(this.BtnKaydet_Click);
            // 
            // BtnKapat
            // 
            this.BtnKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnKapat.Location = new System.Drawing.Point(290, 150);
            this.BtnKapat.Name = "BtnKapat";
            this.BtnKapat.Size = new System.Drawing.Size(100, 30);
            this.BtnKapat.TabIndex = 9;
            this.BtnKapat.Text = "Kapat";
            // 
            // ReportDesignerForm
            // 
            this.AcceptButton = this.BtnKaydet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnKapat;
            this.ClientSize = new System.Drawing.Size(402, 192);
            this.Controls.Add(this.BtnKapat);
            this.Controls.Add(this.BtnKaydet);
            this.Controls.Add(this.BtnQRCodeSablonu);
            this.Controls.Add(this.BtnDisaAktar);
            this.Controls.Add(this.BtnYukle);
            this.Controls.Add(this.LblTasarim);
            this.Controls.Add(this.CbYazici);
            this.Controls.Add(this.LblYazici);
            this.Controls.Add(this.TeAd);
            this.Controls.Add(this.LblAd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportDesignerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rapor Tasarımı";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportDesignerForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.TeAd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbYazici.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl LblAd;
        private DevExpress.XtraEditors.TextEdit TeAd;
        private DevExpress.XtraEditors.LabelControl LblYazici;
        private DevExpress.XtraEditors.ComboBoxEdit CbYazici;
        private DevExpress.XtraEditors.LabelControl LblTasarim;
        private DevExpress.XtraEditors.SimpleButton BtnYukle;
        private DevExpress.XtraEditors.SimpleButton BtnDisaAktar;
        private DevExpress.XtraEditors.SimpleButton BtnQRCodeSablonu;
        private DevExpress.XtraEditors.SimpleButton BtnKaydet;
        private DevExpress.XtraEditors.SimpleButton BtnKapat;
    }
}
