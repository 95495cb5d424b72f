/*
 * A settings window that edits the configuration file through ConfigManager and starts or stops a
 * Windows service. A one-second timer polls the service status and shows it in the status bar. It
 * enables editing, saving and starting only while the service is Stopped, and opening and stopping
 * only while it is Running. The database lists come either from the saved names or from a query
 * through the master connection, which reselects the earlier choices when they still exist.
 * Starting the service first reloads the file into the form, so unsaved port and login edits are
 * replaced by the saved values.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;

namespace SOLRETOR.Config
{
    public class MainForm : Form
    {
        private const string SERVICE_NAME = "SOLRETOR_R-MES_API";
        private const string CONFIG_FILE_NAME = "appsettings.json";

        /// <summary>
        /// ServiceController caches Status. The tick handler calls Refresh before reading it, and
        /// WaitForStatus refreshes on its own.
        /// </summary>
        private readonly ServiceController _serviceController;
        /// <summary>
        /// This is the Windows Forms timer, whose Tick runs on the UI thread. Its handler can
        /// therefore touch controls directly, and ticks are held back while a click handler blocks.
        /// </summary>
        private readonly Timer _timer;
        /// <summary>
        /// Created in the field initializer, before InitializeComponent runs.
        /// </summary>
        private readonly ConfigManager _config = new ConfigManager(CONFIG_FILE_NAME);

        private IContainer components;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem miMenu;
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
        private ToolStripMenuItem miStartStopService;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miSave;
        private Button btnLoadDatabases;
        private ToolStripMenuItem miOpen;
        private ToolStripSeparator toolStripSeparator2;

        public MainForm()
        {
            InitializeComponent();

            _serviceController = new ServiceController(SERVICE_NAME);
            _timer = new Timer();
            _timer.Tick += _timer_OnTick;
            _timer.Interval = 1000;
            // Until the first tick, one second later, the groups and the start/stop item stay
            // disabled as the designer set them.
            _timer.Start();

            // Runs after InitializeComponent because it writes into the controls created there.
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            _config.ReadFileIfExists();

            // Port 0 from a missing file, or any value outside 1000–65535, leaves the control at
            // its current value, which is 5000 at first.
            if (_config.Port >= nudPort.Minimum && _config.Port <= nudPort.Maximum)
            {
                nudPort.Value = _config.Port;
            }
            tbSqlServerName.Text = _config.SqlServerName;
            tbSqlUsername.Text = _config.SqlUserId;
            tbSqlPassword.Text = _config.SqlPassword;

            // Seeded only while the list is empty. After databases were loaded from the server,
            // this call, which is also made before a start, keeps the loaded list and its
            // selection.
            if (!string.IsNullOrWhiteSpace(_config.SqlDatabaseLOGO) && cbSqlDatabaseLOGO.Items.Count == 0)
            {
                cbSqlDatabaseLOGO.Items.Add(_config.SqlDatabaseLOGO);
                cbSqlDatabaseLOGO.SelectedIndex = 0;
            }

            if (!string.IsNullOrWhiteSpace(_config.SqlDatabaseVELNONIX) && cbSqlDatabaseVELNONIX.Items.Count == 0)
            {
                cbSqlDatabaseVELNONIX.Items.Add(_config.SqlDatabaseVELNONIX);
                cbSqlDatabaseVELNONIX.SelectedIndex = 0;
            }
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            // Uses the port last read or saved in _config, not the unsaved value in nudPort.
            // UseShellExecute lets the shell open the URL in the default browser.
            Process.Start(new ProcessStartInfo
            {
                FileName = $@"http://127.0.0.1:{_config.Port}",
                UseShellExecute = true
            });
        }

        private void miStartStopService_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending and paused states match neither branch and do nothing; the tick keeps
                // the item disabled in those states.
                if (_serviceController.Status == ServiceControllerStatus.Running)
                {
                    _serviceController.Stop();
                    // The UI thread blocks and ticks stop until the service settles or 30 seconds
                    // pass.
                    _serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
                else if (_serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    // Reloads the file so that _config, and the port miOpen uses, match what was
                    // saved before the service starts.
                    InitializeComponents();

                    _serviceController.Start();
                    // The wait runs one timer interval at a time and ends early if the service
                    // falls back to Stopped.
                    while (true)
                    {
                        try
                        {
                            _serviceController.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMilliseconds(_timer.Interval));
                            break;
                        }
                        catch (System.ServiceProcess.TimeoutException)
                        {
                            // A timeout with the service back at Stopped means the start did not
                            // hold, so waiting ends. Any other state keeps the loop waiting.
                            if (_serviceController.Status == ServiceControllerStatus.Stopped)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the status query, Start and Stop, and a stop that takes
                // longer than 30 seconds, which throws TimeoutException. The form stays open.
                MessageBox.Show($"{ex.Message}", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            // The tick enables saving only while the service is Stopped. All fields are copied
            // into _config first, because WriteFile builds the connection strings from them.
            _config.Port = (int)nudPort.Value;
            _config.SqlServerName = tbSqlServerName.Text;
            _config.SqlUserId = tbSqlUsername.Text;
            _config.SqlPassword = tbSqlPassword.Text;
            // SelectedItem is null while the lists are empty, and the connection string builders
            // throw on a null catalog, so an empty name is saved instead.
            _config.SqlDatabaseLOGO = (string)cbSqlDatabaseLOGO.SelectedItem ?? string.Empty;
            _config.SqlDatabaseVELNONIX = (string)cbSqlDatabaseVELNONIX.SelectedItem ?? string.Empty;

            _config.WriteFile();

            MessageBox.Show("Kaydedildi", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void _timer_OnTick(object sender, EventArgs e)
        {
            // Everything is disabled first and re-enabled only in the Running and Stopped cases,
            // so pending and paused states leave all three items disabled.
            miOpen.Enabled = false;
            miStartStopService.Enabled = false;
            miSave.Enabled = false;

            // Without Refresh, Status would return the value cached at the previous read.
            _serviceController.Refresh();

            ServiceControllerStatus status = _serviceController.Status;
            string serviceStatus = "";

            switch (status)
            {
                case ServiceControllerStatus.ContinuePending:
                    serviceStatus = "Devam ettiriliyor";
                    break;
                case ServiceControllerStatus.Paused:
                    serviceStatus = "Duraklatıldı";
                    break;
                case ServiceControllerStatus.PausePending:
                    serviceStatus = "Duraklatılıyor";
                    break;
                case ServiceControllerStatus.Running:
                    serviceStatus = "Çalışıyor";

                    miOpen.Enabled = true;
                    miStartStopService.Text = "Durdur";
                    miStartStopService.Enabled = true;
                    break;
                case ServiceControllerStatus.StartPending:
                    serviceStatus = "Başlatılıyor";
                    break;
                case ServiceControllerStatus.Stopped:
                    serviceStatus = "Durduruldu";

                    miStartStopService.Text = "Başlat";
                    miStartStopService.Enabled = true;
                    miSave.Enabled = true;
                    break;
                case ServiceControllerStatus.StopPending:
                    serviceStatus = "Durduruluyor";
                    break;
            }

            // The editing groups follow the same rule as saving and are editable only while
            // Stopped.
            gbAPI.Enabled = status == ServiceControllerStatus.Stopped;
            gbSqlServer.Enabled = status == ServiceControllerStatus.Stopped;
            lblInfo.Text = $"Durum: {serviceStatus}";
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            _serviceController.Dispose();
            _timer.Stop();
            _timer.Dispose();
        }

        private void btnLoadDatabases_Click(object sender, EventArgs e)
        {
            // The checks stop at the first empty field, so each click shows at most one warning.
            if (string.IsNullOrWhiteSpace(tbSqlServerName.Text))
            {
                MessageBox.Show("Sql sunucu adı boş olamaz", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrWhiteSpace(tbSqlUsername.Text))
            {
                MessageBox.Show("Sql sunucu kullanıcı adı boş olamaz", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrWhiteSpace(tbSqlPassword.Text))
            {
                MessageBox.Show("Sql sunucu parolarsı boş olamaz", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Kept before the lists are cleared so the previous choices can be reselected among
            // the new rows.
            string oldValueSqlDatabaseVELNONIX = _config.SqlDatabaseVELNONIX;
            string oldValueSqlDatabaseLOGO = _config.SqlDatabaseLOGO;

            // Only the server and login go into _config here. They stay there even if the query
            // fails, but reach the file only through Save.
            _config.SqlServerName = tbSqlServerName.Text;
            _config.SqlUserId = tbSqlUsername.Text;
            _config.SqlPassword = tbSqlPassword.Text;

            // Cleared before connecting, so a failed connection leaves both lists empty, and Save
            // then writes empty database names.
            cbSqlDatabaseLOGO.Items.Clear();
            cbSqlDatabaseVELNONIX.Items.Clear();

            try
            {
                using (SqlConnection connection = new SqlConnection(_config.GetConnectionStringMaster()))
                {
                    connection.Open();

                    // sysdatabases lists the server's databases; the four system databases are
                    // excluded and the rest are sorted by name.
                    using (SqlCommand command = new SqlCommand("SELECT name FROM sysdatabases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb') ORDER BY name", connection))
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        int index = 0;
                        while (reader.Read())
                        {
                            cbSqlDatabaseLOGO.Items.Add(reader[0]);
                            cbSqlDatabaseVELNONIX.Items.Add(reader[0]);

                            // The first row is selected, and then any row equal to the previous
                            // name overrides it. With rows A, B, C and a previous LOGO name of B,
                            // row A sets index 0, row B matches and sets 1, and row C leaves it at
                            // 1. If the old name is absent, the first row stays selected.
                            if (cbSqlDatabaseLOGO.SelectedIndex < 0 || oldValueSqlDatabaseLOGO == reader.GetString(0))
                            {
                                cbSqlDatabaseLOGO.SelectedIndex = index;
                            }

                            if (cbSqlDatabaseVELNONIX.SelectedIndex < 0 || oldValueSqlDatabaseVELNONIX == reader.GetString(0))
                            {
                                cbSqlDatabaseVELNONIX.SelectedIndex = index;
                            }

                            index++;
                        }
                    }
                }
            }
            catch (SqlException exception)
            {
                // Only SqlException is handled here; rows read before the failure stay in the
                // lists.
                MessageBox.Show($"{exception.Message}", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo boxes use DropDownList, so only names from their lists can be chosen, and
        /// miSave reads them through SelectedItem. nudPort allows 1000 to 65535 and defaults to
        /// 5000.
        /// </summary>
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
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbAPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.gbSqlServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(393, 24);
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
            this.miOpen.Size = new System.Drawing.Size(180, 22);
            this.miOpen.Text = "Aç";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // miStartStopService
            // 
            this.miStartStopService.Enabled = false;
            this.miStartStopService.Name = "miStartStopService";
            this.miStartStopService.Size = new System.Drawing.Size(180, 22);
            this.miStartStopService.Text = "Servisi Başlat";
            this.miStartStopService.Click += new System.EventHandler(this.miStartStopService_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.Size = new System.Drawing.Size(180, 22);
            this.miSave.Text = "Kaydet";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 340);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(393, 22);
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
            this.gbAPI.Controls.Add(this.nudPort);
            this.gbAPI.Controls.Add(this.lblPort);
            this.gbAPI.Enabled = false;
            this.gbAPI.Location = new System.Drawing.Point(14, 33);
            this.gbAPI.Name = "gbAPI";
            this.gbAPI.Size = new System.Drawing.Size(367, 63);
            this.gbAPI.TabIndex = 2;
            this.gbAPI.TabStop = false;
            this.gbAPI.Text = "API";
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
            this.nudPort.Size = new System.Drawing.Size(120, 20);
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
            this.gbSqlServer.Location = new System.Drawing.Point(14, 106);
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
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 362);
            this.Controls.Add(this.gbSqlServer);
            this.Controls.Add(this.gbAPI);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayarlar";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbAPI.ResumeLayout(false);
            this.gbAPI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.gbSqlServer.ResumeLayout(false);
            this.gbSqlServer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
