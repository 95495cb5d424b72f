/*
 * Lets the user edit the API's configuration through ConfigManager, start or stop its Windows
 * service, and read its log files. The constructor builds the controls and starts a one-second
 * timer, then InitializeComponents copies the stored settings into the controls, lists the log
 * files and adds the executable's version to the title. Each tick polls the service status and
 * enables the settings and Save only while the service is stopped. Save copies the controls back
 * into the shared config and writes the file. A FileSystemWatcher on the Logs folder rebuilds the
 * file list or rereads the selected file, showing its last 500 lines and collecting its ERR
 * entries on the error tab.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SOLRETOR.VELNONIX.API.Config
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Service the timer polls and the menu starts or stops.
        /// </summary>
        private const string SERVICE_NAME = "SOLRETOR_VELNONIX_NG_API";
        private const string CONFIG_FILE_NAME = "appsettings.json";
        /// <summary>
        /// Looked up in this program's base directory to read the version shown in the title bar.
        /// </summary>
        private const string VELNONIX_API_EXE_NAME = "SOLRETOR.VELNONIX.API.exe";

        /// <summary>
        /// Shared by startup loading, Save and the database listing; the listing writes credentials
        /// into it, but they reach disk only through WriteFile in MiSave_Click.
        /// </summary>
        private readonly ConfigManager _config = new ConfigManager(CONFIG_FILE_NAME);
        private readonly ServiceController _serviceController;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so its handler updates controls directly.
        /// </summary>
        private readonly Timer _timer;

        /// <summary>
        /// Replaced on every LoadLogs call, and the previous watcher is disposed first.
        /// </summary>
        private FileSystemWatcher _logFileWatcher;

        public MainForm()
        {
            InitializeComponent();
            // A Windows Forms timer ticks only while messages are pumped, so the first tick comes
            // after construction or during a message box shown by SetVelnonixApiVersion.
            _serviceController = new ServiceController(SERVICE_NAME);
            _timer = new Timer();
            _timer.Tick += _timer_OnTick;
            _timer.Interval = 1000;
            _timer.Start();
            InitializeComponents();
        }

        /// <summary>
        /// Runs at startup and again before each service start from the menu, so unsaved edits in
        /// the controls are replaced by the values held in _config. NumericUpDown.Value throws for
        /// values outside 1000–65535, so a stored port such as 80 fails here.
        /// </summary>
        private void InitializeComponents()
        {
            _config.ReadFileIfExists();

            nudPort.Value = _config.Port;
            txtLisansSunucuIp.Text = _config.LisansSunucuIp;
            nudLisansSunucuPort.Value = _config.LisansSunucuPort;
            tbSqlServerName.Text = _config.SqlServerName;
            tbSqlUsername.Text = _config.SqlUserId;
            tbSqlPassword.Text = _config.SqlPassword;

            // Both combos are drop-down lists, so the stored name is added as the only item to
            // make it visible before any list is loaded; the empty check keeps a list loaded with
            // the button intact when this method runs again.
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

            LoadLogs();
            SetVelnonixApiVersion();
        }

        /// <summary>
        /// Shows the version part before '+', so a ProductVersion of "1.2.3+abc" adds " - 1.2.3";
        /// on failure a message box shows the full exception and the form still opens.
        /// </summary>
        private void SetVelnonixApiVersion()
        {
            try
            {
                var result = GetVelnonixApiVersion();
                Text += " - " + result[0];
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Throws FileNotFoundException when the executable is missing; element 0 of the result is
        /// the version without the part after '+'.
        /// </summary>
        private string[] GetVelnonixApiVersion()
        {
            var velnonixApiFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, VELNONIX_API_EXE_NAME);
            if (!File.Exists(velnonixApiFilePath))
            {
                throw new FileNotFoundException("VELNONIX API dosyası bulunamadı: " + velnonixApiFilePath);
            }

            return FileVersionInfo.GetVersionInfo(velnonixApiFilePath).ProductVersion.Split('+');
        }

        /// <summary>
        /// Enabled only while the service is running; it uses the port held in _config, not an
        /// unsaved value in nudPort.
        /// </summary>
        private void MiOpen_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = $"http://127.0.0.1:{_config.Port}",
                UseShellExecute = true
            });
        }

        /// <summary>
        /// Acts only in the Running or Stopped state; in pending or paused states a click does
        /// nothing. Errors, including a WaitForStatus timeout, are shown as a message box.
        /// </summary>
        private void MiStartStopService_Click(object sender, EventArgs e)
        {
            try
            {
                if (_serviceController.Status == ServiceControllerStatus.Running)
                {
                    _serviceController.Stop();
                    // Blocks the UI thread until the service reports the target state or 30 seconds
                    // pass; the timer does not tick meanwhile.
                    _serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
                else if (_serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    // Reloads the config and refreshes the controls before the service starts.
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

        /// <summary>
        /// Enabled only while the service is stopped. No database selection is saved as an empty
        /// string, and a WriteFile failure is not caught here.
        /// </summary>
        private void MiSave_Click(object sender, EventArgs e)
        {
            _config.Port = (int)nudPort.Value;
            _config.LisansSunucuIp = txtLisansSunucuIp.Text;
            _config.LisansSunucuPort = (int)nudLisansSunucuPort.Value;
            _config.SqlServerName = tbSqlServerName.Text;
            _config.SqlUserId = tbSqlUsername.Text;
            _config.SqlPassword = tbSqlPassword.Text;
            _config.SqlDatabaseLOGO = (string) cbSqlDatabaseLOGO.SelectedItem ?? string.Empty;
            _config.SqlDatabaseVELNONIX = (string) cbSqlDatabaseVELNONIX.SelectedItem ?? string.Empty;
            _config.WriteFile();

            MessageBox.Show("Kaydedildi", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Every tick first disables all three menu items, then re-enables them by state: Running
        /// allows Open and Stop, Stopped allows Start and Save, and every other state leaves them
        /// disabled.
        /// </summary>
        private void _timer_OnTick(object sender, EventArgs e)
        {
            miOpen.Enabled = false;
            miStartStopService.Enabled = false;
            miSave.Enabled = false;

            // ServiceController caches Status, so Refresh is needed to see changes made since the
            // last tick.
            _serviceController.Refresh();
            var currentState = _serviceController.Status;

            var label = "";
            switch (currentState)
            {
                case ServiceControllerStatus.ContinuePending:
                    label = "Devam ettiriliyor";
                    break;
                case ServiceControllerStatus.Paused:
                    label = "Duraklatıldı";
                    break;
                case ServiceControllerStatus.PausePending:
                    label = "Duraklatılıyor";
                    break;
                case ServiceControllerStatus.Running:
                    label = "Çalışıyor";
                    miOpen.Enabled = true;
                    miStartStopService.Text = "Durdur";
                    miStartStopService.Enabled = true;
                    break;
                case ServiceControllerStatus.StartPending:
                    label = "Başlatılıyor";
                    break;
                case ServiceControllerStatus.Stopped:
                    label = "Durduruldu";
                    miStartStopService.Text = "Başlat";
                    miStartStopService.Enabled = true;
                    miSave.Enabled = true;
                    break;
                case ServiceControllerStatus.StopPending:
                    label = "Durduruluyor";
                    break;
            }

            // Settings are editable only while stopped, matching when Save is enabled.
            gbAPI.Enabled = currentState == ServiceControllerStatus.Stopped;
            gbSqlServer.Enabled = currentState == ServiceControllerStatus.Stopped;
            lblInfo.Text = "Durum: " + label;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            _serviceController.Dispose();
            _timer.Stop();
            _timer.Dispose();
        }

        /// <summary>
        /// Requires server, user and password to be non-blank. The previous names come from
        /// _config, not from the current combo selection, and both combos are cleared before
        /// connecting, so a failed connection leaves them empty.
        /// </summary>
        private void BtnLoadDatabases_Click(object sender, EventArgs e)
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

            var oldValueSqlDatabaseVELNONIX = _config.SqlDatabaseVELNONIX;
            var oldValueSqlDatabaseLOGO = _config.SqlDatabaseLOGO;

            _config.SqlServerName = tbSqlServerName.Text;
            _config.SqlUserId = tbSqlUsername.Text;
            _config.SqlPassword = tbSqlPassword.Text;
            cbSqlDatabaseLOGO.Items.Clear();
            cbSqlDatabaseVELNONIX.Items.Clear();

            try
            {
                using (var connection = new SqlConnection(_config.GetConnectionStringMaster()))
                {
                    connection.Open();

                    // System databases are excluded so only user databases can be picked for LOGO
                    // and VELNONIX.
                    using (SqlCommand command = new SqlCommand("SELECT name FROM sysdatabases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb') ORDER BY name", connection))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            int index = 0;
                            while (reader.Read())
                            {
                                cbSqlDatabaseLOGO.Items.Add(reader[0]);
                                cbSqlDatabaseVELNONIX.Items.Add(reader[0]);

                                // The first row is selected by default, and a later row whose name
                                // matches the previous value replaces it. Rows A, B, C with a
                                // previous value of "B" select A at index 0, then B at index 1; C
                                // changes nothing. If no row matches, the first row stays
                                // selected.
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
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates Logs under the base directory if needed and lists its .txt files in the order
        /// Directory.GetFiles returns. Selecting the last entry raises SelectedIndexChanged, which
        /// reads that file.
        /// </summary>
        private void LoadLogs()
        {
            CbLogDosya.Items.Clear();
            string logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            if (!Directory.Exists(logFolder))
            {
                Directory.CreateDirectory(logFolder);
            }

            WatchLogFile(logFolder);

            var files = Directory.GetFiles(logFolder, "*.txt");

            foreach (var file in files)
            {
                var name = Path.GetFileName(file);
                CbLogDosya.Items.Add(name);
            }

            if (CbLogDosya.Items.Count > 0)
            {
                CbLogDosya.SelectedIndex = CbLogDosya.Items.Count - 1;
            }
        }

        private void CbLogDosya_SelectedIndexChanged(object sender, EventArgs e)
        {
            var fileName = (string)CbLogDosya.SelectedItem;
            ReadLogFile(fileName);
        }

        /// <summary>
        /// Created, Renamed and Deleted all rebuild the file list; Changed rereads only the
        /// selected file. Watcher events arrive off the UI thread, so the handlers marshal back.
        /// </summary>
        private void WatchLogFile(string logFolder)
        {
            _logFileWatcher?.Dispose();
            _logFileWatcher = new FileSystemWatcher(logFolder);
            _logFileWatcher.Filter = "*.txt";
            _logFileWatcher.Created += _logFileWatcher_Deleted;
            _logFileWatcher.Changed += _logFileWatcher_Changed;
            _logFileWatcher.Renamed += _logFileWatcher_Deleted;
            _logFileWatcher.Deleted += _logFileWatcher_Deleted;
            _logFileWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// BeginInvoke queues this same handler on the UI thread, where InvokeRequired is false,
        /// and returns without waiting.
        /// </summary>
        private void _logFileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action<object, FileSystemEventArgs>)_logFileWatcher_Changed, sender, e);
                return;
            }

            var fileName = (string)CbLogDosya.SelectedItem;
            ReadLogFile(fileName);
        }

        /// <summary>
        /// LoadLogs disposes the watcher that raised this event and creates a new one.
        /// </summary>
        private void _logFileWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action<object, FileSystemEventArgs>)_logFileWatcher_Deleted, sender, e);
                return;
            }

            LoadLogs();
        }

        /// <summary>
        /// FileShare.ReadWrite lets the file be read while the API still has it open for writing.
        /// Empty lines are dropped by the split.
        /// </summary>
        private void ReadLogFile(string fileName)
        {
            string logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            string logFile = Path.Combine(logFolder, fileName);

            string[] lines = new string[0];
            using (var fileStream = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var streamReader = new StreamReader(fileStream, Encoding.UTF8))
            {
                lines = streamReader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            }

            var readedLines = new string[0];
            const int numOfLine = 500;
            if (lines.Length > numOfLine)
            {
                readedLines = lines.Skip(lines.Length - numOfLine).ToArray();
            }
            else
            {
                readedLines = lines;
            }

            RTBLogs.Text = string.Join(Environment.NewLine, readedLines);
            // Moves the caret to the end so the newest lines are visible.
            RTBLogs.Select(RTBLogs.Text.Length, 0);
            RTBLogs.ScrollToCaret();

            var parsedLines = ParseLogLines(readedLines);
            // Errors are counted only among the lines kept, and the tab title shows the count, for
            // example "Hatalar (3)".
            var errors = parsedLines.Where(x => x.Level == "ERR").Select(x => x.Date.ToString() + ": " + x.Message).ToList();
            TabHatalar.Text = errors.Count == 0 ? "Hatalar" : $"Hatalar ({errors.Count})";
            RTBErrors.Text = string.Join(Environment.NewLine, errors);
        }

        /// <summary>
        /// A line opens a new entry when it starts with four digits, has timestamp text up to a
        /// space and a bracketed DBG, INF, WRN or ERR level, then the message. Non-matching lines,
        /// such as a stack trace, are added to the previous entry, and lines before the first match
        /// are dropped. DateTime.Parse throws for a timestamp it cannot read, and nothing here
        /// catches it.
        /// </summary>
        List<LogData> ParseLogLines(string[] lines)
        {
            var regex = new Regex(@"^(\d{4}[^\[]*) (\[(DBG|INF|WRN|ERR)\]) (.*)");

            var sections = new List<LogData>();
            LogData logSection = null;
            foreach (var line in lines)
            {
                var m = regex.Match(line);
                if (m.Success)
                {
                    logSection = new LogData(DateTime.Parse(m.Groups[1].Value), m.Groups[3].Value, m.Groups[4].Value);
                    sections.Add(logSection);
                }
                else
                {
                    logSection?.Lines.Add(line);
                }
            }
            return sections;
        }

        /// <summary>
        /// Does nothing without a selection; otherwise it rereads the file on demand in addition to
        /// the watcher.
        /// </summary>
        private void BtnLogsYenile_Click(object sender, EventArgs e)
        {
            if (CbLogDosya.SelectedItem == null)
            {
                return;
            }

            var fileName = (string)CbLogDosya.SelectedItem;
            ReadLogFile(fileName);
        }
    }
}
