/*
 * Keeps a lorry receipt's amounts and lookups in step with the form and handles what follows a
 * save or view. UpdateRate reads the newest matching rate row and writes it into the current
 * SaleChlnMst. UpdateValues then turns the text boxes into rate, hire, tax and net amounts on that
 * same record. After a save, the record is stamped with the user and passed to the service's Edit
 * or Create, followed by optional print and SMS prompts. The record is then shown again through
 * FillViewTable, or handed back to a calling grid combo. Choosing an account copies its details,
 * refreshes the delivery lists, reuses its last insurance company and reruns both calculations.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using Liabrary;
using Transaction.Models.SaleChlnMst;
using Transaction.Models.Services;

namespace Transaction
{
	public partial class frmLrMst : frmNavigation
	{
		/// <summary>
		/// Does nothing without a current record. Also does nothing unless the challan date falls
		/// after the year 2000, both origin and destination ids are positive and a rate basis is
		/// chosen.
		/// </summary>
		private void UpdateRate()
		{
			if (bindingSource.Current == null)
			{
				return;
			}

			using (DataTable TblRateMst = new DataTable())
			{
				DateTime date_Renamed = Extension.ToDateTime(txtChlDt.Text);
				int OHasteId = Extension.ToInt32(cboOHasteId.SelectedValue);
				int DHasteId = Extension.ToInt32(cboDHasteId.SelectedValue);
				int AccId = Extension.ToInt32(cboAccId.SelectedValue);
				string RateOn = Extension.Tostring(cboRdUrd.Text).Trim();
				if (date_Renamed.Year > 2000 && OHasteId > 0 && DHasteId > 0 && RateOn.Trim() != "")
				{
					string sSql = "";
					// With lActiveRateListMst set, the rate comes from AgentCommMst, matched also
					// on the account and CommPer. Otherwise it comes from RateMst, matched on
					// DHasteId and ChargePer. Either way, Top 1 with sDate descending picks the
					// newest row dated on or before the challan date.
					if (lActiveRateListMst)
					{
						sSql = "Select Top 1 isnull(AgentCommMst.CommRate,0) Rate,isnull(AgentCommMst.HireRate,0) HireRate" + " from " + GlobalVars.gCurDatabase + ".dbo.AgentCommMst" + " where convert(date,AgentCommMst.sDate,106) <= " + BaseClass.v2c(Extension.Tostring(txtChlDt.Text), "D") + " And isnull(AgentCommMst.oHasteId,0) = " + OHasteId.ToString() + " And isnull(AgentCommMst.HasteId,0) = " + DHasteId.ToString() + " And isnull(AgentCommMst.AccId,0) = " + AccId.ToString() + " And isnull(AgentCommMst.CommPer,'') = " + BaseClass.v2c(RateOn, "C") + "" + " order by AgentCommMst.sDate Desc";
					}
					else
					{
						sSql = "Select Top 1 isnull(RateMst.Rate,0) Rate,isnull(RateMst.HireRate,0) HireRate" + " from " + GlobalVars.gCurDatabase + ".dbo.RateMst" + " where convert(date,RateMst.sDate,106) <= " + BaseClass.v2c(Extension.Tostring(txtChlDt.Text), "D") + " And isnull(RateMst.oHasteId,0) = " + OHasteId.ToString() + " And isnull(RateMst.DHasteId,0) = " + DHasteId.ToString() + " And isnull(RateMst.ChargePer,'') = " + BaseClass.v2c(RateOn, "C") + "" + " order by RateMst.sDate Desc";
					}
					BaseClass.FillTable(TblRateMst, sSql);
					// If no row matches, the rate boxes and the record are left as they were, and
					// UpdateValues is not called here.
					if (TblRateMst.Rows.Count > 0)
					{
						// Each rate goes both to its text box (hire to 2 decimals, currency rate
						// to 4) and to the bound record, so the display and the data agree before
						// the amounts are recomputed.
						txtHireRate.Text = Extension.ToDouble(TblRateMst.Rows[0]["HireRate"]).ToString("0.00");
						((SaleChlnMst)bindingSource.Current).HireRate = Extension.ToDouble(TblRateMst.Rows[0]["HireRate"]);
						txtCurrencyRate.Text = Extension.ToDouble(TblRateMst.Rows[0]["Rate"]).ToString("0.0000");
						((SaleChlnMst)bindingSource.Current).CurrencyRate = Extension.ToDouble(TblRateMst.Rows[0]["Rate"]);
						UpdateValues();
					}
				}
			}
		}
		/// <summary>
		/// Reads every input from the text boxes, not from the record, and writes the results back
		/// to both.
		/// </summary>
		private void UpdateValues()
		{
			((SaleChlnMst)bindingSource.Current).Qty = Extension.ToDouble(txtQty.Text);
			((SaleChlnMst)bindingSource.Current).CurrencyRate = Extension.ToDouble(txtCurrencyRate.Text);
			((SaleChlnMst)bindingSource.Current).Pcs = Extension.ToDouble(txtPcs.Text);
			((SaleChlnMst)bindingSource.Current).TAmt = Extension.ToDouble(txtTAmt.Text);

			double RateOnAmt = 0;
			double HireAmt = 0;
			// The basis picks the multiplier: WT uses quantity, PCS pieces, AMT the TAmt box, and
			// FIX takes the rate itself. Any other basis leaves both amounts at 0. For example, WT
			// with qty 250, rate 3.5 and hire rate 2 gives RateOnAmt 875 and HireAmt 500, each
			// rounded to a whole number.
			if (Extension.Tostring(cboRdUrd.Text).Trim().ToUpper() == "WT")
			{
				RateOnAmt = System.Math.Round(Extension.ToDouble(txtQty.Text) * Extension.ToDouble(txtCurrencyRate.Text), 0);
				HireAmt = System.Math.Round(Extension.ToDouble(txtQty.Text) * Extension.ToDouble(txtHireRate.Text), 0);
			}
			else if (Extension.Tostring(cboRdUrd.Text).Trim().ToUpper() == "PCS")
			{
				RateOnAmt = System.Math.Round(Extension.ToDouble(txtPcs.Text) * Extension.ToDouble(txtCurrencyRate.Text), 0);
				HireAmt = System.Math.Round(Extension.ToDouble(txtPcs.Text) * Extension.ToDouble(txtHireRate.Text), 0);
			}
			else if (Extension.Tostring(cboRdUrd.Text).Trim().ToUpper() == "FIX")
			{
				RateOnAmt = System.Math.Round(Extension.ToDouble(txtCurrencyRate.Text), 0);
				HireAmt = System.Math.Round(Extension.ToDouble(txtHireRate.Text), 0);
			}
			else if (Extension.Tostring(cboRdUrd.Text).Trim().ToUpper() == "AMT")
			{
				RateOnAmt = System.Math.Round(Extension.ToDouble(txtTAmt.Text) * Extension.ToDouble(txtCurrencyRate.Text), 0);
				HireAmt = System.Math.Round(Extension.ToDouble(txtTAmt.Text) * Extension.ToDouble(txtHireRate.Text), 0);
			}
            double TDiscAmt = Extension.ToDouble(txtTDiscAmt.Text);
			double TDisc1Amt = Extension.ToDouble(txtTDisc1Amt.Text);
			double TVatAmt = Extension.ToDouble(txtTVatAmt.Text);
			double HireExtra = HireAmt;
			double HireRt = Extension.ToDouble(txtHireRate.Text);
			double LocColl = Extension.ToDouble(txtLocalCollection.Text);
			double DoorDeli = Extension.ToDouble(txtDoorDelivery.Text);

			((SaleChlnMst)bindingSource.Current).HireAmt = HireAmt;
			((SaleChlnMst)bindingSource.Current).TDiscAmt = TDiscAmt;
			((SaleChlnMst)bindingSource.Current).TDisc1Amt = TDisc1Amt;
			((SaleChlnMst)bindingSource.Current).TVatAmt = TVatAmt;
			((SaleChlnMst)bindingSource.Current).LessAmt = Extension.ToDouble(txtLessAmt.Text);
			((SaleChlnMst)bindingSource.Current).AddAmt = Extension.ToDouble(txtAddAmt.Text);
			txtHireAmt.Text = Extension.ToDouble(HireAmt).ToString("0.00");

			// The gross total adds the rate amount, both discount boxes, VAT, the hire amount
			// (through HireExtra), the hire rate itself, local collection, door delivery and the
			// add amount, then subtracts the less amount.
			double TGAmt = RateOnAmt + TDiscAmt + TDisc1Amt + TVatAmt + HireExtra + HireRt + LocColl + DoorDeli + Extension.ToDouble(txtAddAmt.Text) - Extension.ToDouble(txtLessAmt.Text);
			double CstAmt = 0;
			double CstPer = Extension.ToDouble(((SaleChlnMst)bindingSource.Current).CstPer);
			// CST is charged only when both the percent and the gross total are positive. For
			// example, TGAmt 1000 at CstPer 2 gives CstAmt 20 and NetAmt 1020.
			if (CstPer > 0 && TGAmt > 0)
			{
				CstAmt = System.Math.Round((TGAmt * CstPer) / 100, 6);
			}
			txtCstAmt.Text = CstAmt.ToString("0.00");
			((SaleChlnMst)bindingSource.Current).CstAmt = CstAmt;
			((SaleChlnMst)bindingSource.Current).TGAmt = TGAmt;
			// The net amount is rounded to a whole number, while CstAmt keeps 6 decimals in the
			// record and shows 2.
			double NetAmt = System.Math.Round(TGAmt + CstAmt, 0);
			((SaleChlnMst)bindingSource.Current).NetAmt = NetAmt;
			txtTGAmt.Text = Extension.ToDouble(TGAmt).ToString("0.00");
			txtNetAmt.Text = Extension.ToDouble(NetAmt).ToString("0.00");
			((SaleChlnMst)bindingSource.Current).RAmt = RateOnAmt;
			txtRAmt.Text = Extension.ToDouble(RateOnAmt).ToString("0.00");
		}
		private async void frmLrMst_SaveAfter_Click(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Mode 1 stamps the creator and mode 2 the modifier. The null check covers only this
			// stamping.
			if (SaleChlnmst != null && nAddEditMode == 1)
			{
				SaleChlnmst.CrtBy = GlobalVars.gnUserID;
			}
			else if (SaleChlnmst != null && nAddEditMode == 2)
			{
				SaleChlnmst.MdfBy = GlobalVars.gnUserID;
			}
			// A nonzero id means the row already exists and is edited. Otherwise it is created,
			// and its id is read back from the entity afterwards.
			if (SaleChlnmst.SaleChlnId != 0)
			{
				SaleChlnmstService.Edit(SaleChlnmst);
			}
			else
			{
				SaleChlnmstService.Create(SaleChlnmst);
				nSearchId = Extension.ToInt32(SaleChlnmst.SaleChlnId);
			}
			// The print prompt appears only when lPrintAlert is set. Answering Yes prints through
			// the same CallPrint used by the Print button.
			if (lPrintAlert)
			{
				if (MessageBox.Show(this, "Print this transaction ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{

					CallPrint(sender);
				}
			}

			string sSmsMsg = BaseClass.GetSMSMsg(nAddEditMode, this, SmsMsgAddNew, SmsMsgModify);
			DataRowView drvSmsMob = (DataRowView)cboAccId.SelectedItem;
			int nSmsAccId = Extension.ToInt32(cboAccId.SelectedValue);
			// An SMS needs a selected account row, a non-empty message and an account not marked
			// IsDnd "Y". Even then it is sent only when lSMSAlert is set and the user says Yes.
			if (drvSmsMob != null && sSmsMsg.Trim() != "" && Extension.Tostring(drvSmsMob["IsDnd"]).Trim() != "Y")
			{
				string sMob = Extension.Tostring(drvSmsMob["MobNo"]).Trim();
				if (lSMSAlert)
				{
					if (MessageBox.Show(this, "Send SMS ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{

						// The action text and template follow the mode: Add with SmsTemplateAdd
						// for mode 1, Edit with SmsTemplateModify otherwise.
						await OnlineFunc.SendSMS(sSmsMsg, sMob, "", nSmsAccId, Entry, Code, Extension.ToInt32(((SaleChlnMst)bindingSource.Current).SaleChlnId), (nAddEditMode == 1 ? "Add" : "Edit"), (nAddEditMode == 1 ? SmsTemplateAdd : SmsTemplateModify),
							 "");
					}
				}
			}

			// When the form was opened from a grid combo, the saved id is passed back through its
			// Tag and the form closes. e.Cancel is set and the view refresh below is skipped.
			if (gridcombo != null)
			{
				gridcombo.Tag = Extension.ToInt32(((SaleChlnMst)bindingSource.Current).SaleChlnId);
				this.Close();
				e.Cancel = true;
				return;
			}

			FillViewTable();
		}
		private void frmLrMst_InsertBefore_Click(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		private async void frmLrMst_View_Click(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{

			string sCaption = Extension.Tostring(bindingNavigator.Items["btnView"].Tag).Trim();
			// A null sender or a non-empty view-button Tag means the record to show is found
			// without asking the user. A click with no Tag opens the selection list instead.
			if (sender == null || sCaption != "")
			{
				if (ParamCombo != null)
				{
					// With ParamCombo set, its third item is taken as the id to show.
					nSearchId = Extension.ToInt32(ParamCombo.Items[2]);
				}
				else
				{
					// When the Tag filter ends in ")", the Code test is put inside the closing
					// bracket. For example, "And (X = 1)" becomes "And (X = 1 And
					// isnull(SaleChlnMst.Code,'') = code)".
					if (sCaption != "" && (sCaption.Substring(sCaption.Trim().Length - 1) == ")"))
					{
						sCaption = sCaption.Remove(sCaption.Trim().Length - 1);
						sCaption = sCaption + " And isnull(SaleChlnMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
					}
					using (DataTable TblSaleChlnMstId = new DataTable())
					{
						string sSql = "";
						if (GlobalVars.gnBranchId > 0)
						{
							// The branch test is built first and then placed after the Code test
							// in the final query. Rows come back ordered by InvNo, and the first,
							// with the lowest InvNo, is taken.
							sSql = sSql + " And isnull(SaleChlnMst.BranchId,0) = " + Extension.ToInt32(GlobalVars.gnBranchId).ToString();
						}
						sSql = "Select isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst Where 1 = 1 " + " And isnull(SaleChlnMst.Code,'') = " + BaseClass.v2c(Code, "C") + sSql + sCaption + " Order By isnull(SaleChlnMst.InvNo,0)";
						BaseClass.FillTable(TblSaleChlnMstId, sSql);
						if (TblSaleChlnMstId.Rows.Count > 0)
						{
							nSearchId = Extension.ToInt32(TblSaleChlnMstId.Rows[0]["SaleChlnId"]);
						}
					}
				}
			}
			else
			{
				string x1 = "";
				string x2 = this.Name;
				string x3 = "";
				string x4 = ((ToolStripButton)sender).Name;
				int x5 = 0;
				DataTable x6 = TblSaleChlnMst;
				// The list is filled from TblSaleChlnMst. The first chosen row's SaleChlnId
				// becomes nSearchId, and closing it with no choice keeps the previous id.
				frmSelectionList F = new frmSelectionList(x1, x2, x3, x4, null, (char) x5, new System.Drawing.Point(), null, x6, null, "", null, true);
				F.ShowDialog();
				if ((F.Result != null) && F.Result.Count > 0)
				{
					nSearchId = Extension.ToInt32(F.Result[0]["SaleChlnId"]);
				}
				F.Dispose();
			}
			// After the record is loaded, focus moves to the Edit button, and the date, receiver
			// and total boxes are disabled.
			await FilterSaleChlnMst();
			bindingNavigator.Focus();
			bindingNavigator.Items["btnEdit"].Select();
			TextLoadDt.Enabled = TextUnLoadDt.Enabled = false;
			TextDeliveryDt.Enabled = TextRecName.Enabled = false;
			txtTGAmt.Enabled = txtTGAmt.TabStop = txtNetAmt.Enabled = txtNetAmt.TabStop = false;
		}
		private void cboAccId_Validated(System.Object sender, System.EventArgs e)
		{
			// Nothing runs while Save or Cancel is checked, or when the combo is not focused, so
			// these copies are made only after a user picks an account.
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{

				return;
			}
			if (cboAccId.Focused == false)
			{
				return;
			}
			// Each account field goes to both its text box and the bound record. The city is
			// copied only when the account has a positive CityId.
			DataRowView drv = (DataRowView) cboAccId.SelectedItem;
			if (drv != null)
			{
				txtFromAcc.Text = Extension.Tostring(drv["AccName"]).Trim();
				((SaleChlnMst)bindingSource.Current).fromAcc = Extension.Tostring(drv["AccName"]).Trim();
				txtAdd1.Text = Extension.Tostring(drv["BlockNo"]).Trim();
				((SaleChlnMst)bindingSource.Current).Add1 = Extension.Tostring(drv["BlockNo"]).Trim();
				txtAdd2.Text = Extension.Tostring(drv["Street"]).Trim();
				((SaleChlnMst)bindingSource.Current).Add2 = Extension.Tostring(drv["Street"]).Trim();
				txtAdd3.Text = Extension.Tostring(drv["LandMark"]);
				((SaleChlnMst)bindingSource.Current).Add3 = Extension.Tostring(drv["LandMark"]).Trim();
				txtPinCode.Text = Extension.Tostring(drv["PinCode"]);
				((SaleChlnMst)bindingSource.Current).PinCode = Extension.Tostring(drv["PinCode"]).Trim();
				txtTinNo.Text = Extension.Tostring(drv["NewGstNo"]);
				((SaleChlnMst)bindingSource.Current).TinNo = Extension.Tostring(drv["NewGstNo"]).Trim();
				txtContactNo.Text = Extension.Tostring(drv["MobNo"]);
				((SaleChlnMst)bindingSource.Current).ContactNo = Extension.Tostring(drv["MobNo"]).Trim();
				if (Extension.ToInt32(drv["CityId"]) > 0)
				{
					cboCityId.Text = Extension.Tostring(drv["CityName"]).Trim();
					((SaleChlnMst)bindingSource.Current).CityID = Extension.ToInt32(drv["CityId"]);
				}
				// When the account id is not found among cboDAccId's items, both the delivery
				// account and delivery city lists are reloaded. Each keeps its previous selection
				// and stores it on the record when that id was positive.
				if (cboDAccId.Items.IndexOf(Extension.ToInt32(drv["AccId"])) == - 1)
				{
					int nCurId = Extension.ToInt32(cboDAccId.SelectedValue);

					DataTable d_dtAccMst = new DataTable();
					// Only accounts of type SALES are listed. ValueMember is DAccId, an alias of
					// AccId.
					string sql = " select  AM.AccName,  AM.BlockNo, AM.Street, AM.LandMark, CM.CityName, AM.AccId, isnull(AM.CityId,0) DCityId, isnull(AM.CategoryId,0) CategoryId," + "isnull(AM.NewGstNo,'') NewGstNo, isnull(AM.GstNo,'') GstNo,isnull(AM.AcGrpId,0) AcGrpId, isnull(AM.AccId,0) DAccId, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr," + "isnull(AM.MobNo,'') MobNo, isnull(AM.IsDnd,'') IsDnd,isnull(AM.PinCode,'') PinCode,isnull(AM.TinNo,'') TinNo, isnull(AM.DrLimit,0) DrLimit," + "isnull(AM.CrLimit,0) CrLimit,isnull(AM.BlackList,'') BlackList, isnull(AM.AccType,'') AccType" + " from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId" + " where AM.AccType = 'SALES' order by AM.AccName";
					BaseClass.FillTable(d_dtAccMst, sql);
					cboDAccId.DataSource = d_dtAccMst;
					cboDAccId.DisplayMember = "AccName";
					cboDAccId.ValueMember = "DAccId";
					if (nCurId > 0)
					{
						cboDAccId.SelectedValue = nCurId;
						if (bindingSource.Current != null)
						{
							((SaleChlnMst)bindingSource.Current).DAccId = nCurId;
						}
					}
					int d_nCurCityId = Extension.ToInt32(cboDCityId.SelectedValue);
					DataTable d_dtCityMst = new DataTable();
					string d_sqlCity = " select  CityName ,  isnull(CityId,0)  DCityId" + " from " + GlobalVars.gCurDatabase + ".dbo.CityMst order by CityName";
					BaseClass.FillTable(d_dtCityMst, d_sqlCity);
					cboDCityId.DataSource = d_dtCityMst;
					cboDCityId.DisplayMember = "CityName";
					cboDCityId.ValueMember = "DCityId";
					if (d_nCurCityId > 0)
					{
						cboDCityId.SelectedValue = d_nCurCityId;
						if (bindingSource.Current != null)
						{
							((SaleChlnMst)bindingSource.Current).DCityID = d_nCurCityId;
						}
					}
				}
				using (DataTable TblSaleChlnMstInsCompId = new DataTable())
				{
					// The insurance company comes from this account's most recent challan by id.
					// It is stored only when positive and when the combo accepts the value.
					string sSql = "Select top 1 isnull(InsCompId,0) InsCompId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst where isnull(SaleChlnMst.AccId,0) = " + Extension.ToInt32(cboAccId.SelectedValue).ToString() + " order by isnull(SaleChlnMst.SaleChlnId,0) desc";
					BaseClass.FillTable(TblSaleChlnMstInsCompId, sSql);
					if (TblSaleChlnMstInsCompId.Rows.Count > 0)
					{
						int nCurInsCompId = Extension.ToInt32(TblSaleChlnMstInsCompId.Rows[0]["InsCompId"]);
						if (nCurInsCompId > 0)
						{
							cboInsCompId.SelectedValue = nCurInsCompId;
							if (cboInsCompId.SelectedValue != null)
							{
								((SaleChlnMst)bindingSource.Current).InsCompId = nCurInsCompId;
							}
						}
					}
				}
				// UpdateRate calls UpdateValues only when it finds a rate, so the second call
				// makes sure the amounts are recomputed even when none matched.
				UpdateRate();
				UpdateValues();
			}
		}
		private void txtRemarks_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{

				return;
			}
			// Enter stores the trimmed remarks on the record and moves focus to the Save button.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				((SaleChlnMst)bindingSource.Current).Remarks = Extension.Tostring(txtRemarks.Text).Trim();
				bindingNavigator.Focus();
				bindingNavigator.Items["btnSave"].Select();
			}
		}
		private void frmLrMst_Print_Click(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			CallPrint(sender);
		}
	}
}
