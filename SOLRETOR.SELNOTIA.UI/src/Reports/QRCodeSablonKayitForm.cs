/*
 * Lets the user write and save the QR code template of one report. InitModel or InitDataTable must
 * be called first: it stores the report name, gets the KareBarkod field names and the data field
 * names through QRCodeHelper, and fills the two combo boxes. Choosing a number loads that number's
 * stored template into the text box, and the Add button puts a <#field#> marker at the cursor.
 * Saving checks the markers against the known data fields, then adds a new record or updates the
 * loaded one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.UI.Reports
{
    /// <summary>
    /// QRCode kayıt formu
    /// </summary>
    public partial class QRCodeSablonKayitForm : XtraForm
    {
        /// <summary>
        /// One unit of work per form, used both to load templates on number change and to save
        /// them.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia = Services.CreateSELNOTIAUnitOfWork();

        private string _raporAdi;

        /// <summary>
        /// KareBarkod&lt;n&gt; field names of the source, shown in CbNumara.
        /// </summary>
        private List<string> _kareBarkodAlanlari;

        /// <summary>
        /// Data field names of the source, shown in CbAlan and used to check template markers on
        /// save.
        /// </summary>
        private List<string> _veriAlanlari;

        /// <summary>
        /// Template record for the selected number, or null when none is stored yet; it decides
        /// between insert and update on save.
        /// </summary>
        private QRCodeSablonu _sablon;

        /// <summary>
        /// Kurucu metot
        /// </summary>
        public QRCodeSablonKayitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Formu verilen model türüne göre hazırlar.
        /// </summary>
        public void InitModel<T>(string raporAdi) where T : class
        {
            if (raporAdi == null)
            {
                throw new ArgumentNullException(nameof(raporAdi));
            }

            _raporAdi = raporAdi;
            Text = $"{raporAdi} - {Text}";

            var helper = new QRCodeHelper();
            _kareBarkodAlanlari = helper.ModelKareBarkodAlanlariniAl(typeof(T));
            _veriAlanlari = helper.ModelVeriAlanlariniAl(typeof(T));

            // Runs last because it reads the two lists set just above.
            NesneleriDoldur();
        }

        /// <summary>
        /// Formu verilen DataTable'a göre hazırlar.
        /// </summary>
        public void InitDataTable(string raporAdi, DataTable table)
        {
            if (raporAdi == null)
            {
                throw new ArgumentNullException(nameof(raporAdi));
            }

            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }

            _raporAdi = raporAdi;
            Text = $"{raporAdi} - {Text}";

            var helper = new QRCodeHelper();
            _kareBarkodAlanlari = helper.DataTableKareBarkodAlanlariniAl(table);
            _veriAlanlari = helper.DataTableVeriAlanlariniAl(table);

            NesneleriDoldur();
        }

        /// <summary>
        /// Nesneleri doldurur
        /// </summary>
        private void NesneleriDoldur()
        {
            // ComboBox'ları doldurun
            CbNumara.Properties.Items.Clear();
            CbAlan.Properties.Items.Clear();
            CbNumara.Properties.Items.AddRange(_kareBarkodAlanlari.ToArray());
            CbAlan.Properties.Items.AddRange(_veriAlanlari.ToArray());
            // When the list has items, selecting the first number raises
            // CbNumara_SelectedIndexChanged, which loads its stored template.
            CbNumara.SelectedIndex = 0;
            CbAlan.SelectedIndex = 0;
        }

        /// <summary>
        /// Ekle butonuna tıklandı
        /// </summary>
        private void BtnEkle_Click(object sender, EventArgs e)
        {
            if (CbAlan.SelectedIndex >= 0)
            {
                var secilenAlan = CbAlan.SelectedItem.ToString();
                var eklenecekAlanAdi = QRCodeHelper.AlanDesenOnEki + secilenAlan + QRCodeHelper.AlanDesenSonEki;
                // The caret position is kept before Text is replaced so the caret can be put back
                // after the inserted marker; for example, caret 5 plus the 6-character "<#Ad#>"
                // gives 11.
                var i = TxtYazi.SelectionStart;
                TxtYazi.Text = TxtYazi.Text.Insert(TxtYazi.SelectionStart, eklenecekAlanAdi);
                TxtYazi.Select(i + eklenecekAlanAdi.Length, 0);
                TxtYazi.Focus();
            }
        }

        /// <summary>
        /// Kaydet butonuna tıklandı
        /// </summary>
        private void BtnKaydet_Click(object sender, EventArgs e)
        {
            var helper = new QRCodeHelper();
            var hatalar = helper.HataliVeriAlanlari(TxtYazi.Text, _veriAlanlari);
            if (hatalar.Count > 0)
            {
                // Puts each bad marker on its own indented line of the message.
                var hataMesaji = "\n\t- " + string.Join("\n\t- ", hatalar);
                if (XtraMessageBox.Show($"Bozuk veri alanları bulundu:{hataMesaji}\nYine de kaydetmek istiyor musunuz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            try
            {
                // Null means CbNumara_SelectedIndexChanged found no record for this report and
                // number.
                if (_sablon == null)
                {
                    // The number comes from the selected field name with its prefix cut off, so
                    // "KareBarkod3" gives 3.
                    _sablon = new QRCodeSablonu()
                    {
                        RaporAdi = _raporAdi,
                        No = Convert.ToInt16(CbNumara.SelectedItem.ToString().Substring(QRCodeHelper.KareBarkodAlanOnEki.Length)),
                        Sablon = TxtYazi.Text
                    };
                    _selnotia.QRCodeSablonuDb.Ekle(_sablon);
                }
                else
                {
                    _sablon.Sablon = TxtYazi.Text;
                    _selnotia.QRCodeSablonuDb.Guncelle(_sablon);
                }
                // Commits the queued insert or update; until this call nothing is written.
                _selnotia.SaveChanges();

                XtraMessageBox.Show($"Şablon kaydedildi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult closes a form shown as a dialog and reports success to the
                // caller.
                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                // On any failure the message is shown and the form stays open, so the user can
                // retry.
                XtraMessageBox.Show(exception.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Kapat butonuna tıklandı
        /// </summary>
        private void BtnKapat_Click(object sender, EventArgs e)
        {
           Close();
        }

        /// <summary>
        /// QRCode numara değiştiğinde
        /// </summary>
        private void CbNumara_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbNumara.SelectedItem != null)
            {
                // Same prefix stripping as on save, so "KareBarkod2" looks up template number 2 of
                // this report.
                var no = Convert.ToInt16(CbNumara.SelectedItem.ToString().Substring(QRCodeHelper.KareBarkodAlanOnEki.Length));
                _sablon = _selnotia.QRCodeSablonuDb.RaporAdiVeNoIleBul(_raporAdi, no);
                TxtYazi.Text = _sablon == null ? string.Empty : _sablon.Sablon;
            }
        }
    }
}
