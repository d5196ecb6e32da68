/*
 * Saves a barcode sales invoice and posts its accounting, and also loads invoices for viewing. On
 * save it stores the record, then (unless Code is "DRCT") posts the party line and any tax,
 * round-off and additional lines, and registers a receivable bill. It then offers printing, SMS
 * and WhatsApp messages, deletes blank detail rows and refreshes the list. Viewing finds one
 * SaleId from a remote call, a where-condition held in the View button's Tag, or a pick list, then
 * loads it read-only. Most values are read from bindingSource.Current, so the saved SaleMst must
 * stay current throughout the save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models;
using Transaction.Models.Services;
using Transaction.Models.SaleMst;

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
	{
		private async void frmSaleBrcdMst_SaveAfter_Click(object sender, CancelEventArgs e)
		{
			// nAddEditMode 1 stamps the creating user and 2 stamps the modifying user; any other
			// mode stamps neither.
			if ((Salemst != null) & nAddEditMode == 1) {
				Salemst.CrtBy = GlobalVars.gnUserID;
			} else if ((Salemst != null) & nAddEditMode == 2) {
				Salemst.MdfBy = GlobalVars.gnUserID;
			}

			// A non-zero SaleId means the record already exists and is edited; zero means it is
			// created.
			if (Salemst.SaleId != 0) {
				SalemstService.Edit(Salemst);
			} else {
				SalemstService.Create(Salemst);
				// nSearchId keeps the id given by Create, so later lookups can find the new
				// invoice.
				this.nSearchId = Extension.ToInt32(Salemst.SaleId);
			}

			int nAccId;
			// nAccId is the invoice's party account, used by the main journal line, the bill and
			// the SMS call.
			nAccId = Extension.ToInt32(((SaleMst)this.bindingSource.Current).AccId);
			// Invoices whose Code is "DRCT" skip all ledger and bill posting but still reach
			// printing, messaging and cleanup.
			if (Code != "DRCT") {
				// Runs before any AddToJournal call in this block, so every posting below is made
				// for this SaleId and Entry after it.
				BaseClass.DeleFromJournal(((SaleMst)this.bindingSource.Current).SaleId, Entry);
				int nAccCr = Extension.ToInt32(((SaleMst)this.bindingSource.Current).CreditAccId);
				string stDetail;
				string InvChr = Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim();
				if ((Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim() != "")) {
					InvChr = InvChr + "-";
				}

				// Narration example: InvChr "A" and InvNo 125 give "B.No:A-125", and an empty
				// InvChr gives "B.No:125".
				stDetail = "B.No:" + InvChr + Extension.Tostring(Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo)).Trim();
				// Only CASH or CARD modes, compared trimmed and upper-cased, add "-" and the
				// reference name to the narration.
				if ((Extension.Tostring(((SaleMst)this.bindingSource.Current).Mode).Trim().ToUpper() == "CASH") || (Extension.Tostring(((SaleMst)this.bindingSource.Current).Mode).Trim().ToUpper() == "CARD")) {
					stDetail = stDetail + "-" + Extension.Tostring(txtRefName.Text).Trim();
				}
				BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), nAccId, Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), Extension.ToDouble(((SaleMst)this.bindingSource.Current).NetAmt), txtRemarks.Text.Trim(), "", "Transaction.frmSaleBrcdMst", stDetail);

				//Vat/Tax Ac
				if (((SaleMst)this.bindingSource.Current).TVatAmt > 0 && this.lVatAcEffect) {
					// Each tax line needs a positive amount and lVatAcEffect, and is posted only
					// if AddNewAccount returns an id above zero. The book id comes before the tax
					// account in these calls, the reverse of the party line.
					int AccVatId = BaseClass.AddNewAccount("VAT A/C", "EXPENSE", "P & L EXPENSE", "");
					if (AccVatId > 0) {
						BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), AccVatId, Extension.ToDouble(((SaleMst)this.bindingSource.Current).TVatAmt), "", "", "Transaction.frmSaleBrcdMst");
					}
				}
				if (((SaleMst)this.bindingSource.Current).TCessAmt > 0 && this.lVatAcEffect) {
					int AccAddVatId = BaseClass.AddNewAccount("ADDITIONAL VAT A/C", "EXPENSE", "P & L EXPENSE", "");
					if (AccAddVatId > 0) {
						BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), AccAddVatId, Extension.ToDouble(((SaleMst)this.bindingSource.Current).TCessAmt), "", "", "Transaction.frmSaleBrcdMst");
					}
				}

				//S-Gst
				if (((SaleMst)this.bindingSource.Current).TSGstAmt > 0 && this.lVatAcEffect) {
					int AccSGstId = BaseClass.AddNewAccount("S-GST A/C", "EXPENSE", "P & L EXPENSE", "");
					if (AccSGstId > 0) {
						BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), AccSGstId, Extension.ToDouble(((SaleMst)this.bindingSource.Current).TSGstAmt), "", "", "Transaction.frmSaleBrcdMst");
					}
				}
				//C-Gst
				if (((SaleMst)this.bindingSource.Current).TCGstAmt > 0 && this.lVatAcEffect) {
					int AccCGstId = BaseClass.AddNewAccount("C-GST A/C", "EXPENSE", "P & L EXPENSE", "");
					if (AccCGstId > 0) {
						BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), AccCGstId, Extension.ToDouble(((SaleMst)this.bindingSource.Current).TCGstAmt), "", "", "Transaction.frmSaleBrcdMst");
					}
				}
				//I-Gst
				if (((SaleMst)this.bindingSource.Current).TIGstAmt > 0 && this.lVatAcEffect) {
					int AccIGstId = BaseClass.AddNewAccount("I-GST A/C", "EXPENSE", "P & L EXPENSE", "");
					if (AccIGstId > 0) {
						BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), AccIGstId, Extension.ToDouble(((SaleMst)this.bindingSource.Current).TIGstAmt), "", "", "Transaction.frmSaleBrcdMst");
					}
				}

				//RoundOff Amt
				if (this.lNetAmtRndOff) {
					// Round-off is the stored net amount minus TGAmt, rounded to 2 places and
					// written to RndOffAmt before it is posted.
					int AccRndOffId = BaseClass.AddNewAccount("ROUND OFF A/C", "EXPENSE", "P & L EXPENSE", "");
					if (AccRndOffId > 0) {
						double dNetAmt = Extension.ToDouble(((SaleMst)this.bindingSource.Current).NetAmt) - Extension.ToDouble(((SaleMst)this.bindingSource.Current).TGAmt);
						if (this.lNetAmtRndOff) {
							dNetAmt = Math.Round(dNetAmt, 2);
							string stSql = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set RndOffAmt = " + dNetAmt + " where isnull(SaleId,0) = " + Extension.ToInt32(((SaleMst)this.bindingSource.Current).SaleId).ToString();
							BaseClass.ExecuteSQL(stSql);
						}
						// Example: NetAmt 1000 and TGAmt 999.62 give 0.38, posted with the book id
						// before the round-off account. TGAmt 1000.40 gives -0.40, which reaches
						// the else branch and is posted as 0.40 with the two accounts swapped. A
						// difference of exactly zero posts nothing.
						if (dNetAmt > 0) {
							BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), AccRndOffId, dNetAmt, "", "", "Transaction.frmSaleBrcdMst");
						} else if (dNetAmt < 0) {
							dNetAmt = Math.Abs(dNetAmt);
							BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), AccRndOffId, Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), dNetAmt, "", "", "Transaction.frmSaleBrcdMst");

						}
					}
				}

				//Additionals
				foreach (DataGridViewRow dtRow in this.grdAdLs.Rows) {
					// Every row of the additionals grid is read. A row is posted only when both
					// its account id and its amount are positive.
					double Amount = Extension.ToDouble(dtRow.Cells["ColAmount"].Value);
					int nAccAd = Extension.ToInt32(dtRow.Cells["ColAccId"].Value);
					string LsType = Extension.Tostring(dtRow.Cells["ColSign"].Value).Trim();
					if ((nAccAd > 0 & Amount > 0)) {
						// A "+" sign passes the book id before the row's account. Any other sign,
						// blank included, swaps the two.
						if (LsType == "+") {
							BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), nAccAd, Amount, "", "");
						} else {
							BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), nAccAd, Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), Amount, "", "");
						}
					}
				}

				// The bill is tagged with the item of the first detail row only, and only when
				// that id is positive; otherwise 0.
				int nItemId = 0;
				if ((((DataGridView)this.grdPurc).Rows.Count > 0)) {
					if (Extension.ToInt32(((DataGridView)this.grdPurc).Rows[0].Cells[this.ColItemId.Name].Value) > 0) {
						nItemId = Extension.ToInt32(((DataGridView)this.grdPurc).Rows[0].Cells[ColItemId.Name].Value);
					}
				}
				// A total box missing from the form counts as 0 instead of failing the cast.
				double TotPcs = object.ReferenceEquals(this.Controls["TextTotColPcs"], null) ? 0 : Extension.ToDouble(((ZalverioTextBox)this.Controls["TextTotColPcs"]).Text);
				double TotBox = object.ReferenceEquals(this.Controls["TextTotColBox"], null) ? 0 : Extension.ToDouble(((ZalverioTextBox)this.Controls["TextTotColBox"]).Text);
				double TotPCase = object.ReferenceEquals(this.Controls["TextTotcolPCase"], null) ? 0 : Extension.ToDouble(((ZalverioTextBox)this.Controls["TextTotcolPCase"]).Text);

				// The weight, bundle, cft and quantity totals are always passed to the bill as 0.
				Double TotWeight = 0;
				Double TotBundle = 0;
				Double TotCft = 0;
				Double TotGrsWt = 0;
				Double TotNetWt = 0;
				Double TotHqty = 0;
				// With a credit account set, the bill is raised against that account and a second
				// journal line for NetAmt pairs it with the party account. Without one, the bill
				// is raised against the party account and no extra line is posted.
				if (nAccCr > 0) {

					BaseClass.AddToAdjBillMst(((SaleMst)this.bindingSource.Current).SaleId, Entry, Code, "RCPT", Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), nAccCr, Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), Extension.ToDouble(((SaleMst)this.bindingSource.Current).NetAmt), txtRemarks.Text.Trim(), cboStatus.Text.Trim(), cboTaxType.Text.Trim().ToUpper(), "", "Transaction.frmSaleBrcdMst", "", nItemId, TotPcs, TotBox, TotPCase, TotWeight, TotBundle, TotCft, TotGrsWt, TotNetWt, TotHqty);

					BaseClass.AddToJournal(((SaleMst)this.bindingSource.Current).SaleId, 0, Entry, Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), nAccCr, nAccId, Extension.ToDouble(((SaleMst)this.bindingSource.Current).NetAmt), txtRemarks.Text.Trim(), "", "Transaction.frmSaleBrcdMst", stDetail);
				} else {
					BaseClass.AddToAdjBillMst(((SaleMst)this.bindingSource.Current).SaleId, Entry, Code, "RCPT", Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo), Extension.Tostring(((SaleMst)this.bindingSource.Current).InvChr).Trim(), Extension.ToDateTime(((SaleMst)this.bindingSource.Current).InvDt), nAccId, Extension.ToInt32(((SaleMst)this.bindingSource.Current).BookId), Extension.ToDouble(((SaleMst)this.bindingSource.Current).NetAmt), txtRemarks.Text.Trim(), cboStatus.Text.Trim(), cboTaxType.Text.Trim().ToUpper(), "", "Transaction.frmSaleBrcdMst", "", nItemId, TotPcs, TotBox, TotPCase, TotWeight, TotBundle, TotCft, TotGrsWt, TotNetWt, TotHqty);
				}


			}

			// IsPrint is set to 'Y' only after the user agrees and CallPrint returns. Declining
			// leaves the flag unchanged.
			if (this.lPrintAlert) {
				if (MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
					CallPrint(sender);
					string stSql = "Update " + GlobalVars.gCurDatabase + ".dbo.SaleMst set IsPrint = 'Y' Where isnull(SaleId,0) = " + Extension.ToInt32(((SaleMst)this.bindingSource.Current).SaleId).ToString();
					BaseClass.ExecuteSQL(stSql);
				}
			}

			this.txtInvNo.Text = Extension.Tostring(Extension.ToInt32(((SaleMst)this.bindingSource.Current).InvNo));
            // The Pcs column is summed across all detail rows and written back into the total box,
            // if the form has one.
            var lDtPrt = Extension.ToInt32(this.grdPurc.Rows.Cast<DataGridViewRow>().Sum(p => Extension.ToDouble(p.Cells[this.ColPcs.Name].Value)));
            if (object.ReferenceEquals(this.Controls["TextTotColPcs"], null) == false)
                ((ZalverioTextBox)this.Controls["TextTotColPcs"]).Text = Extension.Tostring(lDtPrt);


			// GetSMSMsg chooses between the add and modify message texts by nAddEditMode. The same
			// text is used for both SMS and WhatsApp.
			string Msg = BaseClass.GetSMSMsg(nAddEditMode, this, this.SmsMsgAddNew, this.SmsMsgModify);
			// A missing text is only reported when WhatsApp alerts are on; the company name suffix
			// is added only in that case too.
			if (lWhatsAppAlert & Msg == "") {
				MessageBox.Show("Message Text not Found. Please add in Ctrl + F5.");
			}
			if (lWhatsAppAlert & Msg != "") {
				Msg = Msg + " From : " + GlobalVars.gcCompName;
			}
			string MobNo = Extension.Tostring(((ZalverioTextBox)txtMobNo).Text).Trim();
			if ((MobNo != "")) {
				// SMS needs a non-empty mobile number, lSMSAlert and a Yes answer. Mode 1 sends
				// with the add template; any other mode uses the modify template.
				if (lSMSAlert) {
					if (MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
					DialogResult.Yes) {
						await OnlineFunc.SendSMS(Msg, MobNo, "", nAccId, this.Entry, this.Code, Extension.ToInt32(((SaleMst)this.bindingSource.Current).SaleId), (nAddEditMode == 1 ? "Add" : "Edit"), (nAddEditMode == 1 ? this.SmsTemplateAdd : this.SmsTemplateModify));
					}
				}
			}
			if (MobNo != null & Msg.Trim() != "") {
				// Returning here also skips the blank-detail cleanup and FillViewTable below.
				if (GlobalVars.IsWhatsAppLicense == "N") {
					return;
				}
				if (lWhatsAppAlert & MobNo == "") {
					MessageBox.Show("Customer Mobile Number not found. ");
				}
				if (lWhatsAppAlert & MobNo != "") {
					if (MessageBox.Show(this, "Send WhatsApp Message ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
						// Only a 10-digit number gets the "91" prefix, so 10 digits become 12.
						// Numbers of any other length are sent as typed.
						if (Extension.ToInt32(MobNo.Length) == 10) {
							MobNo = "91" + MobNo;
						}
						TaxPro.SendWaMsgOnly(MobNo, Msg);
					}
				}
			}

			//To delete Blank Sale Dets
            string stSqlRec = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleDet  Where isnull(Rate,0) = 0 And isnull(Pcs,0) = 0 And isnull(PCase,0) = 0 And isnull(Box,0) = 0 And isnull(Amt,0) = 0 And isnull(FPcs,0) = 0 And isnull(FCase,0) = 0 And isnull(FBox,0) = 0";
			BaseClass.ExecuteSQL(stSqlRec);
            // Runs after the blank-row delete, so purchase sub-details linked to rows it just
            // removed are cleared too. Any SaleDetId with no matching SaleDet row is set to null.
            stSqlRec = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet Set SaleDetId = null where  isnull(SaleDetId,0) not in ( select isnull(SaleDetId,0) From " + GlobalVars.gCurDatabase + ".dbo.SaleDet )";
            BaseClass.ExecuteSQL(stSqlRec);
			// Refreshes the view table last, after the database cleanup.
			FillViewTable();
		}

		/// <summary>
		/// Asks before deleting and defaults to No. On Yes, the detail is deleted through the
		/// service and removed from bindingSourceDet, and the grid's own removal is cancelled. If
		/// no detail record is current, Cancel stays false and the grid removes the row itself.
		/// </summary>
		private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
				if (this.bindingSourceDet.Current != null) {
					e.Cancel = true;
					SalemstService.DeleteSaleDet((SaleDet)this.bindingSourceDet.Current);
					this.bindingSourceDet.RemoveCurrent();

					// Values and footer totals are recomputed only while rows remain.
					if ((((DataGridView)this.grdPurc).Rows.Count > 0)) {
						UpdateValues();
						CallFooterTotal();
					}
				}
			} else {
				// Answering No keeps the row.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Before a new entry, the item column's list is reloaded only when lRefreshAllList is set.
		/// </summary>
		private void frmSaleBrcdMst_InsertBefore_Click(object sender, CancelEventArgs e)
		{
            if (this.lRefreshAllList)
            {
                UnitOfWork objUOW = new UnitOfWork();
                objUOW.FillCombo(null, this.ColItemId, null, null, null);
            }
		}

		/// <summary>
		/// Resolves one SaleId into nSearchId, loads it through FilterSaleMst, then shows the
		/// details read-only with the Edit button selected.
		/// </summary>
		private async void frmSaleBrcdMst_View_Click(object sender, CancelEventArgs e)
		{
			//Check any unused records and delete to complete

            this.TextPurcSubDetId.Text = "";

			// Unused records are cleared before any lookup, so the search never returns them.
			DelUnUsedRecs();
			string WhereCond = Extension.Tostring(this.bindingNavigator.Items["btnView"].Tag).Trim();
			// A null sender or a where-condition in the View button's Tag marks a call from
			// elsewhere; a toolbar click with an empty Tag opens the pick list.
			if (sender == null || WhereCond != "") {
				//Source is Called From Remote event
				if ((this.ParamCombo != null)) {
					// The third item of ParamCombo is taken as the SaleId.
					nSearchId = Extension.ToInt32(this.ParamCombo.Items[2]);
				} else {
					// A condition ending in ")" gets the Code filter inside its closing bracket.
					// Example: " And (X = 1)" becomes " And (X = 1 And isnull(SaleMst.Code,'') =
					// <Code>)".
					if (WhereCond != "" && WhereCond.Substring(WhereCond.Trim().Length - 1) == ")") {
						WhereCond = WhereCond.Remove(WhereCond.Trim().Length - 1);
						WhereCond = WhereCond + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
					}
					using (DataTable tblSearch = new DataTable()) {
						string strBranch = "";
						// When a branch is set, only that branch's invoices are searched.
						if (GlobalVars.gnBranchId > 0) {
							strBranch = strBranch + " And isnull(SaleMst.BranchId,0) = " + Extension.ToInt32(GlobalVars.gnBranchId).ToString();
						}
						string stSql = "Select isnull(SaleMst.SaleId,0) SaleId From " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where 1 = 1  And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C") + strBranch + WhereCond + " Order By isnull(SaleMst.InvNo,0)";
						BaseClass.FillTable(tblSearch, stSql);
						// Rows are ordered by InvNo, so the lowest matching invoice number is
						// chosen. With no match, nSearchId is unchanged.
						if ((tblSearch.Rows.Count > 0)) {
							nSearchId = Extension.ToInt32(tblSearch.Rows[0]["SaleId"]);
						}
					}
				}
			} else {
				//open selection list
				var frmSelLs = new frmSelectionList("", this.Name, "", ((ToolStripButton)sender).Name, null, '\0', new Point(), null, TblSaleMst, null, "", null, true);
				// The dialog is modal. Closing it without a choice leaves nSearchId unchanged.
				frmSelLs.ShowDialog();
				if ((frmSelLs.Result != null)) {
					if (frmSelLs.Result.Count > 0) {
						nSearchId = Extension.ToInt32(frmSelLs.Result[0]["SaleId"]);
					}
				}
			}

			// The load is awaited first, so the grid settings and totals below apply to the loaded
			// invoice.
			await FilterSaleMst();
			bindingNavigator.Focus();
			bindingNavigator.Items["btnEdit"].Select();
           
			grdPurc.Enabled = true;
			grdPurc.ReadOnly = true;

			// The additionals grid is rebuilt only when a sale is loaded; footer totals are
			// recomputed either way.
			if (this.bindingSource.Current != null) {
				AdLsGridSetup();
				AdLsTableToGrid();
			}

			CallFooterTotal();

		}
	}
}
