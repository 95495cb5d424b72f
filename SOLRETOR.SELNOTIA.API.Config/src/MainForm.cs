/*
 * A Windows Forms editor for the settings of a Windows service. It shows the service's state,
 * starts and stops it, lists the databases on a SQL server and shows the service's log files. Two
 * config objects are loaded into the controls by InitializeComponents, copied back from the
 * controls by miSave_Click and then written to disk. A one-second UI timer polls the service
 * status and allows editing and saving only while the service is stopped. The log tab lists the
 * .txt files under the Logs folder; a FileSystemWatcher rebuilds that list when files are added,
 * renamed or deleted, and rereads the selected file when any of them changes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace SOLRETOR.SELNOTIA.API.Config
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// ServiceController looks the service up by this name, so it must match the name the
        /// service is installed under.
        /// </summary>
        private const string SERVICE_NAME = "SOLRETOR_SELNOTIA_API";

        /// <summary>
        /// Shared by the timer and the start/stop handler, and refreshed on every tick so that
        /// Status is current.
        /// </summary>
        private readonly ServiceController _serviceController;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can change controls
        /// directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer;
        private readonly AppConfigManager _appConfig = new AppConfigManager();
        private readonly SELNOTIAConfigManager _selnotiaConfig = new SELNOTIAConfigManager();
        /// <summary>
        /// Null until the first LoadLogs call, and replaced on every later call.
        /// </summary>
        private FileSystemWatcher _logFileWatcher;

        public MainForm()
        {
            // The designer controls must exist before InitializeComponents writes the config
            // values into them.
            InitializeComponent();

            _serviceController = new ServiceController(SERVICE_NAME);
            _timer = new System.Windows.Forms.Timer();
            _timer.Tick += _timer_OnTick;
            _timer.Interval = 1000;
            // The first tick comes one second after start. Until then the designer defaults apply:
            // the group boxes are disabled and the start/stop item is off.
            _timer.Start();

            InitializeComponents();
        }

        private void InitializeComponents()
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside the
            // designer range of 1000–65535, so a stored port outside that range fails here.
            nudPort.Value = _appConfig.Port;

            txtLisansSunucuIp.Text = _selnotiaConfig.LisansSunucuIp;
            nudLisansSunucuPort.Value = _selnotiaConfig.LisansSunucuPort;

            TxtDesktopExeFilePath.Text = _selnotiaConfig.DesktopExeFilePath;

            tbSqlServerName.Text = _selnotiaConfig.DataSource;
            tbSqlUsername.Text = _selnotiaConfig.UserId;
            tbSqlPassword.Text = _selnotiaConfig.Password;

            // The saved name is added only when the list is empty, so a later call does not add it
            // twice. For example, after btnLoadDatabases fills 5 names, starting the service calls
            // this again; Count is 5, so the list is kept.
            if (!string.IsNullOrWhiteSpace(_selnotiaConfig.ERPVeritabaniAdi) && cbSqlDatabaseLOGO.Items.Count == 0)
            {
                cbSqlDatabaseLOGO.Items.Add(_selnotiaConfig.ERPVeritabaniAdi);
                cbSqlDatabaseLOGO.SelectedIndex = 0;
            }

            if (!string.IsNullOrWhiteSpace(_selnotiaConfig.SELNOTIAVeritabaniAdi) && cbSqlDatabaseSELNOTIA.Items.Count == 0)
            {
                cbSqlDatabaseSELNOTIA.Items.Add(_selnotiaConfig.SELNOTIAVeritabaniAdi);
                cbSqlDatabaseSELNOTIA.SelectedIndex = 0;
            }           

            TbVELNONIXApiHost.Text = _selnotiaConfig.VELNONIXApiHost;
            TbVELNONIXApiAuthToken.Text = _selnotiaConfig.VELNONIXApiAuthToken;

            LoadLogs();
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = $"http://127.0.0.1:{_appConfig.Port}",
                UseShellExecute = true
            });
        }

        /// <summary>
        /// Start and stop only act from Running or Stopped; in pending or paused states a click
        /// does nothing. Each branch waits on the UI thread for up to 30 seconds.
        /// </summary>
        private void miStartStopService_Click(object sender, EventArgs e)
        {
            try
            {
                if (_serviceController.Status == ServiceControllerStatus.Running)
                {
                    _serviceController.Stop();
                    // This waits on the UI thread for a limited time, so the form does not respond
                    // until the service reaches the state or the wait times out.
                    _serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
                else if (_serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    // Before starting, the controls are refilled from the in-memory config
                    // objects, so unsaved edits shown in the form are replaced and the log list is
                    // reloaded.
                    InitializeComponents();
                    _serviceController.Start();
                    _serviceController.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            // miSave is enabled only while the service is stopped, so settings are written only
            // when the service is not running.
            _appConfig.Port = (int)nudPort.Value;

            _selnotiaConfig.LisansSunucuIp = txtLisansSunucuIp.Text;
            _selnotiaConfig.LisansSunucuPort = (int)nudLisansSunucuPort.Value;

            _selnotiaConfig.DesktopExeFilePath = TxtDesktopExeFilePath.Text;

            _selnotiaConfig.DataSource = tbSqlServerName.Text;
            _selnotiaConfig.UserId = tbSqlUsername.Text;
            _selnotiaConfig.Password = tbSqlPassword.Text;
            // The LOGO box is a DropDownList, so only listed names can be chosen; when nothing is
            // selected SelectedItem is null and an empty string is stored.
            _selnotiaConfig.ERPVeritabaniAdi = (string)cbSqlDatabaseLOGO.SelectedItem ?? string.Empty;
            // The SELNOTIA box is editable, so its Text is saved. That can be a typed name that is not
            // in the list.
            _selnotiaConfig.SELNOTIAVeritabaniAdi = cbSqlDatabaseSELNOTIA.Text;

            _selnotiaConfig.VELNONIXApiHost = TbVELNONIXApiHost.Text;
            _selnotiaConfig.VELNONIXApiAuthToken = TbVELNONIXApiAuthToken.Text;

            // Both files are written on every save, even when only one group of fields was
            // changed.
            _appConfig.WriteFile();
            _selnotiaConfig.WriteFile();

            MessageBox.Show("Kaydedildi", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Each tick first turns all three menu items off and then turns on only those the current
        /// state allows. For example, in StartPending the label reads "Başlatılıyor" and every item
        /// and group box stays disabled until Running or Stopped is seen.
        /// </summary>
        private void _timer_OnTick(object sender, EventArgs e)
        {
            miOpen.Enabled = false;
            miStartStopService.Enabled = false;
            miSave.Enabled = false;

            // Without Refresh, Status would return the value cached from the last query rather
            // than the service's current state.
            _serviceController.Refresh();
            var serviceStatus = _serviceController.Status;
            var serviceStatusText = "";
            switch (serviceStatus)
            {
                case ServiceControllerStatus.ContinuePending:
                    serviceStatusText = "Devam ettiriliyor";
                    break;
                case ServiceControllerStatus.Paused:
                    serviceStatusText = "Duraklatıldı";
                    break;
                case ServiceControllerStatus.PausePending:
                    serviceStatusText = "Duraklatılıyor";
                    break;
                case ServiceControllerStatus.Running:
                    serviceStatusText = "Çalışıyor";
                    miOpen.Enabled = true;
                    miStartStopService.Text = "Durdur";
                    miStartStopService.Enabled = true;
                    break;
                case ServiceControllerStatus.StartPending:
                    serviceStatusText = "Başlatılıyor";
                    break;
                case ServiceControllerStatus.Stopped:
                    serviceStatusText = "Durduruldu";
                    miStartStopService.Text = "Başlat";
                    miStartStopService.Enabled = true;
                    miSave.Enabled = true;
                    break;
                case ServiceControllerStatus.StopPending:
                    serviceStatusText = "Durduruluyor";
                    break;
                default:
                    break;
            }
            // The group boxes follow the same rule as miSave: they are editable only while the
            // service is Stopped.
            gbAPI.Enabled = serviceStatus == ServiceControllerStatus.Stopped;
            gbSqlServer.Enabled = serviceStatus == ServiceControllerStatus.Stopped;
            GbVELNONIX.Enabled = serviceStatus == ServiceControllerStatus.Stopped;


            lblInfo.Text = $"Durum: {serviceStatusText}";
        }

        private void BtnDesktopExeFilePath_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                Filter = "Uygulama | *.exe"
            };
            // Cancelling the dialog leaves the existing path unchanged.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                TxtDesktopExeFilePath.Text = ofd.FileName;
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The watcher is disposed first so that it stops posting work to the form as it
            // closes.
            _logFileWatcher?.Dispose();
            _serviceController.Dispose();
            _timer.Stop();
            _timer.Dispose();
        }

        /// <summary>
        /// All three connection fields must be filled before any connection is attempted; the first
        /// empty field stops the method with a warning.
        /// </summary>
        private void btnLoadDatabases_Click(object sender, EventArgs e)
        {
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

            // These are the last loaded or saved names, not the current combo selections; they are
            // used to reselect those databases after the lists are refilled.
            var SELNOTIAVeritabaniAdi = _selnotiaConfig.SELNOTIAVeritabaniAdi;
            var ERPVeritabaniAdi = _selnotiaConfig.ERPVeritabaniAdi;

            // The values are set on the in-memory config object so that GetConnectionStringMaster
            // uses them. They reach disk only when miSave_Click runs.
            _selnotiaConfig.DataSource = tbSqlServerName.Text;
            _selnotiaConfig.UserId = tbSqlUsername.Text;
            _selnotiaConfig.Password = tbSqlPassword.Text;

            cbSqlDatabaseLOGO.Items.Clear();
            cbSqlDatabaseSELNOTIA.Items.Clear();
            // The SELNOTIA box can be typed into, so clearing its items does not clear its text. The
            // text is reset on its own.
            cbSqlDatabaseSELNOTIA.Text = string.Empty;

            try
            {
                using (var conn = new SqlConnection(_selnotiaConfig.GetConnectionStringMaster()))
                {
                    conn.Open();
                    // The four system databases are left out and the rest are listed by name.
                    using (var cmd = new SqlCommand("SELECT name FROM sysdatabases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb') ORDER BY name", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        int i = 0;
                        while (reader.Read())
                        {
                            cbSqlDatabaseLOGO.Items.Add(reader[0]);
                            cbSqlDatabaseSELNOTIA.Items.Add(reader[0]);
                            // The first row is selected at first, and the selection moves to a
                            // later row whose name matches the saved one. Example: rows A, B, C
                            // with saved name B give i=0 → A, i=1 → B, and i=2 leaves B. With no
                            // match, A stays selected.
                            if (cbSqlDatabaseLOGO.SelectedIndex < 0 || ERPVeritabaniAdi == reader.GetString(0))
                            {
                                cbSqlDatabaseLOGO.SelectedIndex = i;
                            }
                            if (cbSqlDatabaseSELNOTIA.SelectedIndex < 0 || SELNOTIAVeritabaniAdi == reader.GetString(0))
                            {
                                cbSqlDatabaseSELNOTIA.SelectedIndex = i;
                            }
                            i++;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here, and rows read before the error stay in the
                // lists.
                MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The list is rebuilt from scratch and the last file in Directory.GetFiles order is
        /// selected, which raises SelectedIndexChanged and shows that file's contents.
        /// </summary>
        private void LoadLogs()
        {

            ComboBoxDosya.Items.Clear();

            var logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            // Eğer Logs klasörü yoksa oluştur
            if (!Directory.Exists(logFolder))
            {
                Directory.CreateDirectory(logFolder);
            }

            // The watcher is recreated on every call, and this method itself runs on every create,
            // rename or delete event.
            WatchLogFile(logFolder);

            foreach (var item in Directory.GetFiles(logFolder, "*.txt"))
            {
                var fileName = Path.GetFileName(item);
                ComboBoxDosya.Items.Add(fileName);
            }

            if (ComboBoxDosya.Items.Count > 0) { ComboBoxDosya.SelectedIndex = ComboBoxDosya.Items.Count - 1; }
        }
        private void ComboBoxDosya_SelectedIndexChanged(object sender, EventArgs e)
        {
            var fileName = (string)ComboBoxDosya.SelectedItem;
            ReadLogFile(fileName);
        }

        private void WatchLogFile(string logFolder)
        {
            _logFileWatcher?.Dispose();

            _logFileWatcher = new FileSystemWatcher(logFolder);
            _logFileWatcher.Filter = "*.txt";
            // Created, Renamed and Deleted share one handler because each of them changes which
            // files exist, so the list is rebuilt.
            _logFileWatcher.Created += _logFileWatcher_Deleted;
            _logFileWatcher.Changed += _logFileWatcher_Changed;
            _logFileWatcher.Renamed += _logFileWatcher_Deleted;
            _logFileWatcher.Deleted += _logFileWatcher_Deleted;

            _logFileWatcher.EnableRaisingEvents = true;
        }

        private void _logFileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Watcher events are raised on a thread-pool thread. BeginInvoke runs the handler
            // again on the UI thread without making the watcher wait.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<object, FileSystemEventArgs>(_logFileWatcher_Changed), new object[] { sender, e });
            }
            else
            {
                // A change to any .txt file rereads the file selected in the list, which may not
                // be the file that changed.
                var fileName = (string)ComboBoxDosya.SelectedItem;
                ReadLogFile(fileName);
            }
        }

        private void _logFileWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<object, FileSystemEventArgs>(_logFileWatcher_Deleted), new object[] { sender, e });
            }
            else
            {
                LoadLogs();
            }
        }

        private void ReadLogFile(string fileName)
        {
            // This covers a null SelectedItem, which happens when the list is empty.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", fileName);
            var allLines = new string[] { };
            // FileShare.ReadWrite lets the file be opened while another process still has it open
            // for writing.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8))
            {
                // Splitting on Environment.NewLine with RemoveEmptyEntries drops blank lines, so
                // the 500-line limit counts only non-empty lines.
                allLines = sr.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            }

            var text = string.Empty;
            var logSayisi = 500;
            if (allLines.Length > logSayisi)
            {
                text = string.Join(Environment.NewLine, allLines.Skip(allLines.Length - logSayisi));
            }
            else
            {
                text = string.Join(Environment.NewLine, allLines);
            }

            RTBLogs.Text = text;

            // Moving the caret to the end and scrolling to it brings the newest lines into view.
            RTBLogs.Select(RTBLogs.Text.Length, 0);
            RTBLogs.ScrollToCaret();
        }
        private void BtnLogsYenile_Click(object sender, EventArgs e)
        {
            // Returns quietly when no file is selected, for example when the Logs folder has no
            // .txt files.
            if (ComboBoxDosya.SelectedItem == null)
            {
                return;
            }
            var fileName = (string)ComboBoxDosya.SelectedItem;
            ReadLogFile(fileName);
        }
    }
}
