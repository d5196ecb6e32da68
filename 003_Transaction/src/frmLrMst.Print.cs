/*
 * Records and prints consignment notes for the entity held in bindingSource.Current, which every
 * handler reads and writes directly. Most handlers do nothing while the navigator's Save or Cancel
 * button is checked, and they act only on fields the user has focused. Field handlers check the
 * customer, the note date and the note number, keep the tax percent and tax amount in step, and
 * copy the receiver's details into the note. CallPrint opens frmPrintOption and then loads rows
 * through GetPrintTable, which uses the same Entry, Code, suffix and branch scope as the numbering
 * handlers. It then hands those rows to the mail form or to the print, preview or PDF routine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Windows.Forms;

using Microsoft.EntityFrameworkCore;

using Liabrary;

namespace Transaction {
    public partial class frmLrMst : frmNavigation {

        /// <summary>
        /// Builds one SELECT by joining strings and fills a new DataTable from it. The company
        /// header values from GlobalVars are placed in every row as quoted literals, and the logo
        /// and CIN come from subqueries on CompMst in the common database. The note's own columns
        /// use isnull defaults, and every master table is joined with a left join, so a missing
        /// account, city or item gives a blank instead of dropping the note. The query keeps notes
        /// whose ChlNo lies between nFInvNo and nTInvNo and that match Entry, Code, cInvChr and the
        /// branch chosen in cboHasteId. For example, a range of 10 to 12 with suffix "A" returns
        /// notes 10, 11 and 12 of that suffix and branch.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr) {
            DataTable dt = new System.Data.DataTable();

            // Each alias becomes a column of the DataTable that CallPrint passes on, keyed by the
            // SaleChlnId column. Every global text value goes through SqlText, because a quote
            // inside a company name would otherwise end the SQL literal early. SQL Server style 3
            // formats the note dates as dd/mm/yy. TAmt is returned as InvoiceValue and CurrencyAmt
            // as DeclareValue, so txtTAmt_Validated decides what both columns print.
            string cStr = "Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId, '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gCurrUserName) + "' UserName,'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3,'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity" +", '" + SqlText(GlobalVars.gcCompState) + "' as CompState" +", '" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption" +", '" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry" +", '" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch" +", '" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo" +", '" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone" +", '" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo,"  +  "convert(varchar(10), " + "'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt" +", '" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo,"  +  "convert(varchar(10), " + "'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt" +", '" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo,"  +  "convert(varchar(10), " + "'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt" +", '" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN, (" +
                    " select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo" +
                    ", ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN" +
                    ", isnull(SaleChlnMst.ChlNo,0) LrNo,isnull(SaleChlnMst.ChlChr,'') LrChr" +
                    ", convert(varchar(10),SaleChlnMst.ChlDt,3) LrDt" +
                    ", isnull(SaleChlnMst.OrderNo,'') OrderNo,isnull(SaleChlnMst.InvNo,'') InvNo" +
                    ",isnull(SaleChlnMst.OwnerRisk,'') OwnerRisk, isnull(SaleChlnMst.TaxType,'') TaxType" +
                    ", isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.eMail,'') eMail,isnull(SaleChlnMst.ContactNo,'') ContactNo" +
                    ",isnull(DAccMst.BlockNo,'') DBlockNo, isnull(DAccMst.Street,'') DStreet" +
                    ", isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') StationName,"+
                    "isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName" +
                    ", isnull(SaleChlnMst.FromAcc,'') OriginName,isnull(SaleChlnMst.Add1,'') OriginAddress,isnull(SaleChlnMst.Add2,'') OriginStreet,isnull(SaleChlnMst.Add3,'') OriginLandMark" +
                    ", isnull(SaleChlnMst.PinCode,'') PinCode,isnull(SaleChlnMst.TinNo,'') TinNo" +
                    ", isnull(SaleChlnMst.ToAcc,'') DestinationName,isnull(SaleChlnMst.DAdd1,'') DestinationAddress,isnull(SaleChlnMst.DAdd2,'') DestinationStreet,isnull(SaleChlnMst.DAdd3,'') DestinationLandMark" +
                    ", isnull(OHasteMst.HasteName,'') Origin,isnull(DHasteMst.HasteName,'') Destination" +
                    ", isnull(DCityMst.CityName,'') ToStation, isnull(SaleChlnMst.DContactNo,'') DContactNo,isnull(HasteMst.HasteName,'') Branch" +
                    ",isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo" +
                    ", isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate" +
                    ", isnull(SaleChlnMst.DPinCode,'') DPinCode,isnull(SaleChlnMst.DTinNo,'') DTinNo" +
                    ", isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo" +
                    ", isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo" +
                    ", isnull(AgentMst.AccName,'') AgentName,isnull(TransportMst.TransportName,'') TransportName" +
                    ", isnull(VehicleMst.VehicleNumber,'') VehicleNo" +
                    ", isnull(SaleChlnMst.LocalOgs,'') LocalOgs,isnull(SaleChlnMst.LrNo,'') BagSrNo,convert(varchar(10),SaleChlnMst.LrDt,3) LrDt" +
                    ",isnull(SaleChlnMst.TAmt,0) InvoiceValue" +
                    ", isnull(SaleChlnMst.TDSPer,0) TDSPer,isnull(SaleChlnMst.TDSAmt,0) TDSAmt" +
                    ", isnull(SaleChlnMst.TGAmt,0) GrossAmt, isnull(SaleChlnMst.TVatAmt,0) LoadingAmt,isnull(SaleChlnMst.HireRate,0) HireRate" +
                    ", isnull(SaleChlnMst.TDiscAmt,0) Detention,isnull(SaleChlnMst.TDisc1Amt,0) UnionChrg" +
                    ", isnull(SaleChlnMst.AddAmt,0) AddAmt" +
                    ", isnull(CurrencyMst.CurrencyName,'') CurrencyName" +
                    ", isnull(SaleChlnMst.CurrencyAmt,0) DeclareValue" +
                    ", isnull(ItemMst.ItemName,'') Product,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpName,'') ItemGrpName" +
                    ", isnull(UnitMst.UnitName,'') PackingType, isnull(SaleChlnMst.Pcs,0) NoOfPack,isnull(SaleChlnMst.Wt,0) NetWt" +
                    ",isnull(SaleChlnMst.Qty,0) ChargedWt, isnull(SaleChlnMst.OrderNo,'') Dimension,isnull(SaleChlnMst.RdUrd,'') ChargeType" +
                    ",isnull(SaleChlnMst.LocalOgs,'') FreightType, isnull(DelivaryMst.PrefixName,'') GridDelivaryAt" +
                    ", isnull(SaleChlnMst.RAmt,0) RAmt"+
                    ", isnull(SaleChlnMst.Mode,'') PaymentMode" +
                    ", isnull(SaleChlnMst.TDiscAmt,0) LrCharge" +
                    ", isnull(SaleChlnMst.TDisc1Amt,0) OtherCharge" +
                    ", (" +
                            "isnull(SaleChlnMst.TVatAmt,0) + isnull(SaleChlnMst.TCessAmt,0)" +
                        ") Hamali" +
                    ", isnull(SaleChlnMst.CurrencyRate,0) Rate" +
                    ", isnull(SaleChlnMst.LessAmt,0) LessAmt,isnull(SaleChlnMst.AddAmt,0) AddAmt" +
                    ", isnull(SaleChlnMst.CstPer,0) ServiceTaxPerc,isnull(SaleChlnMst.CstAmt,0) ServiceTaxAmt" +
                    ", isnull(SaleChlnMst.Remarks,'') Remarks,isnull(SaleChlnMst.TGAmt,0) GrossAmt" +
                    ", LrLoadMst.ChlDt LoadDt" +
                    ", LrUnLoadMst.ChlDt UnLoadDt" +
                    ", isnull(InsCompMst.InsCompName,'') InsCompName" +
                    ", isnull(SaleChlnMst.NetAmt,0) NetAmt" +
                    ", isnull(SaleChlnMst.PaybleAmt,0) PaybleAmt" +
                    ", isnull(SaleChlnMst.LocalCollection,0) LocalCollection" +
                    ", isnull(SaleChlnMst.DoorDelivery,0) DoorDelivery" +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst" +
                    " left join  " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet on LRLoadDet.SaleChlnId = SaleChlnMst.SaleChlnId" +
                    " left join  " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst on LRLoadMst.LrLoadId = LrLoadDet.LrLoadId" +
                    " left join  " + GlobalVars.gCurDatabase + ".dbo.LRUnLoadDet on LRUnLoadDet.SaleChlnId = SaleChlnMst.SaleChlnId" +
                    " left join  " + GlobalVars.gCurDatabase + ".dbo.LRUnLoadMst on LRUnLoadMst.LrUnLoadId = LrUnLoadDet.LrUnLoadId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleChlnMst.BookId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleChlnMst.AccId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleChlnMst.DAccId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleChlnMst.AgentId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = SaleChlnMst.CurrencyId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleChlnMst.ItemId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = SaleChlnMst.UnitId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.InsCompMst InsCompMst on InsCompMst.InsCompId = SaleChlnMst.InsCompId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = SaleChlnMst.CityId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = SaleChlnMst.DCityId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = SaleChlnMst.HasteId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst OHasteMst on OHasteMst.HasteId = SaleChlnMst.OHasteId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst DHasteMst on DHasteMst.HasteId = SaleChlnMst.DHasteId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleChlnMst.VehicleId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId" +
                    " left join " + GlobalVars.gCurDatabase + ".dbo.PrefixMst DelivaryMst on DelivaryMst.PrefixId = SaleChlnMst.PrefixId" +
                " where isnull(SaleChlnMst.ChlNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() +" And isnull(SaleChlnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") +  " And isnull(SaleChlnMst.Code,'') = " + BaseClass.v2c(Code, "C") +" And isnull(SaleChlnMst.ChlChr,'') = " + BaseClass.v2c(cInvChr, "C") +
                " And isnull(SaleChlnMst.HasteId,0) = " + Extension.ToInt32(cboHasteId.SelectedValue).ToString();

            // When no note matches, the table comes back empty rather than null, and the print
            // branch of CallPrint tests Rows.Count to detect this.
            BaseClass.FillTable(dt, cStr);
            return dt;
        }

        /// <summary>
        /// Turns a value into text that fits inside a single-quoted SQL literal by doubling each
        /// quote, so A'B becomes A''B. Convert.ToString gives an empty string for null, so an unset
        /// global prints as a blank.
        /// </summary>
        private static string SqlText(object value) {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Runs once for each document code that GetPrintFileName returns. For each code it reads
        /// the saved default copies and printer and opens the print-option dialog. The dialog's Tag
        /// then picks the action: blank or Cancel stops, Preview shows the document, Mail opens the
        /// mail status form, PDF or PDFWA exports, and any other value prints. Every return inside
        /// the loop leaves the whole method, so codes later in the list are skipped as well.
        /// </summary>
        private void CallPrint(object sender) {
            List<string> DocCodes = BaseClass.GetPrintFileName(sender, Name, MenuName, 0, 0);
            foreach (string PrintCode in DocCodes) {
                DataRow rowFormat = BaseClass.GetFormExcelRow(Name, MenuName, PrintCode);

                string sPrinterName = "";
                int sCopy = 1;
                // The saved copy count and printer are used only when DefCopy is above zero.
                // Otherwise the note prints one copy on an empty printer name.
                if (rowFormat != null && rowFormat["DefCopy"].ToInt32() > 0) {
                    sCopy = rowFormat["DefCopy"].ToInt32();
                    sPrinterName = rowFormat["DefPrinter"].Tostring().Trim();
                }
                // A blank code, or a screen with no current note, ends the whole method and not
                // just this pass of the loop.
                if (PrintCode == "" || bindingSource.Current == null) { return; }
                // The current note's BookId is handed to the dialog as the sales book it opens
                // with.
                int nSalesBookId = ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).BookId.ToInt32();

                // The "1 = 1" start lets further "And" clauses be appended. The clause limits the
                // dialog's book list to accounts of type SALES BOOK.
                string cCondition = " Where 1 = 1" +
                    " And isnull(AccMst.AccType,'') = 'SALES BOOK'";

                // The dialog opens with both range ends set to the current note number and suffix.
                // After it closes, the code reads back the range, suffix and copy count that the
                // user chose.
                frmPrintOption fPrintOpt = new frmPrintOption(
                       sender,
                       txtChlNo.Text.ToInt32(),
                       txtChlNo.Text.ToInt32(),
                       txtChlChr.Text.Tostring().Trim(),
                       "",
                       sCopy,
                       nSalesBookId,
                       cCondition
                       );

                fPrintOpt.ShowDialog();

                // The dialog reports the user's choice only through its Tag, compared here after
                // trimming. A Tag that was never set counts as a cancel.
                if (fPrintOpt.Tag.Tostring().Trim() == "" || fPrintOpt.Tag.Tostring().Trim() == "Cancel") {
                    fPrintOpt.Dispose();
                    return;
                }
                bool bPreview = false;
                if (fPrintOpt.Tag.Tostring().Trim() == "Preview") { bPreview = true; }

                int nCopy = fPrintOpt.nCopy;

                // The rows are fetched using the range from the dialog, not the text boxes, so a
                // widened range prints several notes.
                DataTable dtDetail = GetPrintTable(fPrintOpt.nFInvNo, fPrintOpt.nTInvNo, fPrintOpt.cInvChr);

                // The mail path gets the table even when it has no rows; only the print path below
                // checks the row count.
                if (fPrintOpt.Tag.Tostring().Trim() == "Mail") {
                    frmeMailStatus frmMailSts = new frmeMailStatus(dtDetail, PrintCode, "SaleChlnId");
                    frmMailSts.ShowDialog();
                    frmMailSts.Dispose();
                }
                else {
                    if (dtDetail.Rows.Count > 0) {
                        string cPDFBillFileName = "";
                        // The PDF file name always comes from the current note's entry, number and
                        // suffix, even when the chosen range covers other notes.
                        cPDFBillFileName = BaseClass.PDF_BillNoChr(((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).Entry.Tostring(), txtChlNo.Text.Tostring().Trim(), txtChlChr.Text.Tostring().Trim());

                        bool bPDFA = false;
                        bool bPDFWA = false;
                        string cMobileNo = "";
                        // "PDF" must match exactly, while "PDFWA" is compared without regard to
                        // case.
                        if (fPrintOpt.Tag.Tostring().Trim() == "PDF") {
                            bPDFA = true;
                        }
                        else if (fPrintOpt.Tag.Tostring().Trim().ToUpper() == "PDFWA") {
                            bPDFWA = true;
                            // The mobile number comes from the customer row selected in cboAccId.
                            // If no customer is selected, the method shows a message and ends.
                            DataRowView row = (DataRowView)cboAccId.SelectedItem;
                            if (row != null)
                            {
                                cMobileNo = row["MobNo"].ToString().Trim();
                            }
                            else
                            {
                                MessageBox.Show("Mobile Number not found. ");
                                fPrintOpt.Dispose();
                                return;
                            }
                            // A ten-digit number gets the 91 prefix and becomes twelve digits.
                            // Numbers of any other length, including an empty MobNo, are passed on
                            // unchanged.
                            if (cMobileNo.Length == 10) {
                                cMobileNo = "91" + cMobileNo;
                            }
                        }

                        // From one call to the next, only the preview flag, copy count, printer,
                        // the two PDF flags, the mobile number and the file name change; all other
                        // arguments are fixed.
                        PrintExcelFile.OpenExcelPrint(dtDetail, PrintCode, "SaleChlnId", bPreview, nCopy, false, "", sPrinterName, true, bPDFA, bPDFWA, false, false, cMobileNo, cPDFBillFileName);
                    }
                    else {
                        MessageBox.Show("Record Not Found", "Alert Message!");
                    }
                }
                fPrintOpt.Dispose();
            }
        }

        /// <summary>
        /// Runs only when the customer combo has focus, so values set by code are not checked. A
        /// customer flagged "Y" in BlackList, in any case and after trimming, raises a prompt, and
        /// answering No keeps the focus on the combo. Answering Yes still leads to the
        /// blank-customer check, and cancelling there also keeps the focus.
        /// </summary>
        private void cboAccId_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // While the navigator's Save or Cancel button is checked, validation is skipped so
            // that those actions are not blocked by prompts.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; } // Control buttons
            if (cboAccId.Focused) {
                DataRowView row1 = (DataRowView)cboAccId.SelectedItem;
                if (row1 != null && row1["BlackList"].Tostring().Trim().ToUpper() == "Y") {
                    if (MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Bluefin Softworks", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) {
                        e.Cancel = true;
                        return;
                    }
                }

                // This tests the combo's text, not SelectedItem, so clearing the text is caught
                // even when the previous item is still selected.
                if (cboAccId.Text.Tostring() == "") {
                    MessageBox.Show(this, "Customer should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true; return;
                }
            }
        }

        /// <summary>
        /// Before editing, asks FindRelatedData about the note's SaleChlnId for the SALECHLNMST
        /// table with this screen's Entry and Code. A true result cancels the edit.
        /// </summary>
        private void frmLrMst_EditBefore_Click(object sender, System.ComponentModel.CancelEventArgs e) {
            if (bindingSource.Current != null) {
                bool bFindResult = BaseClass.FindRelatedData(((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32(), "SALECHLNMST", Entry, Code);
                if (bFindResult) {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the same related-data test as editing; a true result cancels the delete and the
        /// note is kept.
        /// </summary>
        private void frmLrMst_DeleteBefore_Click(object sender, System.ComponentModel.CancelEventArgs e) {
            if (bindingSource.Current != null) {
                bool bFindResult = BaseClass.FindRelatedData(((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32(), "SALECHLNMST", Entry, Code);
                if (bFindResult) {
                    e.Cancel = true;
                    return;
                }
            }
        }

        
        private void txtChlChr_Enter(object sender, EventArgs e) {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; } // Control buttons
        }

        /// <summary>
        /// One handler serves both txtCstPer and txtCstAmt and tells them apart by control name.
        /// Changing the percent sets the amount to gross × percent / 100, rounded to six places and
        /// shown with two: a gross of 1000 at 18 gives 180.00. Changing the amount works the
        /// percent back from it. In both cases the entity is updated before UpdateValues runs.
        /// </summary>
        private void txtCurrencyRate_Validated(object sender, EventArgs e) {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; } // Control buttons

            TextBox txt = (TextBox)sender;
            // The Focused test limits the recalculation to values the user typed, not ones the
            // code filled in.
            if (txt.Focused) {
                if (txt.Name == txtCstPer.Name) {
                    ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).CstPer = txt.Text.ToDouble();
                    double nCstAmt = Math.Round((txtTGAmt.Text.ToDouble() * txt.Text.ToDouble() / 100),6);
                    ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).CstAmt = Convert.ToDouble(nCstAmt);
                    txtCstAmt.Text = nCstAmt.ToString("0.00");
                }
                else if (txt.Name == txtCstAmt.Name) {
                    double nPer = 0;
                    // The percent stays 0 unless both amount and gross are positive, which avoids
                    // dividing by zero. For example, 45 on a gross of 1500 gives 3, shown as 3.00.
                    if (txtCstAmt.Text.ToDouble() > 0 && txtTGAmt.Text.ToDouble() > 0) {
                        nPer = Math.Round(txtCstAmt.Text.ToDouble() * 100 / txtTGAmt.Text.ToDouble(), 6, MidpointRounding.AwayFromZero);
                    }
                    ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).CstPer = nPer;
                    txtCstPer.Text = nPer.ToString("0.00");
                }
                UpdateValues();
            }
        }

        /// <summary>
        /// Acts only in add or edit mode (nAddEditMode 1 or 2) and only when the user changed the
        /// charge type. UpdateRate runs before UpdateValues.
        /// </summary>
        private void cboRdUrd_Validated(object sender, EventArgs e) {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; }      // Control buttons
            if (nAddEditMode == 1 || nAddEditMode == 2) {
                if (cboRdUrd.Focused) {
                    UpdateRate();
                    UpdateValues();
                }
            }
        }

        /// <summary>
        /// Copies the chosen receiver account into both the text boxes and the entity, each
        /// assigned separately, because setting a text box here does not write the entity for it.
        /// If no receiver is selected, nothing changes.
        /// </summary>
        private void cboDAccId_Validated(object sender, EventArgs e) {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; } // Control buttons
            if(!cboDAccId.Focused) { return; }
            DataRowView row = (DataRowView)cboDAccId.SelectedItem;
            if (row != null) {
                txtToAcc.Text = row["AccName"].Tostring().Trim();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).ToAcc = row["AccName"].Tostring().Trim();

                txtDAdd1.Text = row["BlockNo"].Tostring().Trim();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DAdd1 = row["BlockNo"].Tostring().Trim();

                txtDAdd2.Text = row["Street"].Tostring().Trim();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DAdd2 = row["Street"].Tostring().Trim();

                txtDAdd3.Text = row["LandMark"].Tostring();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DAdd3 = row["LandMark"].Tostring().Trim();

                txtDPinCode.Text = row["PinCode"].Tostring();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DPinCode = row["PinCode"].Tostring().Trim();

                // The receiver's NewGstNo is stored in the DTinNo field, and the print query reads
                // that field back as DTinNo.
                txtDTinNo.Text = row["NewGstNo"].Tostring();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DTinNo = row["NewGstNo"].Tostring().Trim();

                txtDContactNo.Text = row["MobNo"].Tostring();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DContactNo = row["MobNo"].Tostring().Trim();

                // The destination city is replaced only when the account has a DCityId above zero.
                // Otherwise the city already on the note stays.
                if (row["DCityId"].ToInt32() > 0) {
                    cboDCityId.Text = row["CityName"].Tostring().Trim();
                    ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).DCityID = row["DCityId"].ToInt32();
                }
            }
        }

        /// <summary>
        /// Each time the user changes the invoice value, it is copied into CurrencyAmt as well. Any
        /// declared value typed before is overwritten, and the print shows the same figure as
        /// InvoiceValue and DeclareValue.
        /// </summary>
        private void txtTAmt_Validated(object sender, EventArgs e) {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; } // Control buttons
            if (txtTAmt.Focused) {
                txtCurrencyAmt.Text = txtTAmt.Text;
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).CurrencyAmt = txtTAmt.Text.ToDouble();
                UpdateValues();
            }
        }
        /// <summary>
        /// Unlike the other handlers, this one has no Save or Cancel guard and runs whenever the
        /// date box has focus. For Code "LROP", the date must fall before FyStartDate. For every
        /// other code it must be on or after FyStartDate, and no upper limit is checked. If the
        /// year starts on 1 April, an LROP note accepts 31 March and rejects 1 April.
        /// </summary>
        private void txtChlDt_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (txtChlDt.Focused) {
                DateTime dt = ((ZalverioMaskTextBox)sender).Text.ToDateTime();
                if(Code == "LROP") {
                    if (dt >= GlobalVars.FyStartDate) {
                        MessageBox.Show("Date must be Less then financial year");
                        e.Cancel = true;
                        return;
                    }
                }
                else if (dt < GlobalVars.FyStartDate) {
                    MessageBox.Show("Date must be with in financial year");
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A year below 1911 is treated as no date and replaced with today on both the box and the
        /// entity. LROP notes are left alone because they need a date earlier than the financial
        /// year.
        /// </summary>
        private void txtChlDt_Enter(object sender, EventArgs e) {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; } // Control buttons
            if (txtChlDt.Text.ToDateTime().Year < 1911 && Code != "LROP") {
                txtChlDt.Text = System.DateTime.Now.ToShortDateString();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).ChlDt = System.DateTime.Now;
            }
        }

        /// <summary>
        /// Checks only numbers above zero. A match must share the Entry, Code, number and suffix,
        /// and the SaleChlnId must differ so the note being edited does not count against itself.
        /// When BookWise_InvNo is "Y", only the selected branch is searched. So if note 25 exists
        /// in branch 3, typing 25 in branch 4 passes with book-wise numbering and fails without it.
        /// </summary>
        private void txtChlNo_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
        if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; } // Control buttons
        if (txtChlNo.Focused) {
                string No = ((System.Windows.Forms.TextBox)sender).Text.Tostring().Trim();
                if (txtChlNo.Text.ToInt32() > 0) {

                    string cCond = " And isnull(Entry,'')  = " + BaseClass.v2c(Entry, "C") +
                        " And isnull(Code,'')   = " + BaseClass.v2c(Code, "C") +
                        " And isnull(ChlNo,0)   = " + No.ToInt32().ToString() +
                    " And isnull(ChlChr,'') = " + BaseClass.v2c(txtChlChr.Text.Tostring().Trim(), "C") +
                    " And isnull(SaleChlnId,0) <> " + ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).SaleChlnId.ToInt32().ToString();
                    if (BookWise_InvNo == "Y") {
                        cCond += " And isnull(HasteId,0) = " + Extension.ToInt32(cboHasteId.SelectedValue).ToString();
                    }
                    // A non-null result means another note already uses the number, so the focus
                    // stays on the field.
                    Object objFound = BaseClass.FindByPrimKey("SaleChlnMst", "ChlNo", No, GlobalVars.gCurDatabase, cCond);
                    if (objFound != null) {
                        MessageBox.Show("This number alreay Exists", "Bluefin Softworks : Alert box");
                        e.Cancel = true;
                        return;
                    }
                }
        }


        }


        /// <summary>
        /// When the number field is empty or zero, fills in the number that GetMaxNumber gives for
        /// the same scope the duplicate check uses: Entry, Code, suffix, and the branch when
        /// BookWise_InvNo is "Y". The suffix and branch are read when the field is entered, so they
        /// should be set first.
        /// </summary>
        private void txtChlNo_Enter(object sender, EventArgs e) {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) { return; } // Control buttons
            if (txtChlNo.Text.ToInt32() == 0) {
                string cCond = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") +
                " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") +
                " And isnull(ChlChr,'') = " + BaseClass.v2c(txtChlChr.Text.Trim(), "C");
                if (BookWise_InvNo == "Y") {
                    cCond += " And isnull(HasteId,0) = " + Extension.ToInt32(cboHasteId.SelectedValue).ToString();
                }
                int Max = BaseClass.GetMaxNumber("SaleChlnMst", "ChlNo", cCond);
                txtChlNo.Text = Max.Tostring();
                ((Transaction.Models.SaleChlnMst.SaleChlnMst)bindingSource.Current).ChlNo = txtChlNo.Text.ToInt32();
            }
        }
    }
}
