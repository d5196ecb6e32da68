/*
 * Purchase invoice entry form. On load it hides unused columns, restores the saved grid and form
 * layout, builds the add/less grid, and runs setup queries: the last book used, the last PTR and
 * PTS percentages, the branch's purchase books, and filling in any zero FinalAmt and PaybleAmt.
 * FillViewTable loads the invoice list and remembers the last PurcId. FilterPurcMst then fetches
 * that invoice through the service and chains the master, detail and sub-detail binding sources.
 * The sub-detail grid holds one product code per piece, and each change there writes the piece
 * count back into the detail row's Pcs cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Liabrary;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Transaction.Models.PurcMst;
namespace Transaction
{
	public partial class frmPurcMst : frmNavigation
	{
		#region Form Event

		// Form Events
		void frmPurcMst_Load(object sender, EventArgs e)
		{
			// An empty navigation field falls back to SerialNo, so record navigation always has a
			// key to follow.
			if (NavigationField.Tostring().Trim() == "")
				NavigationField = "SerialNo";
			// If no new-instance parameter was passed, the form's own Code is used in its place.
			if (Param_NewInstance.Tostring().Trim() == "" && Code != "")
			{
				Param_NewInstance = Code;
			}

			ColUnitId.Visible = false;
			ColNetPcs.Visible = ColFNetPcs.Visible = ColType.Visible = false;
			ColPackPer.Visible = ColMstRate.Visible = ColVatGAmt.Visible = ColRatePerUnit.Visible = ColScreenId.Visible = ColSaleRate.Visible = ColVehicleId.Visible = false;
			ColFSGstPer.Visible = ColFCGstPer.Visible = ColFIGstPer.Visible = false;
			lblFreePcs.Visible = textFreePcs.Visible = false;
			ColLotId.Visible = ColItemSubGrpId.Visible = ColExpDt.Visible = ColPkgDt.Visible = false;
			ColNMrp.Visible = ColNMrpPer.Visible = false;
			lblCurrency.Visible = lblCurrencyAmt.Visible = lblCurrencyRate.Visible = lblRnfOff.Visible = false;
			txtCurrencyRate.Visible = txtCurrencyAmt.Visible = cboCurrencyId.Visible = txtRndOff.Visible = false;

			// A blank invoice number means no invoice is loaded, so the party, agent, transport
			// and book combos are cleared to no selection.
			if (txtInvNo.Text.Tostring().Trim() == "")
			{
				cboAccId.SelectedIndex = cboAgentId.SelectedIndex = cboTransportId.SelectedIndex = cboBookId.SelectedIndex = -1;
			}

			BaseClass.SetGridFromXML(Name, grdPurc.Name, grdPurc);
			BaseClass.CreateFooter(this, grdPurc);
			// Need to add value which column is used
			foreach (DataGridViewColumn dgvcol in grdPurc.Columns)
			{
				// Only columns with a non-empty Tag are added to aFormulas, as a (Name,
				// DataPropertyName, Tag) tuple; untagged columns are skipped.
				string strTag = dgvcol.Tag.Tostring().Trim();
				if (strTag != "")
				{
					aFormulas.Add(new Tuple<string, string, string>(dgvcol.Name, dgvcol.DataPropertyName, strTag));
				}
			}

			// Code added to customize AddLess Grid
			int w = Width - 289;
			int t = txtTGAmt.Top;
			// The add/less grid's width is the form width minus 289, so a 1200-pixel-wide form
			// gives 911.
			BaseClass.CreateAddLessGrid(this, 245, w, 113);
			// The grid is looked up by the name "grdAddLessGrid", so this name must match the
			// control that CreateAddLessGrid adds to Controls.
			grdAdLs = (AddLessGridView)this.Controls["grdAddLessGrid"];

			AdLsGridSetup();
			grdAdLs.KeyDown += new KeyEventHandler(grdAdLs_KeyDown);
			grdAdLs.CellValidated += new DataGridViewCellEventHandler(grdAdLs_CellValidated);
			this.Controls["grdAddLessGrid"].Enabled = false;
			BaseClass.SetFormFromXML(Name, this);

			BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFCase, ColFPcs, ColFBox, ColMstRate);
			BaseClass.UpdateRateAppOnField(ColRateApp, grdPurc, "PurcDet", "PurcDetId");

			using (DataTable dtBook = new DataTable())
			{
				// The invoice with the highest PurcId supplies LastBookId. If the table has no
				// rows, LastBookId keeps its previous value.
				string str = "Select top 1 isnull(BookId,0) BookId from " + GlobalVars.gCurDatabase + ".dbo.PurcMst order by isnull(PurcId,0) Desc";
				BaseClass.FillTable(dtBook, str);
				if (dtBook.Rows.Count > 0)
				{
					LastBookId = dtBook.Rows[0]["BookId"].ToInt32();
				}
			}

			grdAdLs.TabStop = true;
			// Places the add/less grid in the tab order directly after the driver combo.
			grdAdLs.TabIndex = cboDriverId.TabIndex + 1;
			bindingNavigator.Focus();
			bindingNavigator.Items["btnAdd"].Select();
			// When ParamCombo is supplied, the view action runs at once and focus moves to Edit
			// instead of Add.
			if (ParamCombo != null)
			{
				frmPurcMst_View_Click(null, null);
				bindingNavigator.Focus();
				bindingNavigator.Items["btnEdit"].Select();
			}

			// This runs only when the FCase column is visible and its header contains PTR. The
			// newest detail row for this Entry and Code with both FCase and FBox above zero
			// supplies LastPTRPerc and LastPTSPerc.
			if (ColFCase.Visible && ColFCase.HeaderText.Tostring().Trim().ToUpper().Contains("PTR")) // f case Ptr
			{
				using (DataTable dtFCASE = new DataTable())
				{
					string strCase = "Select Top 1 isnull(FCase,0) FCase,isnull(FBox,0) FBox From " + GlobalVars.gCurDatabase + ".dbo.PurcDet left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst on PurcMst.PurcId = PurcDet.PurcId Where isnull(FCase,0) > 0 And isnull(FBox,0) > 0 And isnull(PurcMst.Entry,'') = " + Entry.v2c("C") + " And isnull(PurcMst.Code,'') = " + Code.v2c("C") + " order by isnull(PurcDet.PurcId,0) desc";
					BaseClass.FillTable(dtFCASE, strCase);
					if (dtFCASE.Rows.Count > 0)
					{
						LastPTRPerc = dtFCASE.Rows[0]["FCase"].ToDouble();
						LastPTSPerc = dtFCASE.Rows[0]["FBox"].ToDouble();
					}
				}
			}
			// The book combo is rebound only when a branch is set, listing purchase and common
			// books of that branch. Otherwise the combo keeps its existing data source. The same
			// query is stored in SQLQuery.
			if (GlobalVars.gnBranchId.ToInt32() > 0)
			{
				string strBranchCondition = "";
				if (GlobalVars.gnBranchId.ToInt32() > 0)
				{
					strBranchCondition = " And AM.BranchId = " + GlobalVars.gnBranchId.ToString();
				}
				DataTable dtBookMst = new DataTable();
				string strBookMst = " Select  AM.AccName as BookName,AM.AccId as BookId,AM.ApplyTcs as ApplyTcs, isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.IsDnd,'') IsDnd,isnull(AM.BookChr,'') BookChr, isnull(AM.ApplyRcm,'') ApplyRcm,isnull(AM.RdUrd,'') RdUrd, isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,'') TaxType from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM where AM.AccType in ('PURCHASE BOOK','COMMON BOOK')" + strBranchCondition + " order by AM.AccName";
				BaseClass.FillTable(dtBookMst, strBookMst);
				cboBookId.DataSource = dtBookMst;
				cboBookId.DisplayMember = "BookName";
				cboBookId.ValueMember = "BookId";
				List<string> aQuery = new List<string>();
				aQuery.Add(strBookMst);
				cboBookId.SQLQuery = aQuery;
			}
			using (DataTable dtUpdate = new DataTable())
			{
				// These two updates run on every load, and their order matters: a zero FinalAmt is
				// first set to NetAmt, then a zero PaybleAmt takes FinalAmt. An invoice with
				// NetAmt 500 and both fields zero ends with 500 in both.
				string strUpdate = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcMst set FinalAmt = isnull(NetAmt,0)  where isnull(FinalAmt,0) = 0 ";
				BaseClass.FillTable(dtUpdate, strUpdate);
			}
			using (DataTable dtUpdate = new DataTable())
			{
				string strUpdate = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcMst set PaybleAmt = isnull(FinalAmt,0)  where isnull(PaybleAmt,0) = 0 ";
				BaseClass.FillTable(dtUpdate, strUpdate);
			}
			// Footer totals are computed last, after the grids and combos are set up.
			CallFooterTotal();
		}

		/// <summary>
		/// Loads one row per invoice for this Entry, Code and branch. The join on SrNo = 1 means
		/// ItemName comes from the first detail line only.
		/// </summary>
		void FillViewTable()
		{
			string strBranchCondition = "";
			if (GlobalVars.gnBranchId.ToInt32() > 0)
			{
				strBranchCondition = " And PurcMst.BranchId = " + GlobalVars.gnBranchId.ToString();
			}
			string strPurc = "Select isnull(PurcMst.SerialNo,0) SerialNo,isnull(PurcMst.SerialChr,'') SerialChr, PurcMst.SerialDt, isnull(PurcMst.TaxType,'') TaxType, isnull(PurcMst.InvNo,'') InvNo,  PurcMst.InvDt, isnull(PurcMst.ChlNo,'') ChlNo,isnull(PurcMst.OrdNo,'') OrdNo,isnull(AccMst.AccName,'') AccName,isnull(AreaMst.AreaName,'') AreaName, isnull(AgentMst.AccName,'') AgentName,isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AccMst.MobNo,'') MobNo, isnull(ItemMst.ItemName,'') ItemName, isnull(PurcMst.LrNo,'') LrNo, isnull(TransportMst.TransportName,'') TransportName,isnull(VehicleMst.VehicleNumber,'') VehicleNumber, isnull(PurcMst.NetAmt,0) NetAmt, isnull(PurcMst.FinalAmt,0) FinalAmt, isnull(PurcMst.Remarks,'') Remarks, isnull(PurcMst.PurcId,0) PurcId From " + GlobalVars.gCurDatabase + ".dbo.PurcMst  left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcId = PurcMst.PurcId                                           And isnull(PurcDet.SrNo,0) = 1 left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = PurcDet.ItemId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = PurcMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcMst.AgentId left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = PurcMst.TransportId left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = PurcMst.VehicleId left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst on AreaMst.AreaId = PurcMst.AreaId left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst on AcGrpMst.AcGrpId = AccMst.AcGrpId where isnull(PurcMst.Entry,'') = " + Entry.v2c("C") + " And isnull(PurcMst.Code,'') = " + Code.v2c("C") + strBranchCondition + " Order By isnull(PurcMst.SerialNo,0) ";

			// Rows are ordered by SerialNo, so the last row's PurcId becomes nSearchId. An empty
			// result leaves nSearchId unchanged.
			BaseClass.FillTable(TblPurcMst, strPurc);
			int rc = TblPurcMst.Rows.Count - 1;
			if (rc > -1)
			{
				nSearchId = TblPurcMst.Rows[rc]["PurcId"].ToInt32();
			}
		}

		protected async Task FilterPurcMst()
		{
			// With no id selected, the last invoice in TblPurcMst is used.
			if (nSearchId == 0)
			{
				int rc = TblPurcMst.Rows.Count - 1;
				if (rc > -1)
				{
					nSearchId = TblPurcMst.Rows[rc]["PurcId"].ToInt32();
				}
			}
			var oPrevPurcmst = Purcmst;
			if (nSearchId > 0)
			{
				Purcmst = await PurcmstService.Details(nSearchId);
			}
			// If the service returns null or there is no id, a blank PurcMst holding one empty
			// PurcDet is built, so the detail grid still has a row to edit.
			if (Purcmst == null ||  nSearchId < 1)
			{
				Purcmst = new PurcMst();
				Purcdet = new PurcDet();
				Purcmst.PurcDet.Add(Purcdet);
			}

			// A loaded invoice from a different branch shows an alert and returns before any
			// rebinding, so the previous record stays bound.
			if (GlobalVars.gnBranchId.ToInt32() > 0 && Purcmst != null && Purcmst.BranchId.ToInt32() > 0 && Purcmst.BranchId.ToInt32() != GlobalVars.gnBranchId.ToInt32())
			{
				MessageBox.Show("Branch differ", "Alert Message!");
				Purcmst = oPrevPurcmst;
				return;
			}

			// Both positions are reset before the data source is swapped; the serial lines are let
			// go of the item lines first (bound again below), or Mono's CurrencyManager throws
			// "list position" and the screen keeps the old invoice.
			bindingSourceSubDet.DataSource = null;
			bindingSource.Position = -1;
			bindingSourceDet.Position = -1;
			bindingSource.DataSource = Purcmst;

			bindingNavigator.BindingSource = bindingSource;

			// The detail source is bound through the master source with DataMember PurcDet, so it
			// follows the current master record. The sub-detail source is chained the same way
			// through PurcSubDet.
			bindingSourceDet.DataSource = bindingSource;
			bindingSourceDet.DataMember = "PurcDet";
			grdPurc.DataSource = bindingSourceDet;
			// Any exception while binding PurcSubDet is swallowed, and the master and detail
			// bindings stay in place.
			try
			{
				bindingSourceSubDet.DataSource = bindingSourceDet;
				bindingSourceSubDet.DataMember = "PurcSubDet";
			}
			catch (Exception)
			{
			}
		}

		#endregion

		#region Grid Sub Detail Event
		private void GrdSubDet_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
		}
		void GrdSubDet_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Validation is skipped while Save or Cancel is checked, when there is no current
			// sub-detail row, or when nAddEditMode is 0.
			if ((((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true) || (((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true))
			{
				return;
			}

			if (bindingSourceSubDet.Current == null || nAddEditMode == 0)
			{
				return;
			}

			DataGridViewRow row = grdSubDet.CurrentRow;

		}

		private void GrdSubDet_KeyDown(object sender, KeyEventArgs e)
		{
			// F3 pastes clipboard lines as product codes, starting at the current sub-detail row.
			if (e.KeyCode == Keys.F3 && grdSubDet.CurrentRow != null)
			{
				DataObject retrievedData = (DataObject)Clipboard.GetDataObject();
				if (retrievedData.GetDataPresent(DataFormats.Text))
				{
					// Trailing CR and LF characters are trimmed before splitting on CRLF, so a
					// final line break does not create an empty code.
					string[] values = Regex.Split(retrievedData.GetData(DataFormats.Text).ToString().TrimEnd("\r\n".ToCharArray()), "\r\n");
					int iCRIndex = grdSubDet.CurrentRow.Index;
					foreach (string val in values)
					{
						bindingSourceSubDet.AddNew();
						// Each pasted row gets SrNo equal to its index plus one. ProdNo is written
						// both to the cell and to the bound PurcSubDet.
						grdSubDet.Rows[iCRIndex].Cells["SrNo"].Value = iCRIndex + 1;
						grdSubDet.CurrentCell = grdSubDet["ProdNo", iCRIndex];
						grdSubDet.Rows[iCRIndex].Cells["ProdNo"].Value = val.Tostring().Trim();
						((PurcSubDet)bindingSourceSubDet.Current).ProdNo = val.Tostring().Trim();
						iCRIndex++;
					}
					// Pcs on the current detail row becomes the number of sub-detail rows whose
					// SrNo is positive.
					int pcs = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
					grdPurc.CurrentRow.Cells[ColPcs.Name].Value = pcs.ToDouble();
					grdSubDet.Focus();
					// The clipboard is cleared, so pressing F3 again does not paste the same codes
					// twice.
					Clipboard.Clear();
				}
			}
			else if (e.KeyCode == Keys.F4 && grdSubDet.CurrentRow != null && grdPurc.CurrentRow != null && grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() > 0)
			{
				int iCount = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
				// Generation runs only while no sub-detail row is numbered yet, so existing codes
				// are never overwritten.
				if (iCount == 0)
				{
					int iCRIndex = grdSubDet.CurrentRow.Index;
					string strGodownChr = "";
					// The godown part is used only when the ScreenId column is visible. It takes
					// the cell's displayed text in upper case.
					if (grdPurc.Columns[ColScreenId.Name].Visible)
					{
						strGodownChr = grdPurc.CurrentRow.Cells[ColScreenId.Name].EditedFormattedValue.Tostring().Trim().ToUpper();
					}
					string strAcChr = "";
					DataRowView drvAcc = cboAccId.SelectedItem as DataRowView;
					if (drvAcc != null)
					{
						strAcChr = drvAcc["AccCode"].Tostring().Trim();
					}
					string strCompChr = "";
					using (DataTable dt = new DataTable())
					{
						string strCompMst = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase + ".dbo.CompMst where isnull( CompId,0) = " + GlobalVars.gnCompId.ToString();
						BaseClass.FillTable(dt, strCompMst);
						if (dt.Rows.Count > 0)
						{
							strCompChr = dt.Rows[0]["CompSymbol"].Tostring().Trim();
						}
					}
					// The row count is captured before the loop, and a new row is added only once
					// the index passes it. Existing blank rows are filled first.
					int iRCnt = grdSubDet.Rows.Count;
					for (int i = 0; i < grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToInt32(); i++)
					{
						if (iCRIndex >= iRCnt)
						{
							bindingSourceSubDet.AddNew();
						}
						grdSubDet.CurrentCell = grdSubDet["ProdNo", iCRIndex];
						grdSubDet.Rows[iCRIndex].Cells["SrNo"].Value = iCRIndex + 1;
						string strMonth = txtInvDt.Text.ToDateTime().ToString("MMM");

						// The financial-year part is the two-digit start year and the two-digit
						// end year joined by a hyphen.
						string strFY = GlobalVars.FyStartDate.Year.Tostring().Trim().Right(2) + "-" + GlobalVars.FyEndDate.Year.Tostring().Trim().Right(2);

						string strSerial = "";
						// A serial number shorter than five digits is zero-padded, so 42 becomes
						// 00042. Longer numbers are kept as they are.
						if (txtSerialNo.Text.ToInt32().Tostring().Trim().Length < 5)
						{
							strSerial = txtSerialNo.Text.ToInt32().Tostring().Trim().PadLeft(5, '0');
						}
						else
						{
							strSerial = txtSerialNo.Text.ToInt32().Tostring().Trim();
						}
						string strGResult = strCompChr;

						if (strGResult != "")
						{
							strGResult = strGResult + "/";
						}
						if (strAcChr != "")
						{
							strGResult = strGResult + strAcChr + "/";
						}
						if (strGodownChr != "")
						{
							strGResult = strGResult + strGodownChr + "/";
						}
						int SrNo = iCRIndex + 1;

						// Empty parts are left out together with their slash. For example, company
						// AB, account S1, no godown, month Jan, serial 00042, year part F and row
						// 3 give AB/S1/Jan/00042/F/3.
						strGResult = strGResult + strMonth + "/" + strSerial + "/" + strFY + "/" + SrNo.Tostring().Trim();

						grdSubDet.Rows[iCRIndex].Cells["ProdNo"].Value = strGResult;
						((PurcSubDet)bindingSourceSubDet.Current).ProdNo = strGResult;
						iCRIndex++;
					}
					// After generation, Pcs is recounted from the numbered rows.
					iCount = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
					grdPurc.CurrentRow.Cells[ColPcs.Name].Value = iCount.ToDouble();
					grdSubDet.Focus();
				}
			}
		}

		private void grdSubDet_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void grdSubDet_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// This acts only while the cell is in edit mode and a detail row is current.
			if (grdSubDet.IsCurrentCellInEditMode && grdPurc.CurrentRow != null)
			{
				// Without lPcsSrNoSum, SrNo is a row number: a zero SrNo defaults to the row index
				// plus one, and Pcs is the count of numbered rows.
				if (lPcsSrNoSum == false)
				{
					if (grdSubDet.CurrentRow.Cells["SrNo"].Value.ToInt32() == 0)
					{
						grdSubDet.CurrentRow.Cells["SrNo"].Value = grdSubDet.CurrentRow.Index + 1;
					}
					int iCount = grdSubDet.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["SrNo"].Value.ToInt32() > 0).Count();
					grdPurc.CurrentRow.Cells[ColPcs.Name].Value = iCount.ToDouble();
				}

				// After ProdNo is entered, two Tab keystrokes move on, but only when the extra
				// sub-grid fields are hidden and lPcsSrNoSum is off.
				if (grdSubDet.Columns[e.ColumnIndex].Name == "ProdNo" && lVisibleSubGridFields == false && lPcsSrNoSum == false)
				{
					System.Windows.Forms.SendKeys.Send("{TAB}");
					System.Windows.Forms.SendKeys.Send("{TAB}");
				}
			}
		}
		#endregion

		private void grdSubDet_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Esc (key 27) closes the sub-detail grid and returns focus to the item grid.
			if (e.KeyChar == 27)
			{
				double dSum = 0;
				string strProdCode = "";
				if (grdPurc.CurrentRow != null)
				{
					foreach (DataGridViewRow row in grdSubDet.Rows)
					{
						if (row.IsNewRow == false)
						{
							if (strProdCode.Trim() != "")
							{
								strProdCode = strProdCode + ",";
							}
							// With lPcsSrNoSum, SrNo holds a quantity. Codes are joined as
							// ProdNo/qty separated by commas, and the quantities are summed. Rows
							// A qty 2 and B qty 3 give "A/2,B/3" and Pcs 5.
							if (lPcsSrNoSum == true)
							{
								strProdCode = strProdCode + row.Cells["ProdNo"].Value.Tostring().Trim() + "/" + Convert.ToString(row.Cells["SrNo"].Value.ToDouble());
								dSum = dSum + row.Cells["SrNo"].Value.ToDouble();
							}
							else
							{
								strProdCode = strProdCode + row.Cells["ProdNo"].Value.Tostring().Trim();
							}
						}
					}

					// A list longer than 600 characters is cut to its first 599.
					if (strProdCode.Length > 600)
					{
						strProdCode = strProdCode.Left(599);
					}

					if (lPcsSrNoSum == true)
					{
						grdPurc.CurrentRow.Cells[ColPcs.Name].Value = dSum.ToDouble();
						grdPurc.CurrentRow.Cells[ColRemarks.Name].Value = strProdCode;
					}
				}
				grdSubDet.Visible = false;
				grdPurc.Focus();

				// The item grid's validation handler is called with null arguments, so the changed
				// Pcs value is processed again.
				grdPurc_CellValidated(null, null);

				if (grdPurc.CurrentRow != null && ColPcs.Visible == true)
				{
					grdPurc.CurrentCell = grdPurc[ColPcs.Name, grdPurc.CurrentRow.Index];
				}
			}
		}

		private void bindingSourceDet_AddingNew(object sender, AddingNewEventArgs e)
		{
			// While the item grid has focus and its row count equals the source count, the last
			// item is removed before the new one is added.
			if (grdPurc.Focused && (grdPurc.Rows.Count == bindingSourceDet.Count) && bindingSourceDet.Count > 0)
			{
				bindingSourceDet.RemoveAt(bindingSourceDet.Count - 1);
			}
		}

		private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F8)
			{
				// F8 writes each column name of the print table as a #ColumnName# placeholder, one
				// per row in column 1 starting at row 1, then opens the workbook. No data rows are
				// written.
				if (MessageBox.Show(this, "Generate new excel file ?", "Bluefield Traders", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					DataTable dt = GetPrintTable(0, 0, "");
					var report = new ExcelReport(false);
					int RecordsCount = dt.Rows.Count;
					int row = 1;
					foreach (DataColumn col in dt.Columns)
					{
						string strData = "#" + col.ColumnName + "#";
						report.addData(row, 1, strData);
						row++;
					}
					report.Open();
				}
			}
			else if (e.KeyCode == Keys.F7)
			{
				// F7 does the same for the barcode print table.
				if (MessageBox.Show(this, "Generate new excel file for BarCode ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					DataTable dt = GetBarCodePrintTable(0, 0, "");
					var report = new ExcelReport(false);
					int RecordsCount = dt.Rows.Count;
					int row = 1;
					foreach (DataColumn col in dt.Columns)
					{
						string strData = "#" + col.ColumnName + "#";
						report.addData(row, 1, strData);
						row++;
					}
					report.Open();
				}
			}
		}
	}
}
