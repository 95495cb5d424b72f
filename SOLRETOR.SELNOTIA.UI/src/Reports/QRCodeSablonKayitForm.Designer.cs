namespace SOLRETOR.SELNOTIA.UI.Reports
{
    partial class QRCodeSablonKayitForm
    {
        /// <summary>
        /// Tasarımcı bileşenleri
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kullanılan kaynakları temizler.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QRCodeSablonKayitForm));
            this.BtnKapat = new DevExpress.XtraEditors.SimpleButton();
            this.BtnKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.TxtYazi = new DevExpress.XtraEditors.MemoEdit();
            this.LblYazi = new DevExpress.XtraEditors.LabelControl();
            this.CbAlan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LblAlanlar = new DevExpress.XtraEditors.LabelControl();
            this.CbNumara = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LblNumara = new DevExpress.XtraEditors.LabelControl();
            this.BtnEkle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.TxtYazi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbNumara.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnKapat
            // 
            this.BtnKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnKapat.Location = new System.Drawing.Point(287, 349);
            this.BtnKapat.Name = "BtnKapat";
            this.BtnKapat.Size = new System.Drawing.Size(75, 23);
            this.BtnKapat.TabIndex = 17;
            this.BtnKapat.Text = "Kapat";
            this.BtnKapat.Click += new System.EventHandler(this.BtnKapat_Click);
            // 
            // BtnKaydet
            // 
            this.BtnKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnKaydet.Location = new System.Drawing.Point(206, 349);
            this.BtnKaydet.Name = "BtnKaydet";
            this.BtnKaydet.Size = new System.Drawing.Size(75, 23);
            this.BtnKaydet.TabIndex = 16;
            this.BtnKaydet.Text = "Kaydet";
            this.BtnKaydet.Click += new System.EventHandler(this.BtnKaydet_Click);
            // 
            // TxtYazi
            // 
            this.TxtYazi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtYazi.Location = new System.Drawing.Point(12, 93);
            this.TxtYazi.Name = "TxtYazi";
            this.TxtYazi.Size = new System.Drawing.Size(350, 241);
            this.TxtYazi.TabIndex = 15;
            // 
            // LblYazi
            // 
            this.LblYazi.Location = new System.Drawing.Point(12, 74);
            this.LblYazi.Name = "LblYazi";
            this.LblYazi.Size = new System.Drawing.Size(23, 13);
            this.LblYazi.TabIndex = 14;
            this.LblYazi.Text = "Yazı:";
            // 
            // CbAlan
            // 
            this.CbAlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CbAlan.Location = new System.Drawing.Point(59, 37);
            this.CbAlan.Name = "CbAlan";
            this.CbAlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CbAlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CbAlan.Size = new System.Drawing.Size(247, 20);
            this.CbAlan.TabIndex = 12;
            // 
            // LblAlanlar
            // 
            this.LblAlanlar.Location = new System.Drawing.Point(12, 40);
            this.LblAlanlar.Name = "LblAlanlar";
            this.LblAlanlar.Size = new System.Drawing.Size(37, 13);
            this.LblAlanlar.TabIndex = 11;
            this.LblAlanlar.Text = "Alanlar:";
            // 
            // CbNumara
            // 
            this.CbNumara.Location = new System.Drawing.Point(59, 11);
            this.CbNumara.Name = "CbNumara";
            this.CbNumara.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CbNumara.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CbNumara.Size = new System.Drawing.Size(143, 20);
            this.CbNumara.TabIndex = 10;
            this.CbNumara.SelectedIndexChanged += new System.EventHandler(this.CbNumara_SelectedIndexChanged);
            // 
            // LblNumara
            // 
            this.LblNumara.Location = new System.Drawing.Point(12, 14);
            this.LblNumara.Name = "LblNumara";
            this.LblNumara.Size = new System.Drawing.Size(41, 13);
            this.LblNumara.TabIndex = 9;
            this.LblNumara.Text = "Numara:";
            // 
            // BtnEkle
            // 
            this.BtnEkle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnEkle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnEkle.ImageOptions.Image")));
            this.BtnEkle.Location = new System.Drawing.Point(312, 35);
            this.BtnEkle.Name = "BtnEkle";
            this.BtnEkle.Size = new System.Drawing.Size(50, 23);
            this.BtnEkle.TabIndex = 13;
            this.BtnEkle.Text = "Ekle";
            this.BtnEkle.Click += new System.EventHandler(this.BtnEkle_Click);
            // 
            // QRCodeSablonKayitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 382);
            this.Controls.Add(this.BtnKapat);
            this.Controls.Add(this.BtnKaydet);
            this.Controls.Add(this.TxtYazi);
            this.Controls.Add(this.LblYazi);
            this.Controls.Add(this.BtnEkle);
            this.Controls.Add(this.CbAlan);
            this.Controls.Add(this.LblAlanlar);
            this.Controls.Add(this.CbNumara);
            this.Controls.Add(this.LblNumara);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QRCodeSablonKayitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QRCode Şablon Kayıt";
            ((System.ComponentModel.ISupportInitialize)(this.TxtYazi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbNumara.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal DevExpress.XtraEditors.SimpleButton BtnKapat;
        internal DevExpress.XtraEditors.SimpleButton BtnKaydet;
        internal DevExpress.XtraEditors.MemoEdit TxtYazi;
        internal DevExpress.XtraEditors.LabelControl LblYazi;
        internal DevExpress.XtraEditors.SimpleButton BtnEkle;
        internal DevExpress.XtraEditors.ComboBoxEdit CbAlan;
        internal DevExpress.XtraEditors.LabelControl LblAlanlar;
        internal DevExpress.XtraEditors.ComboBoxEdit CbNumara;
        internal DevExpress.XtraEditors.LabelControl LblNumara;
    }
}
