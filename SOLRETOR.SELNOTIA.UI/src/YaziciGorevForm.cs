/*
 * Polls the database every three seconds for print jobs queued for one chosen printer terminal,
 * prints each job's report design and marks the job printed, logging progress to an on-screen
 * list. The constructor fills the terminal combo box, and Load starts polling at once when a
 * terminal name was saved earlier. Start and stop toggle the timer, and only one tick works
 * through jobs at a time. The form can hide to the tray icon, and it disposes the shared unit of
 * work when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.UI.Reports;

namespace SOLRETOR.SELNOTIA.UI
{
    public class YaziciGorevForm : XtraForm
    {
        /// <summary>
        /// Upper bound on log lines kept in LbIslemler; IslemEkle drops the oldest line once a new
        /// one pushes the count past this.
        /// </summary>
        private const int MaksimumIslem = 50;
        /// <summary>
        /// Set while a tick is working through jobs, so a tick that arrives before the previous one
        /// finishes returns at once instead of printing the same jobs again.
        /// </summary>
        private volatile bool _yazdirmaIslemiBasladi;
        private readonly bool _autoHide;
        private IContainer components;
        private ListBoxControl LbIslemler;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private SimpleButton BtnBaslatDurdur;
        private SimpleButton BtnGizle;
        private NotifyIcon NotifyIcon1;
        private ContextMenuStrip NotifyIconContextMenu;
        private ToolStripMenuItem MenuBtnAc;
        private ToolStripMenuItem MenuBtnCikis;
        private Timer TimerGorevKontrol;
        private ImageComboBoxEdit CbTerminal;
        /// <summary>
        /// One unit of work is shared by every tick and save for the form's whole lifetime; it is
        /// disposed in FormClosing.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia = Services.CreateSELNOTIAUnitOfWork();
        private readonly ILogger _logger = Services.LoggerFactory.CreateLogger<YazdirmaGorevi>();
        private readonly UIConfig _uiConfig = UIConfig.Read();
        public YaziciGorevForm(bool autoHide = false)
        {
            InitializeComponent();
            TerminalleriYukle();
            _autoHide = autoHide;
        }
        private void TerminalleriYukle()
        {
            var terminaller = _selnotia.YaziciTerminalDb.Listele();
            foreach (var term in terminaller)
            {
                CbTerminal.Properties.Items.Add(term.Ad, term, -1);
                // The index is read right after adding, so it points at this item; if several
                // terminals share the saved name, the last one wins.
                if (term.Ad == _uiConfig.TerminalAdi)
                {
                    CbTerminal.SelectedIndex = CbTerminal.Properties.Items.Count - 1;
                }
            }
        }
        private void YaziciGorevForm_Load(object sender, EventArgs e)
        {
            if (_autoHide)
            {
                ShowInTaskbar = false;
                Hide();
            }

            // Auto-start depends only on a saved name; if that name matched no terminal, nothing
            // is selected and Baslat shows its warning instead.
            if (!string.IsNullOrWhiteSpace(_uiConfig.TerminalAdi))
            {
                Baslat();
            }
        }

        private void BtnBaslatDurdur_Click(object sender, EventArgs e)
        {
            if (TimerGorevKontrol.Enabled)
            {
                Durdur();
            }
            else
            {
                Baslat();
            }
        }
        private void Baslat()
        {
            var secilenTerminal = CbTerminal.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
            if (secilenTerminal == null)
            {
                this.ShowWarning("Terminal seçmelisiniz");
                return;
            }
            var terminal = (YaziciTerminal)secilenTerminal.Value;
            // Saving the name here is what lets the next launch auto-start on the same terminal.
            _uiConfig.TerminalAdi = terminal.Ad;
            _uiConfig.Kaydet();
            BtnBaslatDurdur.Text = "Durdur";
            CbTerminal.Enabled = false;
            TimerGorevKontrol.Enabled = true;
            IslemEkle($"Yazdırma görev kontrolü '{terminal.Ad}' terminali için başladı");
            IslemEkle($"Yazdırma zaman aşım süresi (dakika): {10}");
        }

        private void Durdur()
        {
            BtnBaslatDurdur.Text = "Başlat";
            CbTerminal.Enabled = true;
            TimerGorevKontrol.Enabled = false;
            IslemEkle("Yazdırma görev kontrolü durduruldu");
        }
        private void TimerGorevKontrol_Tick(object sender, EventArgs e)
        {
            if (_yazdirmaIslemiBasladi) return;
            _yazdirmaIslemiBasladi = true;
            try
            {
                var yazdirilacakGorevler = _selnotia.YazdirmaGoreviDb.YazdirilacakGorevleriBul(_uiConfig.TerminalAdi);
                IslemEkle($"Yazdırma görev kontrolü: {yazdirilacakGorevler.Count} adet bulundu");
                foreach (var gorev in yazdirilacakGorevler)
                {
                    // Each job has its own try, so one failing job is logged and the loop goes on
                    // to the rest.
                    try
                    {
                        Yazdir(gorev);
                    }
                    catch (Exception ex)
                    {
                        IslemEkle($"Yazdırma işlemi sırasında hata oluştu. Görev Id: {gorev.Id}");
                        IslemEkle(ex.Message);
                        _logger.LogError(ex, "Yazdırma işlemi sırasında hata oluştu");
                        // A failed job gets the same flag and counter change as a printed one. If
                        // the success path had already incremented before its save failed, the
                        // counter rises twice, for example from 0 to 2.
                        gorev.Yazdirildi = true;
                        gorev.KayitStatusu++;
                        // A failed save is only logged, so it cannot break the loop over the
                        // remaining jobs.
                        try
                        {
                            _selnotia.YazdirmaGoreviDb.Guncelle(gorev);
                            _selnotia.SaveChanges();
                        }
                        catch (Exception kayitHatasi)
                        {
                            IslemEkle($"Görev durumu kaydedilemedi. Görev Id: {gorev.Id}");
                            IslemEkle(kayitHatasi.Message);
                            _logger.LogError(kayitHatasi, "Görev durumu kaydedilemedi");
                        }
                    }
                }
            }
            finally
            {
                // Cleared in finally so that polling resumes on the next tick even when finding
                // jobs throws.
                _yazdirmaIslemiBasladi = false;
            }
        }
        private void Yazdir(YazdirmaGorevi gorev)
        {
            // The exceptions thrown here propagate to the tick loop, which logs them and marks the
            // job.
            var rapor = _selnotia.RaporTasarimiDb.IdIleBul(gorev.TasarimId);
            if (rapor == null) throw new Exception("Tasarım bulunamadı");
            DevExpress.XtraReports.UI.XtraReport rprt;
            using (RaporYazdir ry = new RaporYazdir())
            {
                // The report is built inside the using block, but it is printed after RaporYazdir
                // has been disposed.
                rprt = ry.RaporUret(rapor, gorev.Parametreler);
            }
            rprt.PrinterName = rapor.Yazici;
            rprt.Print();
            // The job is marked only after Print returns, and the counter increments on each save.
            gorev.Yazdirildi = true;
            gorev.KayitStatusu++;
            _selnotia.YazdirmaGoreviDb.Guncelle(gorev);
            _selnotia.SaveChanges();
            IslemEkle($"Yazdırma görevi tamamlandı. Id: {gorev.Id}. Tür: {rapor.Tur}");
        }

        private void IslemEkle(string mesaj)
        {
            var zaman = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
            // If the selection was none (-1) or the top row (0), the same index is set again after
            // the insert, so the selection stays empty or moves to the newest line.
            var selectedIndex = LbIslemler.SelectedIndex;
            LbIslemler.Items.Insert(0, $"{zaman}: {mesaj}");
            _logger.LogDebug(mesaj);
            if (selectedIndex <= 0) LbIslemler.SelectedIndex = selectedIndex;
            // At 51 lines, RemoveAt(50) removes the oldest entry, which sits last.
            if (LbIslemler.Items.Count > MaksimumIslem) LbIslemler.Items.RemoveAt(MaksimumIslem);
        }

        private void BtnGizle_Click(object sender, EventArgs e)
        {
            ShowInTaskbar = false;
            Hide();
        }
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            ShowInTaskbar = true;
            Show();
        }

        private void MenuBtnAc_Click(object sender, EventArgs e)
        {
            ShowInTaskbar = true;
            Show();
        }
        private void MenuBtnCikis_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        private void YaziciGorevForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user asks for confirmation; the tray Exit item closes through
            // Application.Exit and skips the question.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                var secenek = this.AskQuestion("Programı kapatmak istediğinize emin misiniz?");
                if (!secenek)
                {
                    e.Cancel = true;
                    return;
                }
            }
            _selnotia.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the timer Interval of 3000 ms sets the polling period, and the tray
        /// menu is wired to Aç and Çıkış.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(YaziciGorevForm));
            LbIslemler = new ListBoxControl();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            BtnBaslatDurdur = new SimpleButton();
            BtnGizle = new SimpleButton();
            NotifyIcon1 = new NotifyIcon(components);
            NotifyIconContextMenu = new ContextMenuStrip(components);
            MenuBtnAc = new ToolStripMenuItem();
            MenuBtnCikis = new ToolStripMenuItem();
            TimerGorevKontrol = new Timer(components);
            CbTerminal = new ImageComboBoxEdit();
            ((ISupportInitialize)LbIslemler).BeginInit();
            NotifyIconContextMenu.SuspendLayout();
            ((ISupportInitialize)CbTerminal.Properties).BeginInit();
            SuspendLayout();
            // 
            // LbIslemler
            // 
            LbIslemler.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            LbIslemler.Cursor = Cursors.Default;
            LbIslemler.Location = new System.Drawing.Point(14, 38);
            LbIslemler.Margin = new Padding(3, 4, 3, 4);
            LbIslemler.Name = "LbIslemler";
            LbIslemler.Size = new System.Drawing.Size(537, 398);
            LbIslemler.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(14, 15);
            labelControl1.Margin = new Padding(3, 4, 3, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(51, 16);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "İşlemler:";
            // 
            // labelControl2
            // 
            labelControl2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelControl2.Location = new System.Drawing.Point(14, 448);
            labelControl2.Margin = new Padding(3, 4, 3, 4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(78, 16);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "Terminal Adı:";
            // 
            // BtnBaslatDurdur
            // 
            BtnBaslatDurdur.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnBaslatDurdur.Location = new System.Drawing.Point(14, 516);
            BtnBaslatDurdur.Margin = new Padding(3, 4, 3, 4);
            BtnBaslatDurdur.Name = "BtnBaslatDurdur";
            BtnBaslatDurdur.Size = new System.Drawing.Size(117, 37);
            BtnBaslatDurdur.TabIndex = 4;
            BtnBaslatDurdur.Text = "Başlat";
            BtnBaslatDurdur.Click += new EventHandler(BtnBaslatDurdur_Click);
            // 
            // BtnGizle
            // 
            BtnGizle.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnGizle.Location = new System.Drawing.Point(434, 516);
            BtnGizle.Margin = new Padding(3, 4, 3, 4);
            BtnGizle.Name = "BtnGizle";
            BtnGizle.Size = new System.Drawing.Size(117, 37);
            BtnGizle.TabIndex = 5;
            BtnGizle.Text = "Gizle";
            BtnGizle.Click += new EventHandler(BtnGizle_Click);
            // 
            // NotifyIcon1
            // 
            NotifyIcon1.ContextMenuStrip = NotifyIconContextMenu;
            NotifyIcon1.Icon = (System.Drawing.Icon)resources.GetObject("NotifyIcon1.Icon");
            NotifyIcon1.Text = "SOLRETOR SELNOTIA";
            NotifyIcon1.Visible = true;
            NotifyIcon1.DoubleClick += new EventHandler(notifyIcon1_DoubleClick);
            // 
            // NotifyIconContextMenu
            // 
            NotifyIconContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            NotifyIconContextMenu.Items.AddRange(new ToolStripItem[] { MenuBtnAc, MenuBtnCikis });
            NotifyIconContextMenu.Name = "NotifyIconContextMenu";
            NotifyIconContextMenu.Size = new System.Drawing.Size(109, 52);
            // 
            // MenuBtnAc
            // 
            MenuBtnAc.Name = "MenuBtnAc";
            MenuBtnAc.Size = new System.Drawing.Size(108, 24);
            MenuBtnAc.Text = "Aç";
            MenuBtnAc.Click += new EventHandler(MenuBtnAc_Click);
            // 
            // MenuBtnCikis
            // 
            MenuBtnCikis.Name = "MenuBtnCikis";
            MenuBtnCikis.Size = new System.Drawing.Size(108, 24);
            MenuBtnCikis.Text = "Çıkış";
            MenuBtnCikis.Click += new EventHandler(MenuBtnCikis_Click);
            // 
            // TimerGorevKontrol
            // 
            TimerGorevKontrol.Interval = 3000;
            TimerGorevKontrol.Tick += new EventHandler(TimerGorevKontrol_Tick);
            // 
            // CbTerminal
            // 
            CbTerminal.Location = new System.Drawing.Point(14, 471);
            CbTerminal.Name = "CbTerminal";
            CbTerminal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            CbTerminal.Size = new System.Drawing.Size(273, 22);
            CbTerminal.TabIndex = 6;
            // 
            // YaziciGorevForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(565, 567);
            Controls.Add(CbTerminal);
            Controls.Add(BtnGizle);
            Controls.Add(BtnBaslatDurdur);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Controls.Add(LbIslemler);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "YaziciGorevForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Yazıcı Görevleri";
            FormClosing += new FormClosingEventHandler(YaziciGorevForm_FormClosing);
            Load += new EventHandler(YaziciGorevForm_Load);
            ((ISupportInitialize)LbIslemler).EndInit();
            NotifyIconContextMenu.ResumeLayout(false);
            ((ISupportInitialize)CbTerminal.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
