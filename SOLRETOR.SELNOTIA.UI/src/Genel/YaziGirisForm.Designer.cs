using DevExpress.XtraEditors;

namespace SOLRETOR.SELNOTIA.UI.Genel
{
    partial class YaziGirisForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YaziGirisForm));
            this.LblAciklama = new DevExpress.XtraEditors.LabelControl();
            this.TeDeger = new DevExpress.XtraEditors.TextEdit();
            this.BtnTamam = new DevExpress.XtraEditors.SimpleButton();
            this.BtnKapat = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.TeDeger.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LblAciklama
            // 
            this.LblAciklama.Location = new System.Drawing.Point(27, 23);
            this.LblAciklama.Name = "LblAciklama";
            this.LblAciklama.Size = new System.Drawing.Size(45, 13);
            this.LblAciklama.TabIndex = 0;
            this.LblAciklama.Text = "Açıklama:";
            // 
            // TeDeger
            // 
            this.TeDeger.Location = new System.Drawing.Point(27, 42);
            this.TeDeger.Name = "TeDeger";
            this.TeDeger.Size = new System.Drawing.Size(237, 20);
            this.TeDeger.TabIndex = 1;
            // 
            // BtnTamam
            // 
            this.BtnTamam.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnTamam.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnTamam.ImageOptions.Image")));
            this.BtnTamam.Location = new System.Drawing.Point(43, 84);
            this.BtnTamam.Name = "BtnTamam";
            this.BtnTamam.Size = new System.Drawing.Size(100, 30);
            this.BtnTamam.TabIndex = 2;
            this.BtnTamam.Text = "Tamam";
            // 
            // BtnKapat
            // 
            this.BtnKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnKapat.Location = new System.Drawing.Point(149, 84);
            this.BtnKapat.Name = "BtnKapat";
            this.BtnKapat.Size = new System.Drawing.Size(100, 30);
            this.BtnKapat.TabIndex = 3;
            this.BtnKapat.Text = "Kapat";
            // 
            // YaziGirisForm
            // 
            this.AcceptButton = this.BtnTamam;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnKapat;
            this.ClientSize = new System.Drawing.Size(284, 126);
            this.Controls.Add(this.BtnKapat);
            this.Controls.Add(this.BtnTamam);
            this.Controls.Add(this.TeDeger);
            this.Controls.Add(this.LblAciklama);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YaziGirisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bilgi";
            ((System.ComponentModel.ISupportInitialize)(this.TeDeger.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LabelControl LblAciklama;
        private TextEdit TeDeger;
        private SimpleButton BtnTamam;
        private SimpleButton BtnKapat;
    }
}
