using DevExpress.XtraEditors;
using SOLRETOR.SELNOTIA.UI.Reports;

namespace SOLRETOR.SELNOTIA.UI
{
    /// <summary>
    /// The program's main window: opens the report designs and the printer-job agent.
    /// </summary>
    public partial class AnaForm : XtraForm
    {
        private YaziciGorevForm _yaziciGorevForm;

        public AnaForm()
        {
            InitializeComponent();
        }

        private void BtnRaporlar_Click(object sender, EventArgs e)
        {
            using var frm = new RaporListesiForm();
            frm.ShowDialog(this);
        }

        private void BtnYaziciGorevleri_Click(object sender, EventArgs e)
        {
            // One agent at a time: a closed one is opened anew, an open or hidden one is brought back.
            if (_yaziciGorevForm == null || _yaziciGorevForm.IsDisposed)
            {
                _yaziciGorevForm = new YaziciGorevForm();
            }

            _yaziciGorevForm.ShowInTaskbar = true;
            _yaziciGorevForm.Show();
            _yaziciGorevForm.Activate();
        }
    }
}
