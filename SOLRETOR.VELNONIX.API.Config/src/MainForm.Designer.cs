using System.ComponentModel;
using System.Windows.Forms;

namespace SOLRETOR.VELNONIX.API.Config
{
    partial class MainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only components registered in the container; the service controller and
            // timer are released in the FormClosed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miStartStopService = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbAPI = new System.Windows.Forms.GroupBox();
            this.nudLisansSunucuPort = new System.Windows.Forms.NumericUpDown();
            this.txtLisansSunucuIp = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.lblPort = new System.Windows.Forms.Label();
            this.gbSqlServer = new System.Windows.Forms.GroupBox();
            this.btnLoadDatabases = new System.Windows.Forms.Button();
            this.cbSqlDatabaseVELNONIX = new System.Windows.Forms.ComboBox();
            this.lblSqlDatabaseVELNONIX = new System.Windows.Forms.Label();
            this.cbSqlDatabaseLOGO = new System.Windows.Forms.ComboBox();
            this.lblSqlDatabaseLOGO = new System.Windows.Forms.Label();
            this.tbSqlPassword = new System.Windows.Forms.TextBox();
            this.lblSqlPassword = new System.Windows.Forms.Label();
            this.tbSqlUsername = new System.Windows.Forms.TextBox();
            this.lblSqlUsername = new System.Windows.Forms.Label();
            this.tbSqlServerName = new System.Windows.Forms.TextBox();
            this.lblSqlServerName = new System.Windows.Forms.Label();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabAyarlar = new System.Windows.Forms.TabPage();
            this.TabLog = new System.Windows.Forms.TabPage();
            this.RTBLogs = new System.Windows.Forms.RichTextBox();
            this.BtnLogYenile = new System.Windows.Forms.Button();
            this.CbLogDosya = new System.Windows.Forms.ComboBox();
            this.LblLogDosya = new System.Windows.Forms.Label();
            this.TabHatalar = new System.Windows.Forms.TabPage();
            this.RTBErrors = new System.Windows.Forms.RichTextBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbAPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLisansSunucuPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.gbSqlServer.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TabAyarlar.SuspendLayout();
            this.TabLog.SuspendLayout();
            this.TabHatalar.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(415, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // miMenu
            // 
            this.miMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen,
            this.toolStripSeparator2,
            this.miStartStopService,
            this.toolStripSeparator1,
            this.miSave});
            this.miMenu.Name = "miMenu";
            this.miMenu.Size = new System.Drawing.Size(50, 20);
            this.miMenu.Text = "Menü";
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.Size = new System.Drawing.Size(141, 22);
            this.miOpen.Text = "Aç";
            this.miOpen.Click += new System.EventHandler(this.MiOpen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(138, 6);
            // 
            // miStartStopService
            // 
            this.miStartStopService.Enabled = false;
            this.miStartStopService.Name = "miStartStopService";
            this.miStartStopService.Size = new System.Drawing.Size(141, 22);
            this.miStartStopService.Text = "Servisi Başlat";
            this.miStartStopService.Click += new System.EventHandler(this.MiStartStopService_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.Size = new System.Drawing.Size(141, 22);
            this.miSave.Text = "Kaydet";
            this.miSave.Click += new System.EventHandler(this.MiSave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 394);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(415, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblInfo
            // 
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(12, 17);
            this.lblInfo.Text = "-";
            // 
            // gbAPI
            // 
            this.gbAPI.Controls.Add(this.nudLisansSunucuPort);
            this.gbAPI.Controls.Add(this.txtLisansSunucuIp);
            this.gbAPI.Controls.Add(this.label1);
            this.gbAPI.Controls.Add(this.nudPort);
            this.gbAPI.Controls.Add(this.lblPort);
            this.gbAPI.Enabled = false;
            this.gbAPI.Location = new System.Drawing.Point(6, 6);
            this.gbAPI.Name = "gbAPI";
            this.gbAPI.Size = new System.Drawing.Size(367, 93);
            this.gbAPI.TabIndex = 2;
            this.gbAPI.TabStop = false;
            this.gbAPI.Text = "API";
            // 
            // nudLisansSunucuPort
            // 
            this.nudLisansSunucuPort.Location = new System.Drawing.Point(255, 54);
            this.nudLisansSunucuPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudLisansSunucuPort.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudLisansSunucuPort.Name = "nudLisansSunucuPort";
            this.nudLisansSunucuPort.Size = new System.Drawing.Size(90, 20);
            this.nudLisansSunucuPort.TabIndex = 4;
            this.nudLisansSunucuPort.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // txtLisansSunucuIp
            // 
            this.txtLisansSunucuIp.Location = new System.Drawing.Point(117, 53);
            this.txtLisansSunucuIp.Name = "txtLisansSunucuIp";
            this.txtLisansSunucuIp.Size = new System.Drawing.Size(120, 20);
            this.txtLisansSunucuIp.TabIndex = 3;
            this.txtLisansSunucuIp.Text = "127.0.0.1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Lisans Sunucu:";
            // 
            // nudPort
            // 
            this.nudPort.Location = new System.Drawing.Point(117, 27);
            this.nudPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPort.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new System.Drawing.Size(71, 20);
            this.nudPort.TabIndex = 1;
            this.nudPort.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(19, 29);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 13);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port:";
            // 
            // gbSqlServer
            // 
            this.gbSqlServer.Controls.Add(this.btnLoadDatabases);
            this.gbSqlServer.Controls.Add(this.cbSqlDatabaseVELNONIX);
            this.gbSqlServer.Controls.Add(this.lblSqlDatabaseVELNONIX);
            this.gbSqlServer.Controls.Add(this.cbSqlDatabaseLOGO);
            this.gbSqlServer.Controls.Add(this.lblSqlDatabaseLOGO);
            this.gbSqlServer.Controls.Add(this.tbSqlPassword);
            this.gbSqlServer.Controls.Add(this.lblSqlPassword);
            this.gbSqlServer.Controls.Add(this.tbSqlUsername);
            this.gbSqlServer.Controls.Add(this.lblSqlUsername);
            this.gbSqlServer.Controls.Add(this.tbSqlServerName);
            this.gbSqlServer.Controls.Add(this.lblSqlServerName);
            this.gbSqlServer.Enabled = false;
            this.gbSqlServer.Location = new System.Drawing.Point(6, 105);
            this.gbSqlServer.Name = "gbSqlServer";
            this.gbSqlServer.Size = new System.Drawing.Size(367, 219);
            this.gbSqlServer.TabIndex = 3;
            this.gbSqlServer.TabStop = false;
            this.gbSqlServer.Text = "Sql Server";
            // 
            // btnLoadDatabases
            // 
            this.btnLoadDatabases.Location = new System.Drawing.Point(270, 112);
            this.btnLoadDatabases.Name = "btnLoadDatabases";
            this.btnLoadDatabases.Size = new System.Drawing.Size(75, 23);
            this.btnLoadDatabases.TabIndex = 6;
            this.btnLoadDatabases.Text = "Yükle";
            this.btnLoadDatabases.UseVisualStyleBackColor = true;
            this.btnLoadDatabases.Click += new System.EventHandler(this.BtnLoadDatabases_Click);
            // 
            // cbSqlDatabaseVELNONIX
            // 
            this.cbSqlDatabaseVELNONIX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSqlDatabaseVELNONIX.FormattingEnabled = true;
            this.cbSqlDatabaseVELNONIX.Location = new System.Drawing.Point(116, 175);
            this.cbSqlDatabaseVELNONIX.Name = "cbSqlDatabaseVELNONIX";
            this.cbSqlDatabaseVELNONIX.Size = new System.Drawing.Size(229, 21);
            this.cbSqlDatabaseVELNONIX.TabIndex = 10;
            // 
            // lblSqlDatabaseVELNONIX
            // 
            this.lblSqlDatabaseVELNONIX.AutoSize = true;
            this.lblSqlDatabaseVELNONIX.Location = new System.Drawing.Point(18, 178);
            this.lblSqlDatabaseVELNONIX.Name = "lblSqlDatabaseVELNONIX";
            this.lblSqlDatabaseVELNONIX.Size = new System.Drawing.Size(44, 13);
            this.lblSqlDatabaseVELNONIX.TabIndex = 9;
            this.lblSqlDatabaseVELNONIX.Text = "R-MES:";
            // 
            // cbSqlDatabaseLOGO
            // 
            this.cbSqlDatabaseLOGO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSqlDatabaseLOGO.FormattingEnabled = true;
            this.cbSqlDatabaseLOGO.Location = new System.Drawing.Point(116, 148);
            this.cbSqlDatabaseLOGO.Name = "cbSqlDatabaseLOGO";
            this.cbSqlDatabaseLOGO.Size = new System.Drawing.Size(229, 21);
            this.cbSqlDatabaseLOGO.TabIndex = 8;
            // 
            // lblSqlDatabaseLOGO
            // 
            this.lblSqlDatabaseLOGO.AutoSize = true;
            this.lblSqlDatabaseLOGO.Location = new System.Drawing.Point(18, 151);
            this.lblSqlDatabaseLOGO.Name = "lblSqlDatabaseLOGO";
            this.lblSqlDatabaseLOGO.Size = new System.Drawing.Size(40, 13);
            this.lblSqlDatabaseLOGO.TabIndex = 7;
            this.lblSqlDatabaseLOGO.Text = "LOGO:";
            // 
            // tbSqlPassword
            // 
            this.tbSqlPassword.Location = new System.Drawing.Point(117, 81);
            this.tbSqlPassword.Name = "tbSqlPassword";
            this.tbSqlPassword.PasswordChar = '*';
            this.tbSqlPassword.Size = new System.Drawing.Size(228, 20);
            this.tbSqlPassword.TabIndex = 5;
            // 
            // lblSqlPassword
            // 
            this.lblSqlPassword.AutoSize = true;
            this.lblSqlPassword.Location = new System.Drawing.Point(19, 84);
            this.lblSqlPassword.Name = "lblSqlPassword";
            this.lblSqlPassword.Size = new System.Drawing.Size(40, 13);
            this.lblSqlPassword.TabIndex = 4;
            this.lblSqlPassword.Text = "Parola:";
            // 
            // tbSqlUsername
            // 
            this.tbSqlUsername.Location = new System.Drawing.Point(117, 55);
            this.tbSqlUsername.Name = "tbSqlUsername";
            this.tbSqlUsername.Size = new System.Drawing.Size(228, 20);
            this.tbSqlUsername.TabIndex = 3;
            // 
            // lblSqlUsername
            // 
            this.lblSqlUsername.AutoSize = true;
            this.lblSqlUsername.Location = new System.Drawing.Point(19, 58);
            this.lblSqlUsername.Name = "lblSqlUsername";
            this.lblSqlUsername.Size = new System.Drawing.Size(67, 13);
            this.lblSqlUsername.TabIndex = 2;
            this.lblSqlUsername.Text = "Kullanıcı Adı:";
            // 
            // tbSqlServerName
            // 
            this.tbSqlServerName.Location = new System.Drawing.Point(117, 29);
            this.tbSqlServerName.Name = "tbSqlServerName";
            this.tbSqlServerName.Size = new System.Drawing.Size(228, 20);
            this.tbSqlServerName.TabIndex = 1;
            // 
            // lblSqlServerName
            // 
            this.lblSqlServerName.AutoSize = true;
            this.lblSqlServerName.Location = new System.Drawing.Point(19, 32);
            this.lblSqlServerName.Name = "lblSqlServerName";
            this.lblSqlServerName.Size = new System.Drawing.Size(47, 13);
            this.lblSqlServerName.TabIndex = 0;
            this.lblSqlServerName.Text = "Sunucu:";
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabAyarlar);
            this.TabControl1.Controls.Add(this.TabLog);
            this.TabControl1.Controls.Add(this.TabHatalar);
            this.TabControl1.Location = new System.Drawing.Point(12, 27);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(389, 356);
            this.TabControl1.TabIndex = 4;
            // 
            // TabAyarlar
            // 
            this.TabAyarlar.Controls.Add(this.gbAPI);
            this.TabAyarlar.Controls.Add(this.gbSqlServer);
            this.TabAyarlar.Location = new System.Drawing.Point(4, 22);
            this.TabAyarlar.Name = "TabAyarlar";
            this.TabAyarlar.Padding = new System.Windows.Forms.Padding(3);
            this.TabAyarlar.Size = new System.Drawing.Size(381, 330);
            this.TabAyarlar.TabIndex = 0;
            this.TabAyarlar.Text = "Ayarlar";
            this.TabAyarlar.UseVisualStyleBackColor = true;
            // 
            // TabLog
            // 
            this.TabLog.Controls.Add(this.RTBLogs);
            this.TabLog.Controls.Add(this.BtnLogYenile);
            this.TabLog.Controls.Add(this.CbLogDosya);
            this.TabLog.Controls.Add(this.LblLogDosya);
            this.TabLog.Location = new System.Drawing.Point(4, 22);
            this.TabLog.Name = "TabLog";
            this.TabLog.Padding = new System.Windows.Forms.Padding(3);
            this.TabLog.Size = new System.Drawing.Size(381, 330);
            this.TabLog.TabIndex = 1;
            this.TabLog.Text = "Log";
            this.TabLog.UseVisualStyleBackColor = true;
            // 
            // RTBLogs
            // 
            this.RTBLogs.Location = new System.Drawing.Point(10, 50);
            this.RTBLogs.Name = "RTBLogs";
            this.RTBLogs.ReadOnly = true;
            this.RTBLogs.Size = new System.Drawing.Size(365, 274);
            this.RTBLogs.TabIndex = 3;
            this.RTBLogs.Text = "";
            // 
            // BtnLogYenile
            // 
            this.BtnLogYenile.Location = new System.Drawing.Point(300, 21);
            this.BtnLogYenile.Name = "BtnLogYenile";
            this.BtnLogYenile.Size = new System.Drawing.Size(75, 23);
            this.BtnLogYenile.TabIndex = 2;
            this.BtnLogYenile.Text = "Yenile";
            this.BtnLogYenile.UseVisualStyleBackColor = true;
            this.BtnLogYenile.Click += new System.EventHandler(this.BtnLogsYenile_Click);
            // 
            // CbLogDosya
            // 
            this.CbLogDosya.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbLogDosya.FormattingEnabled = true;
            this.CbLogDosya.Location = new System.Drawing.Point(10, 23);
            this.CbLogDosya.Name = "CbLogDosya";
            this.CbLogDosya.Size = new System.Drawing.Size(284, 21);
            this.CbLogDosya.TabIndex = 1;
            this.CbLogDosya.SelectedIndexChanged += new System.EventHandler(this.CbLogDosya_SelectedIndexChanged);
            // 
            // LblLogDosya
            // 
            this.LblLogDosya.AutoSize = true;
            this.LblLogDosya.Location = new System.Drawing.Point(7, 7);
            this.LblLogDosya.Name = "LblLogDosya";
            this.LblLogDosya.Size = new System.Drawing.Size(40, 13);
            this.LblLogDosya.TabIndex = 0;
            this.LblLogDosya.Text = "Dosya:";
            // 
            // TabHatalar
            // 
            this.TabHatalar.Controls.Add(this.RTBErrors);
            this.TabHatalar.Location = new System.Drawing.Point(4, 22);
            this.TabHatalar.Name = "TabHatalar";
            this.TabHatalar.Size = new System.Drawing.Size(381, 330);
            this.TabHatalar.TabIndex = 2;
            this.TabHatalar.Text = "Hatalar";
            this.TabHatalar.UseVisualStyleBackColor = true;
            // 
            // RTBErrors
            // 
            this.RTBErrors.Location = new System.Drawing.Point(3, 3);
            this.RTBErrors.Name = "RTBErrors";
            this.RTBErrors.ReadOnly = true;
            this.RTBErrors.Size = new System.Drawing.Size(375, 324);
            this.RTBErrors.TabIndex = 0;
            this.RTBErrors.Text = "";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 416);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayarlar - VELNONIX API";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbAPI.ResumeLayout(false);
            this.gbAPI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLisansSunucuPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.gbSqlServer.ResumeLayout(false);
            this.gbSqlServer.PerformLayout();
            this.TabControl1.ResumeLayout(false);
            this.TabAyarlar.ResumeLayout(false);
            this.TabLog.ResumeLayout(false);
            this.TabLog.PerformLayout();
            this.TabHatalar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblInfo;
        private GroupBox gbAPI;
        private NumericUpDown nudPort;
        private Label lblPort;
        private GroupBox gbSqlServer;
        private ComboBox cbSqlDatabaseVELNONIX;
        private Label lblSqlDatabaseVELNONIX;
        private ComboBox cbSqlDatabaseLOGO;
        private Label lblSqlDatabaseLOGO;
        private TextBox tbSqlPassword;
        private Label lblSqlPassword;
        private TextBox tbSqlUsername;
        private Label lblSqlUsername;
        private TextBox tbSqlServerName;
        private Label lblSqlServerName;
        private ToolStripMenuItem miMenu;
        private ToolStripMenuItem miStartStopService;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miSave;
        private Button btnLoadDatabases;
        private ToolStripMenuItem miOpen;
        private ToolStripSeparator toolStripSeparator2;
        private NumericUpDown nudLisansSunucuPort;
        private TextBox txtLisansSunucuIp;
        private Label label1;
        private TabControl TabControl1;
        private TabPage TabAyarlar;
        private TabPage TabLog;
        private TabPage TabHatalar;
        private Button BtnLogYenile;
        private ComboBox CbLogDosya;
        private Label LblLogDosya;
        private RichTextBox RTBLogs;
        private RichTextBox RTBErrors;
    }
}
