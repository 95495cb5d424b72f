namespace SOLRETOR.SELNOTIA.UI
{
    partial class AnaForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnaForm));
            this.BtnRaporlar = new DevExpress.XtraEditors.SimpleButton();
            this.BtnYaziciGorevleri = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // BtnRaporlar
            // 
            this.BtnRaporlar.Location = new System.Drawing.Point(24, 24);
            this.BtnRaporlar.Name = "BtnRaporlar";
            this.BtnRaporlar.Size = new System.Drawing.Size(160, 40);
            this.BtnRaporlar.TabIndex = 0;
            this.BtnRaporlar.Text = "Rapor Tasarımları";
            this.BtnRaporlar.Click += new System.EventHandler(this.BtnRaporlar_Click);
            // 
            // BtnYaziciGorevleri
            // 
            this.BtnYaziciGorevleri.Location = new System.Drawing.Point(24, 72);
            this.BtnYaziciGorevleri.Name = "BtnYaziciGorevleri";
            this.BtnYaziciGorevleri.Size = new System.Drawing.Size(160, 40);
            this.BtnYaziciGorevleri.TabIndex = 1;
            this.BtnYaziciGorevleri.Text = "Yazıcı Görevleri";
            this.BtnYaziciGorevleri.Click += new System.EventHandler(this.BtnYaziciGorevleri_Click);
            // 
            // AnaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SOLRETOR.SELNOTIA.UI.Properties.Resources.anaekran4;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.BtnYaziciGorevleri);
            this.Controls.Add(this.BtnRaporlar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AnaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SOLRETOR SELNOTIA";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton BtnRaporlar;
        private DevExpress.XtraEditors.SimpleButton BtnYaziciGorevleri;
    }
}
