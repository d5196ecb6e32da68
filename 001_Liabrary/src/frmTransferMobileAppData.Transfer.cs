using System;
using System.Windows.Forms;

namespace Liabrary
{
    /// <summary>
    /// The parts of frmTransferMobileAppData that its other pieces call but do not hold:
    /// the constructor, the dates and messages shared by the transfers, the connection to the
    /// mobile app's MySQL database and the button that runs the transfers.
    /// </summary>
    public partial class frmTransferMobileAppData : BaseForm
    {
        // Period of the registers and outstanding lists, and the date stock is counted up to.
        private DateTime FDate;
        private DateTime TDate;
        private DateTime AsonDate;

        // Each transfer appends its outcome; shown once the transfers have run.
        private string SuccessMsg = "";

        // The mobile app's MySQL database, named by the setting read into GlobalVars.
        private string connString
        {
            get { return GlobalVars.gMySqlConnString; }
        }

        public frmTransferMobileAppData()
        {
            InitializeComponent();
            txtFDate.Text = GlobalVars.FyStartDate.ToString("dd/MM/yyyy");
            txtTDate.Text = GlobalVars.FyEndDate.ToString("dd/MM/yyyy");
            txtAsOnDate.Text = DateTime.Today.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// The caller the transfers name ("for the caller to show", "the caller still sees the
        /// failure"): each transfer of this program's kind (General) in the order of the pieces,
        /// then the collected SuccessMsg once. A transfer's failure is shown by the transfer and
        /// stops the ones after it.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            SuccessMsg = "";
            TranferGeneralSaleReg();
            TranferGeneralPurcReg();
            TransferAnnexuer();
            TransferAccountMasterData();
            TransferProductMasterData_General();
            TransferSaleOutstanding();
            TransferPurcOutstanding();
            TransferInwOutDet();
            TransferInwOutSumm();
            if (SuccessMsg.Trim() != "")
            {
                MessageBox.Show(SuccessMsg, "Alert Message!");
            }
        }
    }
}
