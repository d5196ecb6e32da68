/*
 * Fills a sales-return entry from a customer's earlier sale bills and handles the return's
 * print-menu actions. ListFromChallan runs two selection dialogs in turn. The first picks sale
 * bills of the account in cboAccId, and the first bill picked sets the document number and date.
 * The second picks grouped item lines from those bills, and they replace every existing detail row
 * of the current return. cboMode_Validated sets the status from the payment mode on new entries.
 * CallPrint loops over the configured print files and sends each one to mail, e-way bill,
 * e-invoice or Excel print/PDF output, reading whichever records bindingSource and
 * bindingSourceDet hold as current.
 */
using Liabrary;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Transaction {
    public partial class frmSaleRtnMst : frmNavigation {
        /// <summary>
        /// Returns IsCell, which is true on every path, so the result does not show whether
        /// anything was chosen or imported.
        /// </summary>
        private bool ListFromChallan() {
            #region Local Variables
            grdAdjBill.AllowUserToAddRows = false;
            int TotRow = grdAdjBill.Rows.Count;

            grdPurc.AllowUserToAddRows = false;
            bool IsCell = true;
            #endregion
            // The current return's id goes into the SaleRtnAdjDet join, so bills already adjusted
            // against this return come back with ColChk 1. Their own adjusted amount is also taken
            // out of RetAmt: PrevReturnAmt 100 plus ReturnAmt 50 less AdjAmt 30 gives 120.
            int nRetSaleRtnId = Extension.ToInt32(((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).SaleRtnId);
            // Lists only sale bills (Entry 'SALE', Code other than 'OPEN') whose sale belongs to
            // the account chosen in cboAccId.
            string cSqlSrt = "Select " +
                            " case when isnull(SaleRtnAdjDet.SaleRtnAdjDetId,0) > 0 then 1 else 0 end ColChk, " +
                            " isnull(AdjBillMst.VouNo,0) InvNo,isnull(AdjBillMst.VouChr,'') InvChr,convert(varchar(10),AdjBillMst.Date,3) InvDate,isnull(AccMst.AccName,'') AccName, " +
                            " isnull(SaleRtnAdjDet.AdjAmt,0) AdjAmt, isnull(AdjBillMst.RecordId,0) SaleId, " +
                            " isnull(AdjBillMst.Amount,0) NetAmt,isnull(AdjBillMst.PrevRecAmt,0) + isnull(AdjBillMst.RecAmt,0) as RecAmt," +
                            " ( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0)) - isnull(SaleRtnAdjDet.AdjAmt,0) as RetAmt, " +
                            " isnull(AdjBillMst.BalAmt,0) BalAmt,isnull(AdjBillMst.Status,'') Status " +
                            " From " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst " +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = AdjBillMst.RecordId " +
                            "                                                       And isnull(AdjBillMst.Entry,'') = 'Sale' " +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId " +
                            " left join " + GlobalVars.gCurDatabase + ".dbo.SaleRtnAdjDet on SaleRtnAdjDet.AdjBillId = AdjBillMst.AdjBillId " +
                            "                                                            And SaleRtnAdjDet.SaleRtnId = "+ nRetSaleRtnId + " "+
                            " where isnull(SaleMst.AccId,0) = " + Extension.ToInt32(cboAccId.SelectedValue) + " " +
                            " And isnull(AdjBillMst.Entry,'') = 'SALE' " +
                            " And isnull(AdjBillMst.Code,'') <> 'OPEN'";
            frmSelectionList oSelectionList = new frmSelectionList(cSqlSrt, this.Name, Code, this.cboFromOrdChl.Name);
            oSelectionList.ShowDialog();
            if (oSelectionList.Result != null && oSelectionList.Result.Count > 0) {
                ((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).DocNo = Extension.Tostring(oSelectionList.Result[0]["InvNo"]).Trim();
                // InvChr is appended with a hyphen only when non-empty, so InvNo 45 with InvChr
                // "A" gives DocNo "45-A" and an empty InvChr gives "45".
                if (Extension.Tostring(oSelectionList.Result[0]["InvChr"]).Trim() != "") {
                    ((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).DocNo = ((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).DocNo + "-" + Extension.Tostring(oSelectionList.Result[0]["InvChr"]).Trim();
                }
                txtDocNo.Text = ((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).DocNo;
                ((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).DocDt = Extension.ToDateTime(oSelectionList.Result[0]["InvDate"]);
                txtDocDt.Text = Extension.ToDateTime(oSelectionList.Result[0]["InvDate"]).ToShortDateString();

                //import Item Details

                string cSaleNo = "";
                foreach (DataRowView dr in oSelectionList.Result) {
                    cSaleNo = cSaleNo + Extension.ToInt32(dr["SaleId"]).ToString() + ",";
                }
                // Every picked row adds at least "0,", so the list is non-empty whenever Result
                // has rows.
                if (cSaleNo.Trim() != "") {
                    cSaleNo = cSaleNo.Substring(0, cSaleNo.Length - 1);
                }
                // Sale lines are grouped by item, subgroup, lot, expiry and all rate columns, with
                // PCase, Box and Pcs summed. The same item and lot at the same rates on several
                // bills therefore becomes one line.
                string cSqlSrtDet = " Select isnull(ItemMst.ItemName,'') ItemName,isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName, " +
                                 " isnull(LotMst.LotNo,'') Batch,isnull(SaleDet.ExpDt,'') ExpDt,isnull(SaleDet.PRate,0) PRate,isnull(SaleDet.Mrp,0) Mrp, " +
                                 " isnull(SaleDet.PTR,0) PSaleRate,isnull(SaleDet.PTS,0) PTS, " +
                                 " isnull(sum(SaleDet.PCase),0) PCase,isnull(sum(SaleDet.Box),0) Box, " +
                                 " isnull(sum(SaleDet.Pcs),0) Pcs, isnull(SaleDet.Rate,0) Rate,isnull(SaleDet.DiscPer,0) DiscPer, " +
                                 " isnull(SaleDet.ItemId,0) ItemId,isnull(SaleDet.ItemSubGrpId,0) ItemSubGrpId,isnull(SaleDet.LotId,0) LotId " +
                                 " From " + GlobalVars.gCurDatabase + ".dbo.SaleDet " +
                                 " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleDet.ItemId " +
                                 " left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = SaleDet.ItemSubGrpId " +
                                 " left join " + GlobalVars.gCurDatabase + ".dbo.LotMst on LotMst.LotId = SaleDet.LotId " +
                                 " where isnull(SaleDet.SaleId,0) in ( " + cSaleNo + " ) " +
                                 " group by isnull(ItemMst.ItemName,''),isnull(SaleDet.ItemId,0),isnull(ItemSubGrpMst.ItemSubGrpName,''), " +
                                 " isnull(LotMst.LotNo,''),isnull(SaleDet.ExpDt,''),isnull(SaleDet.ItemSubGrpId,0),isnull(SaleDet.LotId,0), " +
                                 " isnull(SaleDet.PRate,0),isnull(SaleDet.Mrp,0),isnull(SaleDet.PTR,0),isnull(SaleDet.PTS,0), " +
                                 " isnull(SaleDet.Rate,0),isnull(SaleDet.DiscPer,0)";
                
                // The item dialog gets the combo name plus "Det" as its key, separate from the
                // bill dialog's key.
                frmSelectionList oSelectionListDet = new frmSelectionList(cSqlSrtDet, this.Name, Code, this.cboFromOrdChl.Name+"Det");
                oSelectionListDet.ShowDialog();
                if (oSelectionListDet.Result != null && oSelectionListDet.Result.Count > 0) {
                    grdPurc.AllowUserToAddRows = false;
                    TotRow = grdPurc.Rows.Count;
                    // Walks from the last row to the first and makes each row current, so
                    // bindingSourceDet.Current points at it. It is then deleted through the
                    // service and removed from the binding source. Going backwards keeps the
                    // unvisited indices from shifting.
                    for (int i = TotRow; i >= 1; i--) {
                        if (!grdPurc.Rows[i - 1].IsNewRow) {
                            grdPurc.CurrentCell = grdPurc[0, i - 1];
                            SaleRtnmstService.DeleteSaleRtnDet((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current);
                            bindingSourceDet.RemoveCurrent();
                        }
                    }
                    bindingSourceDet.CurrencyManager.Refresh();
                    bool Flag = grdPurc.Enabled;
                    grdPurc.Enabled = false;
                    foreach (DataRowView dr in oSelectionListDet.Result) {
                        // New rows are added in add and edit modes, not in view mode.
                        if (nAddEditMode != 0) {
                            bindingSourceDet.AddNew();                            

                            // Ids are copied only when positive, so a zero from isnull leaves the
                            // model's default. cboGridItemUpdate runs with the item id before the
                            // remaining fields are set.
                            if (Extension.ToInt32(dr["ItemId"]) > 0) {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).ItemId = Extension.ToInt32(dr["ItemId"]);
                                cboGridItemUpdate(Extension.ToInt32(dr["ItemId"]));
                            }
                            if (Extension.ToInt32(dr["ItemSubGrpId"]) > 0) {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).ItemSubGrpId = Extension.ToInt32(dr["ItemSubGrpId"]);
                            }
                            // The fields after this are copied directly, with the Mrp column
                            // written to both PMrp and Mrp and PSaleRate written to PTR.
                            if (Extension.ToInt32(dr["LotId"]) > 0) {
                                ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).LotId = Extension.ToInt32(dr["LotId"]);
                            }
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).ExpDt = Extension.Tostring(dr["ExpDt"]).Trim();
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).PCase = Extension.ToDouble(dr["PCase"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Box = Extension.ToDouble(dr["Box"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Pcs = Extension.ToDouble(dr["Pcs"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).PRate = Extension.ToDouble(dr["PRate"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Rate = Extension.ToDouble(dr["Rate"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).DiscPer = Extension.ToDouble(dr["DiscPer"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).PMrp = Extension.ToDouble(dr["Mrp"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).Mrp = Extension.ToDouble(dr["Mrp"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).PTR = Extension.ToDouble(dr["PSaleRate"]);
                            ((Models.SaleRtnMst.SaleRtnDet)bindingSourceDet.Current).PTS = Extension.ToDouble(dr["PTS"]);
                            // The cell-validated handler is called with null sender and arguments
                            // once per added row and works on the row just made current.
                            grdPurc_CellValidated(null, null);
                        }
                    }
                    grdPurc.Enabled = Flag;
                    grdPurc.Focus();
                    grdPurc.AllowUserToAddRows = true;
                }
                oSelectionListDet.Dispose();
                // Runs whenever bills were picked, even if the item dialog was closed without a
                // choice.
                UpdateValues();
            }

            oSelectionList.Dispose();
            grdPurc.AllowUserToAddRows = true;
            return IsCell;
        }

        /// <summary>
        /// An empty combo becomes "Direct" as soon as it gets focus.
        /// </summary>
        private void cboFromOrdChl_Enter(object sender, EventArgs e) {
            if (cboFromOrdChl.Text.Trim() == "") {
                cboFromOrdChl.Text = "Direct";
            }
        }

        /// <summary>
        /// Acts only in add mode. "CASH" in any letter case gives status "C", and any other mode
        /// text, including empty, gives "P". Both the combo and the bound model are set so they
        /// stay in step.
        /// </summary>
        private void cboMode_Validated(object sender, EventArgs e) {
            if (this.nAddEditMode == 1 && cboMode.Text.Trim().ToUpper() == "CASH") {
                cboStatus.Text = "C";
                ((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).Status = "C";
            } else if (this.nAddEditMode == 1) {
                cboStatus.Text = "P";
                ((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).Status = "P";
            }
        }

        private void frmSaleRtnMst_Print_Click(object sender, System.ComponentModel.CancelEventArgs e) {
            CallPrint(sender);
        }
        /// <summary>
        /// GetPrintFileName can return several files, and each one gets its own option dialog and
        /// output.
        /// </summary>
        private void CallPrint(object sender) {
            List<string> PrintFile = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName);
            foreach (string cPrintFile in PrintFile) {
                DataRow drPrint = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cPrintFile);
                string cDefPrinter = "";
                int nCopy = 1;
                // Copies and default printer come from the row only when DefCopy is positive;
                // otherwise it is one copy and an empty printer name.
                if (drPrint != null && Extension.ToInt32(drPrint["DefCopy"]) > 0) {
                    nCopy = Extension.ToInt32(drPrint["DefCopy"]);
                    cDefPrinter = Extension.Tostring(drPrint["DefPrinter"]).Trim();
                }
                // An empty file name ends the whole method, so later files in the list are
                // skipped.
                if (cPrintFile == "") { return; }
                // The current serial number is offered as both the start and the end of the range,
                // with the current book as the default.
                int nFormNo = Extension.ToInt32(((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).SerialNo);
                int nDefaultBookId = Extension.ToInt32(((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).BookId);
                string cCondStr = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALE RTN BOOK'";
                frmPrintOption frm = new frmPrintOption(sender, nFormNo, nFormNo, "", cboTaxType.Text.Trim(), nCopy, nDefaultBookId, cCondStr);
                frm.ShowDialog();
                // An empty or "Cancel" choice also returns from the method rather than moving on
                // to the next file.
                if (frm.Tag.Tostring().Trim() == "" || frm.Tag.Tostring().Trim() == "Cancel") { return; }
                bool IsPreview = false;
                if (frm.Tag.Tostring().Trim() == "Preview") {
                    IsPreview = true;
                }
                Int32 nNCopy = frm.nCopy;
                // The print table is built from the range, character and book chosen in the
                // dialog, not from the current record.
                var dt = GetPrintTable(frm.nFInvNo, frm.nTInvNo, frm.cInvChr, frm.nBookId);
                if (frm.Tag.Tostring().Trim() == "Mail") {
                    frmeMailStatus MailSatus = new frmeMailStatus(dt, cPrintFile, "SaleRtnId");
                    MailSatus.ShowDialog();
                } else if (frm.Tag.Tostring().Trim() == "eWayBill") {
                    frmeWayBillStatus eWayBillStatus = new frmeWayBillStatus(frm.nFInvNo, frm.nTInvNo, frm.cInvChr, frm.nBookId, cPrintFile, "SaleRtnId", Code, Entry);
                    eWayBillStatus.ShowDialog();

                    ((ToolStripButton)bindingNavigator.Items["btnEdit"]).Enabled = false;
                } else if (frm.Tag.Tostring().Trim() == "eInvoice") {
                    // After the e-invoice dialog, IsEInvGenrated is set only in add mode, and the
                    // Edit button is disabled as it is after the e-way bill dialog.
                    frmeInvoiceBillStatus eInvoiceStatus  = new frmeInvoiceBillStatus(frm.nFInvNo, frm.nTInvNo, frm.cInvChr, frm.nBookId, cPrintFile, "SaleRtnId", Code, Entry);
                    eInvoiceStatus.ShowDialog();
                    
                    if (nAddEditMode == 1) { IsEInvGenrated = true; }
                    ((ToolStripButton)bindingNavigator.Items["btnEdit"]).Enabled = false;
                } else {
                    // Every other tag (print, preview and the PDF variants) goes to the Excel
                    // printer, but only when the range returned rows.
                    if (dt.Rows.Count > 0) {
                        string PDF_File_Name ="";
                        // The PDF name is built from the record's Entry and the serial number
                        // text.
                        PDF_File_Name = BaseClass.PDF_BillNoChr(Extension.Tostring(((Models.SaleRtnMst.SaleRtnMst)bindingSource.Current).Entry), Extension.Tostring(txtSerialNo.Text).Trim(), "");
                        bool IsPdf = false;
                        bool IsPdfWa = false;
                        bool isPDFSign = false;
                        bool isPDFSignWa = false;
                        string cMobNo = "";
                        // "PDF" and "PDFSign" are matched case-sensitively, while the two "WA"
                        // tags are matched in upper case. Only one flag ends up true.
                        if (Extension.Tostring(frm.Tag).Trim() == "PDF") {
                            IsPdf = true;
                        }
                        if (Extension.Tostring(frm.Tag).Trim() == "PDFSign") {
                            isPDFSign = true;
                        } else if (Extension.Tostring(frm.Tag).Trim().ToUpper() == "PDFWA" || Extension.Tostring(frm.Tag).Trim().ToUpper() == "PDFSIGNWA") {
                            if (Extension.Tostring(frm.Tag).Trim().ToUpper() == "PDFWA") { IsPdfWa = true; } else if (Extension.Tostring(frm.Tag).Trim().ToUpper() == "PDFSIGNWA") { isPDFSignWa = true; }
                            // The mobile number comes from the MobNo column of the selected
                            // account row. With no account selected, a message is shown and the
                            // method returns, ending the file loop.
                            DataRowView selectedRow = (DataRowView)cboAccId.SelectedItem;
                            if (selectedRow != null) { cMobNo = selectedRow["MobNo"].ToString().Trim(); } else {
                                MessageBox.Show("Mobile Number not found. ");
                                return;
                            }
                            // A number of exactly 10 characters gets "91" prepended, making 12;
                            // other lengths pass through unchanged.
                            if (Extension.ToInt32(cMobNo.Length) == 10) {
                                cMobNo = "91" + cMobNo;
                            }
                        }
                        PrintExcelFile.OpenExcelPrint(dt, cPrintFile, "SaleRtnId", IsPreview, nNCopy, false, "", cDefPrinter, true, IsPdf, IsPdfWa, isPDFSign, isPDFSignWa, cMobNo, PDF_File_Name);
                    } else {
                        System.Windows.Forms.MessageBox.Show("Record Not Found", "Alert Message!");
                    }
                }
            }
        }
        }
}
