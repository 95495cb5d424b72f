namespace SOLRETOR.SELNOTIA.API.Config
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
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
            this.BtnDesktopExeFilePath = new System.Windows.Forms.Button();
            this.TxtDesktopExeFilePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudLisansSunucuPort = new System.Windows.Forms.NumericUpDown();
            this.txtLisansSunucuIp = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.lblPort = new System.Windows.Forms.Label();
            this.gbSqlServer = new System.Windows.Forms.GroupBox();
            this.btnLoadDatabases = new System.Windows.Forms.Button();
            this.cbSqlDatabaseSELNOTIA = new System.Windows.Forms.ComboBox();
            this.lblSqlDatabaseSELNOTIA = new System.Windows.Forms.Label();
            this.cbSqlDatabaseLOGO = new System.Windows.Forms.ComboBox();
            this.lblSqlDatabaseLOGO = new System.Windows.Forms.Label();
            this.tbSqlPassword = new System.Windows.Forms.TextBox();
            this.lblSqlPassword = new System.Windows.Forms.Label();
            this.tbSqlUsername = new System.Windows.Forms.TextBox();
            this.lblSqlUsername = new System.Windows.Forms.Label();
            this.tbSqlServerName = new System.Windows.Forms.TextBox();
            this.lblSqlServerName = new System.Windows.Forms.Label();
            this.GbVELNONIX = new System.Windows.Forms.GroupBox();
            this.TbVELNONIXApiAuthToken = new System.Windows.Forms.TextBox();
            this.LblVELNONIXApiAuthToken = new System.Windows.Forms.Label();
            this.TbVELNONIXApiHost = new System.Windows.Forms.TextBox();
            this.LblVELNONIXApiHost = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabPageAyarlar = new System.Windows.Forms.TabPage();
            this.TabPageLog = new System.Windows.Forms.TabPage();
            this.RTBLogs = new System.Windows.Forms.RichTextBox();
            this.ComboBoxDosya = new System.Windows.Forms.ComboBox();
            this.LblDosya = new System.Windows.Forms.Label();
            this.BtnLogsYenile = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbAPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLisansSunucuPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.gbSqlServer.SuspendLayout();
            this.GbVELNONIX.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TabPageAyarlar.SuspendLayout();
            this.TabPageLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(410, 24);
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
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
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
            this.miStartStopService.Click += new System.EventHandler(this.miStartStopService_Click);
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
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 516);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(410, 22);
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
            this.gbAPI.Controls.Add(this.BtnDesktopExeFilePath);
            this.gbAPI.Controls.Add(this.TxtDesktopExeFilePath);
            this.gbAPI.Controls.Add(this.label2);
            this.gbAPI.Controls.Add(this.nudLisansSunucuPort);
            this.gbAPI.Controls.Add(this.txtLisansSunucuIp);
            this.gbAPI.Controls.Add(this.label1);
            this.gbAPI.Controls.Add(this.nudPort);
            this.gbAPI.Controls.Add(this.lblPort);
            this.gbAPI.Enabled = false;
            this.gbAPI.Location = new System.Drawing.Point(6, 6);
            this.gbAPI.Name = "gbAPI";
            this.gbAPI.Size = new System.Drawing.Size(367, 108);
            this.gbAPI.TabIndex = 2;
            this.gbAPI.TabStop = false;
            this.gbAPI.Text = "API";
            // 
            // BtnDesktopExeFilePath
            // 
            this.BtnDesktopExeFilePath.Location = new System.Drawing.Point(313, 79);
            this.BtnDesktopExeFilePath.Name = "BtnDesktopExeFilePath";
            this.BtnDesktopExeFilePath.Size = new System.Drawing.Size(32, 23);
            this.BtnDesktopExeFilePath.TabIndex = 7;
            this.BtnDesktopExeFilePath.Text = "...";
            this.BtnDesktopExeFilePath.UseVisualStyleBackColor = true;
            this.BtnDesktopExeFilePath.Click += new System.EventHandler(this.BtnDesktopExeFilePath_Click);
            // 
            // TxtDesktopExeFilePath
            // 
            this.TxtDesktopExeFilePath.Location = new System.Drawing.Point(117, 79);
            this.TxtDesktopExeFilePath.Name = "TxtDesktopExeFilePath";
            this.TxtDesktopExeFilePath.Size = new System.Drawing.Size(190, 20);
            this.TxtDesktopExeFilePath.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Rapor Uygulaması:";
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
            this.gbSqlServer.Controls.Add(this.cbSqlDatabaseSELNOTIA);
            this.gbSqlServer.Controls.Add(this.lblSqlDatabaseSELNOTIA);
            this.gbSqlServer.Controls.Add(this.cbSqlDatabaseLOGO);
            this.gbSqlServer.Controls.Add(this.lblSqlDatabaseLOGO);
            this.gbSqlServer.Controls.Add(this.tbSqlPassword);
            this.gbSqlServer.Controls.Add(this.lblSqlPassword);
            this.gbSqlServer.Controls.Add(this.tbSqlUsername);
            this.gbSqlServer.Controls.Add(this.lblSqlUsername);
            this.gbSqlServer.Controls.Add(this.tbSqlServerName);
            this.gbSqlServer.Controls.Add(this.lblSqlServerName);
            this.gbSqlServer.Enabled = false;
            this.gbSqlServer.Location = new System.Drawing.Point(6, 120);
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
            this.btnLoadDatabases.Click += new System.EventHandler(this.btnLoadDatabases_Click);
            // 
            // cbSqlDatabaseSELNOTIA
            // 
            this.cbSqlDatabaseSELNOTIA.FormattingEnabled = true;
            this.cbSqlDatabaseSELNOTIA.Location = new System.Drawing.Point(116, 175);
            this.cbSqlDatabaseSELNOTIA.Name = "cbSqlDatabaseSELNOTIA";
            this.cbSqlDatabaseSELNOTIA.Size = new System.Drawing.Size(229, 21);
            this.cbSqlDatabaseSELNOTIA.TabIndex = 10;
            // 
            // lblSqlDatabaseSELNOTIA
            // 
            this.lblSqlDatabaseSELNOTIA.AutoSize = true;
            this.lblSqlDatabaseSELNOTIA.Location = new System.Drawing.Point(18, 178);
            this.lblSqlDatabaseSELNOTIA.Name = "lblSqlDatabaseSELNOTIA";
            this.lblSqlDatabaseSELNOTIA.Size = new System.Drawing.Size(40, 13);
            this.lblSqlDatabaseSELNOTIA.TabIndex = 9;
            this.lblSqlDatabaseSELNOTIA.Text = "SELNOTIA:";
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
            // GbVELNONIX
            // 
            this.GbVELNONIX.Controls.Add(this.TbVELNONIXApiAuthToken);
            this.GbVELNONIX.Controls.Add(this.LblVELNONIXApiAuthToken);
            this.GbVELNONIX.Controls.Add(this.TbVELNONIXApiHost);
            this.GbVELNONIX.Controls.Add(this.LblVELNONIXApiHost);
            this.GbVELNONIX.Enabled = false;
            this.GbVELNONIX.Location = new System.Drawing.Point(6, 344);
            this.GbVELNONIX.Margin = new System.Windows.Forms.Padding(2);
            this.GbVELNONIX.Name = "GbVELNONIX";
            this.GbVELNONIX.Padding = new System.Windows.Forms.Padding(2);
            this.GbVELNONIX.Size = new System.Drawing.Size(367, 106);
            this.GbVELNONIX.TabIndex = 4;
            this.GbVELNONIX.TabStop = false;
            this.GbVELNONIX.Text = "VELNONIX";
            // 
            // TbVELNONIXApiAuthToken
            // 
            this.TbVELNONIXApiAuthToken.Location = new System.Drawing.Point(117, 57);
            this.TbVELNONIXApiAuthToken.Margin = new System.Windows.Forms.Padding(2);
            this.TbVELNONIXApiAuthToken.Name = "TbVELNONIXApiAuthToken";
            this.TbVELNONIXApiAuthToken.Size = new System.Drawing.Size(229, 20);
            this.TbVELNONIXApiAuthToken.TabIndex = 3;
            // 
            // LblVELNONIXApiAuthToken
            // 
            this.LblVELNONIXApiAuthToken.AutoSize = true;
            this.LblVELNONIXApiAuthToken.Location = new System.Drawing.Point(19, 59);
            this.LblVELNONIXApiAuthToken.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblVELNONIXApiAuthToken.Name = "LblVELNONIXApiAuthToken";
            this.LblVELNONIXApiAuthToken.Size = new System.Drawing.Size(61, 13);
            this.LblVELNONIXApiAuthToken.TabIndex = 2;
            this.LblVELNONIXApiAuthToken.Text = "API Token:";
            // 
            // TbVELNONIXApiHost
            // 
            this.TbVELNONIXApiHost.Location = new System.Drawing.Point(117, 34);
            this.TbVELNONIXApiHost.Margin = new System.Windows.Forms.Padding(2);
            this.TbVELNONIXApiHost.Name = "TbVELNONIXApiHost";
            this.TbVELNONIXApiHost.Size = new System.Drawing.Size(228, 20);
            this.TbVELNONIXApiHost.TabIndex = 1;
            // 
            // LblVELNONIXApiHost
            // 
            this.LblVELNONIXApiHost.AutoSize = true;
            this.LblVELNONIXApiHost.Location = new System.Drawing.Point(19, 37);
            this.LblVELNONIXApiHost.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblVELNONIXApiHost.Name = "LblVELNONIXApiHost";
            this.LblVELNONIXApiHost.Size = new System.Drawing.Size(59, 13);
            this.LblVELNONIXApiHost.TabIndex = 0;
            this.LblVELNONIXApiHost.Text = "API Adresi:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabPageAyarlar);
            this.tabControl1.Controls.Add(this.TabPageLog);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(387, 485);
            this.tabControl1.TabIndex = 5;
            // 
            // TabPageAyarlar
            // 
            this.TabPageAyarlar.Controls.Add(this.gbAPI);
            this.TabPageAyarlar.Controls.Add(this.GbVELNONIX);
            this.TabPageAyarlar.Controls.Add(this.gbSqlServer);
            this.TabPageAyarlar.Location = new System.Drawing.Point(4, 22);
            this.TabPageAyarlar.Name = "TabPageAyarlar";
            this.TabPageAyarlar.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAyarlar.Size = new System.Drawing.Size(379, 459);
            this.TabPageAyarlar.TabIndex = 0;
            this.TabPageAyarlar.Text = "Ayarlar";
            this.TabPageAyarlar.UseVisualStyleBackColor = true;
            // 
            // TabPageLog
            // 
            this.TabPageLog.Controls.Add(this.BtnLogsYenile);
            this.TabPageLog.Controls.Add(this.RTBLogs);
            this.TabPageLog.Controls.Add(this.ComboBoxDosya);
            this.TabPageLog.Controls.Add(this.LblDosya);
            this.TabPageLog.Location = new System.Drawing.Point(4, 22);
            this.TabPageLog.Name = "TabPageLog";
            this.TabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageLog.Size = new System.Drawing.Size(379, 459);
            this.TabPageLog.TabIndex = 1;
            this.TabPageLog.Text = "Log";
            this.TabPageLog.UseVisualStyleBackColor = true;
            // 
            // RTBLogs
            // 
            this.RTBLogs.Location = new System.Drawing.Point(17, 55);
            this.RTBLogs.Name = "RTBLogs";
            this.RTBLogs.Size = new System.Drawing.Size(345, 389);
            this.RTBLogs.TabIndex = 2;
            this.RTBLogs.Text = "";
            // 
            // ComboBoxDosya
            // 
            this.ComboBoxDosya.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDosya.FormattingEnabled = true;
            this.ComboBoxDosya.Location = new System.Drawing.Point(17, 28);
            this.ComboBoxDosya.Name = "ComboBoxDosya";
            this.ComboBoxDosya.Size = new System.Drawing.Size(261, 21);
            this.ComboBoxDosya.TabIndex = 1;
            this.ComboBoxDosya.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDosya_SelectedIndexChanged);
            // 
            // LblDosya
            // 
            this.LblDosya.AutoSize = true;
            this.LblDosya.Location = new System.Drawing.Point(14, 12);
            this.LblDosya.Name = "LblDosya";
            this.LblDosya.Size = new System.Drawing.Size(40, 13);
            this.LblDosya.TabIndex = 0;
            this.LblDosya.Text = "Dosya:";
            // 
            // BtnLogsYenile
            // 
            this.BtnLogsYenile.Location = new System.Drawing.Point(284, 26);
            this.BtnLogsYenile.Name = "BtnLogsYenile";
            this.BtnLogsYenile.Size = new System.Drawing.Size(75, 23);
            this.BtnLogsYenile.TabIndex = 3;
            this.BtnLogsYenile.Text = "Yenile";
            this.BtnLogsYenile.UseVisualStyleBackColor = true;
            this.BtnLogsYenile.Click += new System.EventHandler(this.BtnLogsYenile_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 538);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayarlar - SELNOTIA API";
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
            this.GbVELNONIX.ResumeLayout(false);
            this.GbVELNONIX.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.TabPageAyarlar.ResumeLayout(false);
            this.TabPageLog.ResumeLayout(false);
            this.TabPageLog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miMenu;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblInfo;
        private System.Windows.Forms.GroupBox gbAPI;
        private System.Windows.Forms.NumericUpDown nudPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.GroupBox gbSqlServer;
        private System.Windows.Forms.ComboBox cbSqlDatabaseSELNOTIA;
        private System.Windows.Forms.Label lblSqlDatabaseSELNOTIA;
        private System.Windows.Forms.ComboBox cbSqlDatabaseLOGO;
        private System.Windows.Forms.Label lblSqlDatabaseLOGO;
        private System.Windows.Forms.TextBox tbSqlPassword;
        private System.Windows.Forms.Label lblSqlPassword;
        private System.Windows.Forms.TextBox tbSqlUsername;
        private System.Windows.Forms.Label lblSqlUsername;
        private System.Windows.Forms.TextBox tbSqlServerName;
        private System.Windows.Forms.Label lblSqlServerName;
        private System.Windows.Forms.ToolStripMenuItem miStartStopService;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.Button btnLoadDatabases;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.NumericUpDown nudLisansSunucuPort;
        private System.Windows.Forms.TextBox txtLisansSunucuIp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnDesktopExeFilePath;
        private System.Windows.Forms.TextBox TxtDesktopExeFilePath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox GbVELNONIX;
        private System.Windows.Forms.TextBox TbVELNONIXApiAuthToken;
        private System.Windows.Forms.Label LblVELNONIXApiAuthToken;
        private System.Windows.Forms.TextBox TbVELNONIXApiHost;
        private System.Windows.Forms.Label LblVELNONIXApiHost;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabPageAyarlar;
        private System.Windows.Forms.TabPage TabPageLog;
        private System.Windows.Forms.ComboBox ComboBoxDosya;
        private System.Windows.Forms.Label LblDosya;
        private System.Windows.Forms.RichTextBox RTBLogs;
        private System.Windows.Forms.Button BtnLogsYenile;
    }
}
