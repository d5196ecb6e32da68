using System;
using System.Windows.Forms;

namespace Liabrary
{
    /// <summary>
    /// The parts of frmTransferMobileAppData that its first-commit pieces call but do not hold:
    /// the constructor, the dates and messages shared by the transfers, the connection to the
    /// mobile app's MySQL database and the button that runs the chosen transfers.
    /// </summary>
    public partial class frmTransferMobileAppData : BaseForm
    {
        // Period of the registers and outstanding lists, and the date stock is counted up to.
        private DateTime FDate;
        private DateTime TDate;
        private DateTime AsonDate;

        // Each transfer appends its outcome; shown once all chosen transfers have run.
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
        /// Runs each ticked transfer in turn; General or Strong picks the register and product
        /// transfers of that kind.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            SuccessMsg = "";
            if (chkSaleReg.Checked)
            {
                if (optStrong.Checked) TranferStrongSaleReg(); else TranferGeneralSaleReg();
            }
            if (chkPurcReg.Checked)
            {
                if (optStrong.Checked) TranferStrongPurcReg(); else TranferGeneralPurcReg();
            }
            if (chkAnnexure.Checked) TransferAnnexuer();
            if (chkAccMst.Checked) TransferAccountMasterData();
            if (chkItemMst.Checked)
            {
                if (optStrong.Checked) TransferProductMasterData_Strong(); else TransferProductMasterData_General();
            }
            if (chkSaleOs.Checked) TransferSaleOutstanding();
            if (chkPurcOs.Checked) TransferPurcOutstanding();
            if (chkInwOutDet.Checked) TransferInwOutDet();
            if (chkInwOutSumm.Checked) TransferInwOutSumm();
            if (SuccessMsg.Trim() != "")
            {
                MessageBox.Show(SuccessMsg, "Alert Message!");
            }
        }
    }
}
