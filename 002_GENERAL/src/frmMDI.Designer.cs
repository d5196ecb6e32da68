using System;
using System.Drawing;
using System.Windows.Forms;
using Liabrary;

namespace GENERAL
{
    partial class frmMDI
    {
        void mnuSquareOff_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSquareOff", null, null, "mnuSquareOff");
        }
        void mnuScheme_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmScheme", null, null, "mnuScheme");
        }
        void mnuSalesMan_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSaleManMst", null, null, "mnuSalesMan");
        }
        void mnuVehicle_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmVehicleMst", null, null, "mnuVehicle");
        }
        void mnuVatMaster_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmVatMst", null, null, "mnuVatMaster");
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.DefaultValue((string)null)]
        [System.ComponentModel.Category("BrameTix")]
        [System.ComponentModel.Description("Exrension Class")]
        void timer1_Tick(object sender, EventArgs e)
        {
            if (lIncrement == true)
            {
                lblBottomStip.Location = new Point(lblBottomStip.Location.X + 1, lblBottomStip.Location.Y);
                if ((lblBottomStip.Location.X + lblBottomStip.Width) > toolStripBottom.Width)
                    lIncrement = false;
            }
            else
            {
                lblBottomStip.Location = new Point(lblBottomStip.Location.X - 1, lblBottomStip.Location.Y);
                if (lblBottomStip.Location.X < 0)
                    lIncrement = true;
            }
            if (timer1.Tag != null)
            {
                ProgressBar lProgressBar = ((Timer)sender).Tag as ProgressBar;
                if (lProgressBar.Value < 100)
                    lProgressBar.Value += 1;
                else
                    lProgressBar.Value = 0;
            }
        }
        void mnuCategory_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmCategoryMst", null, null, "mnuCategory");
        }
        void mnuSchemeApply_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSchemeApply", null, null, "mnuSchemeApply");
        }
        void mnuSaleChln_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChln");
        }
        void mnuLrEntry_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmLrMst", "LRCH", null, "mnuLrEntry");
        }
        void mnuItemStock_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepItemStock", null, null, "mnuItemStock");
        }
        void RepSaleOutstanding_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepSaleOutstanding", null, null, "RepSaleOutstanding");
        }
        void mnuProductOpening_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmItemOpening", null, null, "mnuProductOpening");
        }
        void mnuCreateNextYr_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Create Next Year ?", "Update Alert", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Tag = "Y";
                BaseClass.CreateNextYear();
            }
        }
        void mnuSaleChallan_Click_1(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleChlnDet", null, null, "mnuSaleChallan");
        }
        void RepAccountList_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepAccountList", null, null, "RepAccountList");
        }
        void RepItemList_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepItemList", null, null, "RepItemList");
        }
        void mnuSaleRtnReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleRtn", null, null, "mnuSaleRtnReg");
        }
        void mnuSaleRtnDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleRtnDet", null, null, "mnuSaleRtnDet");
        }
        void mnuPurcRtnReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPurcRtn", null, null, "mnuPurcRtnReg");
        }
        void mnuPurcRtnDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPurcRtnDet", null, null, "mnuPurcRtnDet");
        }
        void RepPurcItemSummary_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPurcItemSumm", null, null, "RepPurcItemSummary");
        }
        void RepSaleItemSummary_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleItemSumm", null, null, "RepSaleItemSummary");
        }  
        void RepOgsPurchase_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepOgsPurchase", null, null, "RepOgsPurchase");
        }
        void RepExcelTaxPurc_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepTaxPurchase", null, null, "RepExcelTaxPurc");
        }
        void RepTaxInovoice_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepTaxSale", null, null, "RepInovioce");
        }
        void mnuReceipt_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmRcptMst", "RCPT", null, "mnuReceipt");
        }
        void mnudataTransferToNextYear_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmTransferData", null, null, "mnudataTransferToNextYear");
        }
        void mnuMergeMaster_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmMergeMasters", null, null, "mnuMergeMaster");
        }
        void mnuExportRepSetting_Click(object sender, EventArgs e)
        {
            BaseClass.RepExportRepSettings();
        }
        void mnuImpRepSetting_Click(object sender, EventArgs e)
        {
            BaseClass.RepImportRepSettings(false);
        }
        void mnuVatSummary_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepVatSumm", null, null, "RepvatSummary");
        }
        void mnuTithi_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmTithiMst", null, null, "mnuTithi");
        }
        void mnuSamvat_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSamvatMst", null, null, "mnuSamvat");
        }
        void mnuRojmel_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepRojmel", null, null, "mnuRojmel");
        }
        void RepDblSideLedger_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepDoubleSideLedger", null, null, "RepDblSideLedger");
        }
        void mnuBillModule_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmPassMst", "PASS", null, "mnuBillModule");
        }
        void mnuRecType_Click(object sender, EventArgs e)
        {

        }
        void mnuPurchase_Click(object sender, EventArgs e)
        {

        }
        void RepPurcOrdReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPurcOrder", null, null, "RepPurcOrdReg");
        }

        void RepPurcOrdDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPurcOrderDet", null, null, "RepPurcOrdDet");
        }
        void RepSaleOrdReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleOrder", null, null, "RepSaleOrdReg");
        }
        void RepSaleOrdDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleOrderDet", null, null, "RepSaleOrdDet");
        }

        void mnuImportMasters_Click(object sender, EventArgs e)
        {
            Object[] lObj = new Object[] { "N" };
            BaseClass.OpenChildForm(this, "Liabrary.frmImportMasters", null, lObj, "mnuImportMasters");
        }

        void RepSaleOutSumm_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepSaleOutSumm", null, null, "RepSaleOutSumm");
        }

        void mnuEMailSetup_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.EMailSetup", null, null, "mnuEMailSetup");
        }

        void RepRcptReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepRcptReg", null, null, "RepRcptReg");
        }

        void RepRcptDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepRcptDet", null, null, "RepRcptDet");
        }

        void RepPassReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPassReg", null, null, "RepPassReg");
        }

        void mnuCurrencyMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmCurrencyMst", null, null, "mnuCurrencyMst");
        }

        void RepPurcOutstanding_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepPurcOutstanding", null, null, "RepPurcOutstanding");
        }

        void RepPurcOutSumm_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepPurcOutSumm", null, null, "RepPurcOutSumm");
        }

        void mnuAgentCommMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmAgentCommMst", null, null, "mnuAgentCommMst");
        }

        void mnuPurcOrdOpn_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmPurcOrdMst", "OPEN", null, "mnuPurcOrdOpn");
        }

        void mnuPurcChlnOpn_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmPurcChlnMst", "OPEN", null, "mnuPurcChlnOpn");
        }

        void mnuHansteMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmHasteMst", null, null, "mnuHansteMst");
        }

        void mnuSaleOrdOpen_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmSaleOrdMst", "OPEN", null, "mnuSaleOrdOpen");
        }

        void RepTrading_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepTrading", null, null, "RepTrading");
        }

        void RepClosingJrnal_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepClosingJournal", null, null, "RepClosingJrnal");
        }

        void RepOverAllJrnl_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepOverAllJrnl", null, null, "RepOverAllJrnl");
        }

        void mnuChangeCompany_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmChangeCompany", null, null, "mnuChangeCompany");
        }

        void mnuSchPrnOrd_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSchOrder", null, null, "mnuSchPrnOrd");
        }

        void RepRecPayReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepRcvdReg", null, null, "RepRecPayReg");
        }

        void RepRecPayDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepRcvdDet", null, null, "RepRecPayDet");
        }

        void mnuImport_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmImport", null, null, "mnuImport_Click");
        }
        void mnuPurcReturnOp_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmPurcRtnMst", "OPEN", null, "mnuPurcReturn");
        }
        void mnuDriverMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmDriverMst", null, null, "mnuDriverMst");
        }
        void mnuSMSLog_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSendSMS", null, null, "mnuSMSLog");
        }
        void mnuPartyItemMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmPartyItemMst", "PRAT", null, "mnuPartyItemMst");
        }

        void mnuPartyItemAgntComm_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleAgentComm", null, null, "mnuPartyItemAgntComm");
        }

        void mnuPartyItemAgntSummary_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleAgentCommSumm", null, null, "mnuPartyItemAgntSummary");
        }
        void frmMDI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                frmSetSpPwd obj = new frmSetSpPwd();
                obj.StartPosition = FormStartPosition.CenterScreen;
                obj.ShowDialog();
            }
            if(e.KeyCode==Keys.N && e.Modifiers==Keys.Control)
            {
                frmInputBox lfrmChqNo = new frmInputBox(true, false);
                lfrmChqNo.StartPosition = FormStartPosition.CenterParent;
                lfrmChqNo.ShowDialog(this);

            }
        }

        void RepItemStockDt_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepItemStockDay", null, null, "RepItemStockDt");
        }

        void RepPartyAgentCommChart_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSalePtyAgChart", null, null, "RepPartyAgentCommChart");
        }

        void RepCashBalance_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepCashBalance", null, null, "RepCashBalance");
        }

        void mnuMasterEdit_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmOnAccount", null, null, null);
        }

        void mnuChqBank_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmChqBank", null, null, "mnuChqBank");
        }

        void RepLrRegister_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepLrReg", null, null, "RepLrRegister");
        }

        void RepSaleOutCon_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepSaleOutCon", null, null, "RepSaleOutCon");
        }

        void RepPurcOutCon_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepPurcOutCon", null, null, "RepPurcOutCon");
        }

        void frmMDI_Shown(object sender, EventArgs e)
        {
            mnuWindows.Visible = true;

        }

        void StartProgBar()
        {
            frmProgBar lProgFrom = new frmProgBar("Please wait");
            lProgFrom.TopMost = true;
            lProgFrom.BringToFront();
            lProgFrom.ShowDialog();
        }

        void mnuLRLoad_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmLRLoadMst", "LOAD", null, "mnuLRLoad");
        }

        void mnuLRUnLoad_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmLRUnLoadMst", "ULOD", null, "mnuLRUnLoad");
        }

        void mnuLRInvoice_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmLrSaleMst", "LSAL", null, "mnuLRInvoice");
        }

        void RepLRLoadDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepLRLoadDet", null, null, "RepLRLoadDet");
        }

        void RepLRUnLoadDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepLRUnLoadDet", null, null, "RepLRUnLoadDet");
        }

        void mnuInsCompany_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmInsCompMst", null, null, "mnuInsCompany");
        }

        void mnuRateListMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmRateListMst", null, null, "mnuRateListMst");
        }

        void frmMDI_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Tag.Tostring().Trim() == "Y")
            {
                Tag = "N";
                return;
            }
            frmBckUpMsgBox f = new frmBckUpMsgBox("", "", "", "***** Warning *****\n\n* Please take backup your software everyday. we are not responsible for your Company data.\n\n* કૃપા કરીને દરરોજ તમારા સોફ્ટવેરનો બેકઅપ (backup) લો. અમે તમારી કંપનીના ડેટા માટે જવાબદાર નથી.\n\n* कृपया अपने सॉफ़्टवेयर का प्रतिदिन बैकअप (backup) लें। हम आपकी कंपनी के डेटा के लिए उत्तरदायी नहीं हैं।\n\n: Note : पेन ड्राइव या ईमेल जैसे बाहरी उपकरणों पर बैकअप भी कॉपी करें / પેન ડ્રાઇવ અથવા ઇમેઇલ જેવા બાહ્ય ઉપકરણો પર પણ બેકઅપની નકલ કરો\n\n Want to Close Application?");
            f.Height += f.Height;
            f.ShowDialog();

            if (f.Tag.Tostring().Trim() == "No" || f.Tag.Tostring().Trim() == "&No" || f.Tag.Tostring().Trim() == "")
            {
                e.Cancel = true;
            }
            else if (f.Tag.Tostring().Trim() == "Yes")
            {
                ToolStripShortCut.Items.Clear();
                BaseClass.CloseExcel();
            }
            else if (f.Tag.Tostring().Trim() == "BackUp")
            {
                FrmDBBkupRstr lfrmDBBckRes = new FrmDBBkupRstr(true);
                lfrmDBBckRes.ShowDialog();
            }
        }

        void RepVatSumDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepVatSummDet", null, null, "RepVatSumDet");
        }

        void RepProdSrStatus_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepProdSrStatus", null, null, "RepProdSrStatus");
        }

        void RepCashBankDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepCashBankDet", null, null, "RepCashBankDet");
        }

        void mnuCollectionMan_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmCollMst", null, null, "mnuCollectionMan");
        }

        void mnuImportSettings_Click(object sender, EventArgs e)
        {
            BaseClass.ImportSettings();
        }

        void mnuDeliveryLoad_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmDeliveryLoadMst", "DLOD", null, "mnuDeliveryLoad");
        }

        void RepDelLoadDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepDelLoadDet", null, null, "RepDelLoadDet");
        }

        void mnuEstSaleMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmSaleMst", "DRCT", null, "mnuEstSaleMst");
        }

        void mnuComplainBox_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmComplainBox", null, null, "mnuComplainBox");
        }

        void mnuSolutionBox_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSolutionBox", null, null, "mnuSolutionBox");
        }

        void mnuRateMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmRateMst", null, null, "mnuRateMst");
        }

        void mnuPaymentVoucher_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmLrPayVouMst", "PVCH", null, "mnuPaymentVoucher");
        }

        void RepPayVouReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPayVouReg", null, null, "RepPayVouReg");
        }

        void RepPayVouDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPayVouDet", null, null, "RepPayVouDet");
        }

        void mnuSalePurcMthSumm_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepSalePurcMthSumm", null, null, "mnuSalePurcMthSumm");
        }

        void mnuChqRtnPay_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmBankChqRtn", "PRTN", null, "mnuChqRtnPay");
        }

        void mnuChqRtnRec_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmBankChqRtn", "RRTN", null, "mnuChqRtnRec");
        }

        void RepSchSummBalSheet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepSchSummBalSheet", null, null, "RepSchSummBalSheet");
        }

        void mnuGSTMaster_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmGstMst", null, null, "mnuGSTMaster");
        }

        void mnuSalePurcBillAdj_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmBillAdjust", null, null, "mnuSalePurcBillAdj");
        }

        void RepGstReport_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepGstSummDet", null, null, "RepGstReport");
        }
    }
}
