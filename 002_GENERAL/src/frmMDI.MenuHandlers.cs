/*
 * Turns menu clicks on this MDI container form into screen openings: each handler with a body
 * makes exactly one call to BaseClass.OpenChildForm and keeps no state of its own. Control runs
 * from the Click wiring in InitializeComponent, through the handler, straight into that call. The
 * call passes this form, a screen type name qualified by one of three namespaces (Reports,
 * Liabrary or Transaction), an entry code or null, null, and the item's Name. The type name is
 * plain text, so the compiler does not check it and a renamed or moved screen class must be edited
 * here by hand.
 */
using System;
using Liabrary;

namespace GENERAL
{
    // The menu handlers that the designer (frmMDI.Menus.Designer.cs) wires and no other piece holds,
    // written like their neighbours: the screen's full name, its entry code and the menu name.
    public partial class frmMDI
    {
        /// <summary>
        /// Reached from Reports &gt; Branch Transfer Report &gt; Branch Issue Detail Register; the
        /// handler begins with a capital B while the field does not, and the designer's += line has
        /// to name the handler exactly as spelled here.
        /// </summary>
        private void BranchIssueDetailRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepBranchIssDet", null, null, "branchIssueDetailRegisterToolStripMenuItem");
        }

        /// <summary>
        /// Bank Receive (Multi) under Transaction &gt; Account, with entry code BVR; the field is
        /// mnuBankMulti but the handler starts upper case, so a rename touches both this method and
        /// the designer wiring.
        /// </summary>
        private void MnuBankMulti_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmBankMulti", "BVR", null, "mnuBankMulti");
        }

        /// <summary>
        /// Issue register report in the Reports namespace, paired with the detail register above;
        /// the Issue entry screen itself is opened by mnuBranchIssue_Click from Transaction.
        /// </summary>
        private void MnuBranchIssReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepBranchIssReg", null, null, "mnuBranchIssReg");
        }

        private void MnuChangeBranch_Click(object sender, EventArgs e)
        {
            // Company > Change Branch, last item of the Company drop-down.
            BaseClass.OpenChildForm(this, "Liabrary.frmChangeBranch", null, null, "mnuChangeBranch");
        }

        private void MnuCurrRateMst_Click(object sender, EventArgs e)
        {
            // Master > Others > Currency Rate (Datewise); the designer wires the lower-case field
            // mnuCurrRateMst to this upper-case handler.
            BaseClass.OpenChildForm(this, "Liabrary.frmCurrRateMst", null, null, "mnuCurrRateMst");
        }

        private void MnuRecNotInLdgr_Click(object sender, EventArgs e)
        {
            // Tools > Records Not in Ledger opens a Rep-prefixed type that lives in Liabrary, not
            // Reports, so the prefix does not tell which namespace to write.
            BaseClass.OpenChildForm(this, "Liabrary.RepRecNotInLdgr", null, null, "mnuRecNotInLdgr");
        }

        private void RepAuditTrail_Click(object sender, EventArgs e)
        {
            // Last item of the Reports drop-down.
            BaseClass.OpenChildForm(this, "Liabrary.RepAuditTrail", null, null, "RepAuditTrail");
        }

        private void RepCheckGstR2_Click(object sender, EventArgs e)
        {
            // Another Rep-prefixed screen that is qualified with Liabrary rather than Reports.
            BaseClass.OpenChildForm(this, "Liabrary.RepCheckGstR2", null, null, "RepCheckGstR2");
        }

        /// <summary>
        /// The seven clearing reports from here to RepClearingSaleBillDet_Click sit under
        /// Transaction &gt; Clearing House &gt; Reports, not the top-level Reports menu, yet all
        /// open types from the Reports namespace.
        /// </summary>
        private void RepClearingAnnexure_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepClearingAnnexure", null, null, "RepClearingAnnexure");
        }

        private void RepClearingBillExp_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepClearingBillExp", null, null, "RepClearingBillExp");
        }

        private void RepClearingBillGrpSum_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepClearingBillGrpSum", null, null, "RepClearingBillGrpSum");
        }

        private void RepClearingInvReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepClearingInvReg", null, null, "RepClearingInvReg");
        }

        private void RepClearingJobReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepClearingJobReg", null, null, "RepClearingJobReg");
        }

        private void RepClearingSaleBillDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepClearingSaleBillDet", null, null, "RepClearingSaleBillDet");
        }

        /// <summary>
        /// Reports &gt; GSTR 4 In Excel; like the other GST export screens here it comes from
        /// Liabrary.
        /// </summary>
        private void RepGSTR4_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepGSTR4", null, null, "RepGSTR4");
        }

        /// <summary>
        /// Reports &gt; GSTR 1 In Excel; the menu name and type name happen to be the same text,
        /// RepGstInExcel.
        /// </summary>
        private void RepGstInExcel_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepGstInExcel", null, null, "RepGstInExcel");
        }

        private void RepGstR9_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepGstR9", null, null, "RepGstR9");
        }

        /// <summary>
        /// The type name keeps its underscores, matching the designer's Name of the same spelling.
        /// </summary>
        private void RepGstR_Refund_S01_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepGstR_Refund_S01", null, null, "RepGstR_Refund_S01");
        }

        /// <summary>
        /// The four stock handlers from here to RepItemStockValue_Click open items of Reports &gt;
        /// Stock, all from the Reports namespace with no entry code.
        /// </summary>
        private void RepItemDateWiseEntryStk_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepItemDateWiseEntryStk", null, null, "RepItemDateWiseEntryStk");
        }

        private void RepItemStockBatch_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepItemStockBatch", null, null, "RepItemStockBatch");
        }

        private void RepItemStockDayFifo_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepItemStockDayFifo", null, null, "RepItemStockDayFifo");
        }

        private void RepItemStockValue_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepItemStockValue", null, null, "RepItemStockValue");
        }

        /// <summary>
        /// The type is RepLedgerMonthAllSumm while the menu name ends in Summary; neither string is
        /// built from the other, so each must match its own target.
        /// </summary>
        private void RepLedgerMonthAllSummary_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepLedgerMonthAllSumm", null, null, "RepLedgerMonthAllSummary");
        }

        /// <summary>
        /// Production Detail, under Transaction &gt; Production next to the PROD entry screen
        /// opened by mnuProdMst_Click.
        /// </summary>
        private void RepProdDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepProdDet", null, null, "RepProdDet");
        }

        private void RepProdReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepProdReg", null, null, "RepProdReg");
        }

        /// <summary>
        /// The inquiry register and detail reports here and below pair with the entry screens that
        /// pass PINQ and SINQ.
        /// </summary>
        private void RepPurcInqDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPurcInqDet", null, null, "RepPurcInqDet");
        }

        private void RepPurcInqReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepPurcInqReg", null, null, "RepPurcInqReg");
        }

        private void RepSaleInqDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleInqDet", null, null, "RepSaleInqDet");
        }

        private void RepSaleInqReg_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleInqReg", null, null, "RepSaleInqReg");
        }

        private void RepSaleItemDelete_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSaleItemDelete", null, null, "RepSaleItemDelete");
        }

        private void RepSalePtyAgSumm_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepSalePtyAgSumm", null, null, "RepSalePtyAgSumm");
        }

        /// <summary>
        /// Reports &gt; Final Accounts &gt; Miscellaneous &gt; Sarafi Interest Summary; this
        /// summary screen is in Liabrary.
        /// </summary>
        private void RepSarafiInterestSumm_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepSarafiInterestSumm", null, null, "RepSarafiInterestSumm");
        }

        /// <summary>
        /// Although Rep-prefixed, this item is under Transaction &gt; Service beside Service
        /// Charge, not under Reports.
        /// </summary>
        private void RepServiceEntry_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepServiceEntry", null, null, "RepServiceEntry");
        }

        private void RepShipmentCleared_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepShipmentCleared", null, null, "RepShipmentCleared");
        }

        private void RepStockMth_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Reports.RepStockMth", null, null, "RepStockMth");
        }

        /// <summary>
        /// Last item of Reports &gt; Final Accounts.
        /// </summary>
        private void RepTdsReport_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepTdsReport", null, null, "RepTdsReport");
        }

        /// <summary>
        /// Tools &gt; Insert/Update From Backup File; the Name uses a ToolMnu prefix unlike its
        /// neighbours, and the last argument follows it as written.
        /// </summary>
        private void ToolMnuInsertFromBackup_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmInsertFromBackup", null, null, "ToolMnuInsertFromBackup");
        }

        /// <summary>
        /// Cheque Return is a parent item whose screens hang from its two sub-items, mnuChqRtnPay
        /// and mnuChqRtnRec, each wired to its own handler; this body adds nothing to a click on
        /// the parent.
        /// </summary>
        private void chequeReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports &gt; Final Accounts &gt; Journal is likewise a parent of Closing Journal and
        /// OverAll Journal, which carry their own handlers.
        /// </summary>
        private void journalToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void mnuAMCRenewalBox_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmAMCRenewalBox", null, null, "mnuAMCRenewalBox");
        }

        private void mnuAgencyCharges_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmAgencyCharges", null, null, "mnuAgencyCharges");
        }

        private void mnuAgentPartyItemRate_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmAgentPartyItemRate", null, null, "mnuAgentPartyItemRate");
        }

        /// <summary>
        /// Transaction &gt; Branch Transfer &gt; Issue, entry code ISSU; the matching Receive
        /// screen passes RCVD.
        /// </summary>
        private void mnuBranchIssue_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmBranchIssue", "ISSU", null, "mnuBranchIssue");
        }

        private void mnuBranchMaster_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmBranchMst", null, null, "mnuBranchMaster");
        }

        private void mnuBranchRec_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmBranchRec", "RCVD", null, "mnuBranchRec");
        }

        /// <summary>
        /// Passes no entry code, unlike the billwise receive screen opened by mnuSaleRcptMst_Click
        /// with RCPT.
        /// </summary>
        private void mnuCashBankRcvAdj_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmCashBankRcvAdj", null, null, "mnuCashBankRcvAdj");
        }

        private void mnuCashBankRcv_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmCashBankRcv", null, null, "mnuCashBankRcv");
        }

        private void mnuClearingChargeMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmClearingChargeMst", null, null, "mnuClearingChargeMst");
        }

        /// <summary>
        /// Clearing House import of sale and purchase data from Excel, opened from the Transaction
        /// namespace.
        /// </summary>
        private void mnuClearingImportExcel_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmClearingImportExcel", null, null, "mnuClearingImportExcel");
        }

        private void mnuCommodity_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmCommodityMst", null, null, "mnuCommodity");
        }

        private void mnuDataTransferOnMobile_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmTransferMobileAppData", null, null, "mnuDataTransferOnMobile");
        }

        private void mnuEInvoiceErrorList_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmEInvoiceErrorList", null, null, "mnuEInvoiceErrorList");
        }

        private void mnuEwayBillErrorList_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmEwayBillErrorList", null, null, "mnuEwayBillErrorList");
        }

        private void mnuFeesDetail_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmFeesDetail", null, null, "mnuFeesDetail");
        }

        private void mnuGSTR2Excel_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.RepGSTR2Excel", null, null, "mnuGSTR2Excel");
        }

        private void mnuImportData_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmImportEximData", null, null, "mnuImportData");
        }

        private void mnuImportTransaction_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmImportTransaction", null, null, "mnuImportTransaction");
        }

        private void mnuImportUniCom_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmImportUniCom", null, null, "mnuImportUniCom");
        }

        /// <summary>
        /// Sales &gt; Insurance Entry, entry code INSE.
        /// </summary>
        private void mnuInsuranceEntry_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmInsuranceEntry", "INSE", null, "mnuInsuranceEntry");
        }

        /// <summary>
        /// Job Detail opens the clearing job screen with JOBC.
        /// </summary>
        private void mnuJobDetail_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmClearingJob", "JOBC", null, "mnuJobDetail");
        }

        /// <summary>
        /// Uses the same JOBI code as mnuJobInvoice_Click, so both job invoice screens open with an
        /// identical code and differ only in type name.
        /// </summary>
        private void mnuJobInvoiceOld_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmClearingInvoiceOld", "JOBI", null, "mnuJobInvoiceOld");
        }

        private void mnuJobInvoice_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmClearingInvoice", "JOBI", null, "mnuJobInvoice");
        }

        /// <summary>
        /// Journal Entry (Detail), entry code JRNL; the plain Journal Entry item is wired to a
        /// different handler.
        /// </summary>
        private void mnuJvEntryDet_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmJvEntryDet", "JRNL", null, "mnuJvEntryDet");
        }

        private void mnuMobAppUser_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmMobAppUser", null, null, "mnuMobAppUser");
        }

        private void mnuProdMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmProdMst", "PROD", null, "mnuProdMst");
        }

        /// <summary>
        /// GST Debit Note sits directly in the Transaction drop-down with code PDRN, apart from the
        /// plain Debit Note item.
        /// </summary>
        private void mnuPurcDebitNote_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmPurcDebitNote", "PDRN", null, "mnuPurcDebitNote");
        }

        private void mnuPurcInquiry_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmPurcInquiryMst", "PINQ", null, "mnuPurcInquiry");
        }

        /// <summary>
        /// Shares the OPEN code with mnuSrtnBillOp_Click; the type name is what tells the two
        /// opening screens apart.
        /// </summary>
        private void mnuPurcProdSrOp_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmPurcProdSrOpening", "OPEN", null, "mnuPurcProdSrOp");
        }

        private void mnuRenumbering_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmRenumbering", null, null, "mnuRenumbering");
        }

        /// <summary>
        /// GST Credit Note, code SCRN, the sale-side counterpart of the PDRN debit note above.
        /// </summary>
        private void mnuSaleCreditNote_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmSaleCreditNote", "SCRN", null, "mnuSaleCreditNote");
        }

        private void mnuSaleInquiry_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmSaleInquiryMst", "SINQ", null, "mnuSaleInquiry");
        }

        /// <summary>
        /// Sale Invoice(Barcode), last item of the Sales drop-down, entry code SALE.
        /// </summary>
        private void mnuSaleInvBarcode_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmSaleBrcdMst", "SALE", null, "mnuSaleInvBarcode");
        }

        private void mnuSaleRcptMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSaleRcptMst", "RCPT", null, "mnuSaleRcptMst");
        }

        /// <summary>
        /// The Name keeps the designer's spelling mnuSerachDistance while the type is
        /// frmSearchDistance; the last argument must match the designer's Name, so fixing one
        /// spelling alone breaks the match.
        /// </summary>
        private void mnuSerachDistance_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSearchDistance", null, null, "mnuSerachDistance");
        }

        /// <summary>
        /// Service Charge, opened from the Transaction namespace with no entry code.
        /// </summary>
        private void mnuServiceMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmServiceMst", null, null, "mnuServiceMst");
        }

        /// <summary>
        /// First item of the Update/Help drop-down.
        /// </summary>
        private void mnuSoftwareUpdate_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmUpdateSoftware", null, null, "mnuSoftwareUpdate");
        }

        private void mnuSrtnBillOp_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmSaleRtnBillOpening", "OPEN", null, "mnuSrtnBillOp");
        }

        private void mnuToolSendSmsAcc_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmSendSMSAcc", null, null, "mnuToolSendSmsAcc");
        }

        private void mnuTravelsDutyImport_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Transaction.frmTravelsDutyImport", null, null, "mnuTravelsDutyImport");
        }

        /// <summary>
        /// This item sits on the menu bar itself rather than inside a drop-down, so one click opens
        /// the screen directly.
        /// </summary>
        private void mnuUserComplainBox_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmUserComplainBox", null, null, "mnuUserComplainBox");
        }

        private void mnuVisitorMst_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmVisitorMst", null, null, "mnuVisitorMst");
        }

        private void mnuWhatsAppSetup_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmWhatsAppSetup", null, null, "mnuWhatsAppSetup");
        }

        private void mnuWhatsappPromotion_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmWhatsappPromotion", null, null, "mnuWhatsappPromotion");
        }

        private void mnuhelpvideo_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmHelpVideo", null, null, "mnuhelpvideo");
        }

        /// <summary>
        /// The item's visible text is a site address, but the click only opens the
        /// Liabrary.frmWebsiteLink screen like every other handler.
        /// </summary>
        private void mnuwebsitelink_Click(object sender, EventArgs e)
        {
            BaseClass.OpenChildForm(this, "Liabrary.frmWebsiteLink", null, null, "mnuwebsitelink");
        }
    }
}
