using System.Drawing.Printing;
using DevExpress.XtraEditors;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Reports;

namespace SOLRETOR.SELNOTIA.UI.Reports
{
    /// <summary>
    /// Edits one report design: its name, its printer and its layout, loaded from a report layout
    /// file (.repx) made in a report designer. DevExpress' visual designer is not part of this
    /// build. Closes with OK once the design is saved.
    /// </summary>
    public partial class ReportDesignerForm : XtraForm
    {
        private readonly SELNOTIAUnitOfWork _selnotia = Services.CreateSELNOTIAUnitOfWork();

        private readonly ReportProvider _reportProvider;

        private readonly RaporTasarimi _tasarim;

        /// <summary>
        /// Opens the stored design with the given id.
        /// </summary>
        public ReportDesignerForm(int id, ReportProvider reportProvider)
        {
            _reportProvider = reportProvider;
            _tasarim = _selnotia.RaporTasarimiDb.IdIleBul(id)
                ?? throw new InvalidOperationException("Tasarım bulunamadı. Id: " + id);

            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Starts a new design of the provider's report type under the given name; nothing is
        /// stored until it is saved.
        /// </summary>
        public ReportDesignerForm(ReportProvider reportProvider, string ad)
        {
            _reportProvider = reportProvider;
            _tasarim = new RaporTasarimi { Ad = ad, Tur = reportProvider.DesignType };

            InitializeComponent();
            Init();
        }

        private void Init()
        {
            Text = _reportProvider.ReportName + " - " + _tasarim.Ad;
            TeAd.Text = _tasarim.Ad;

            foreach (string yazici in PrinterSettings.InstalledPrinters)
            {
                CbYazici.Properties.Items.Add(yazici);
            }
            CbYazici.Text = _tasarim.Yazici;

            TasarimDurumunuGoster();
        }

        private void TasarimDurumunuGoster()
        {
            LblTasarim.Text = _tasarim.Data == null
                ? "Tasarım yüklenmedi"
                : $"Tasarım: {_tasarim.Data.Length:N0} bayt";
            BtnDisaAktar.Enabled = _tasarim.Data != null;
        }

        private void BtnYukle_Click(object sender, EventArgs e)
        {
            using var ofd = new OpenFileDialog { Filter = "Rapor tasarımı (*.repx)|*.repx|Tüm dosyalar (*.*)|*.*" };
            if (ofd.ShowDialog(this) != DialogResult.OK)
                return;

            _tasarim.Data = File.ReadAllBytes(ofd.FileName);
            TasarimDurumunuGoster();
        }

        private void BtnDisaAktar_Click(object sender, EventArgs e)
        {
            using var sfd = new SaveFileDialog { Filter = "Rapor tasarımı (*.repx)|*.repx", FileName = _tasarim.Ad + ".repx" };
            if (sfd.ShowDialog(this) != DialogResult.OK)
                return;

            File.WriteAllBytes(sfd.FileName, _tasarim.Data);
        }

        private void BtnQRCodeSablonu_Click(object sender, EventArgs e)
        {
            // Templates are saved under the report's name, the name RaporYazdir fills them by.
            using var form = new QRCodeHelper().InitKareBarkodKayitForm(_reportProvider.ReportName, _reportProvider.CreateEmptyReportData());
            form.ShowDialog(this);
        }

        private void BtnKaydet_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TeAd.Text))
            {
                this.ShowWarning("Rapor adı boş olamaz");
                return;
            }

            // The design list leaves out designs without a layout, so one is required.
            if (_tasarim.Data == null)
            {
                this.ShowWarning("Tasarım yüklenmedi");
                return;
            }

            _tasarim.Ad = TeAd.Text;
            _tasarim.Yazici = CbYazici.Text;

            if (_tasarim.Id == 0)
                _selnotia.RaporTasarimiDb.Ekle(_tasarim);
            else
                _selnotia.RaporTasarimiDb.Guncelle(_tasarim);
            _selnotia.SaveChanges();

            DialogResult = DialogResult.OK;
        }

        private void ReportDesignerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _selnotia.Dispose();
        }
    }
}
