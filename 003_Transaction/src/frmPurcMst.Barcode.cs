/*
 * Guards field entry on the purchase-entry form and builds the data table behind barcode label
 * sheets. Most handlers return early while the navigator's Save or Cancel button is checked. They
 * also act only when their control still has focus, so they respond to the user's own edits.
 * Header values live both in a control's text and in the current PurcMst of bindingSource, and
 * handlers that fill defaults write both. Detail rows come through bindingSourceDet, whose
 * position the grid handler moves to reach each PurcDet. The label routine queries purchase
 * sub-details and places one barcode per slot in a rows-by-columns grid that a report can bind to.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Liabrary;
using Transaction.Models;

using Transaction.Models.PurcMst;
using Transaction.Models.Services;
using System.ComponentModel;
using PurcMst = Transaction.Models.PurcMst;

namespace Transaction
{
	public partial class frmPurcMst : frmNavigation
	{
		/// <summary>
		/// Prepares a value for a single-quoted SQL literal by doubling each apostrophe, so it's
		/// becomes it''s. The label query uses it for the company and user text it splices in.
		/// </summary>
		private static string SqlText(object value)
		{
			return Extension.Tostring(value).Replace("'", "''");
		}

		#region Location For Creating BarCode Label Print
		/// <summary>
		/// Each output row is one printed line of the sheet and holds up to nPrintCols labels: the
		/// first in the query's own columns, the k-th extra in columns suffixed k. An empty,
		/// column-less table comes back when the layout is unset or the user picks nothing. nFInvNo
		/// and nTInvNo only decide where the layout is read from.
		/// </summary>
		private DataTable GetBarCodePrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType = "", string PrintFileName = "")
		{
			// Stays 0 when nothing is bound, and then the picker below lists no lines.
			int nPurcIdLocal = 0;
			if (bindingSource.Current != null)
				nPurcIdLocal = Extension.ToInt32(((PurcMst.PurcMst)bindingSource.Current).PurcId);
			DataTable oTable = new DataTable();
			FillControlCenterArray();
			int nPrintRows = 0;
			int nPrintCols = 0;
			// When both invoice numbers are 0 and the control-center list has entries, PRINTROWS
			// and PRINTCOLS come from that list. Otherwise they come from the FormExcel row for
			// this form, menu and PrintFileName, and only when a file name is given.
			if (!(nFInvNo == 0 && nTInvNo == 0 && aControlCenter.Count > 0))
			{
				if (PrintFileName != "")
				{
					using (DataTable oTbl = new DataTable())
					{
						string cRowColSql = "Select isnull(PrintRows,0) PrintRows,isnull(PrintCols,0) PrintCols " +
							  "From " + GlobalVars.gComDatabase + ".dbo.FormExcel Where isnull(cFormName,'') = " +
								BaseClass.v2c(this.Name, "C") + " And isnull(MenuName,'') = " +
								BaseClass.v2c(this.MenuName, "C") + " And isnull(cFileName,'') = " +
								BaseClass.v2c(PrintFileName, "C");
						BaseClass.FillTable(oTbl, cRowColSql);
						if (oTbl.Rows.Count > 0)
						{
							nPrintRows = Extension.ToInt32(oTbl.Rows[0]["PrintRows"]);
							nPrintCols = Extension.ToInt32(oTbl.Rows[0]["PrintCols"]);
						}
					}
				}
			}
			else
			{
				// Each entry is a string array with the key first (matched trimmed and
				// case-insensitively) and the value second; the first match wins.
				List<string[]> objInfo = aControlCenter.Where(p => Extension.Tostring(p.First()).Trim().ToUpper() == "PRINTROWS").ToList();
				if (objInfo != null && objInfo.Count > 0)
					nPrintRows = Extension.ToInt32(objInfo[0][1]);
				List<string[]> objInfo1 = aControlCenter.Where(p => Extension.Tostring(p.First()).Trim().ToUpper() == "PRINTCOLS").ToList();
				if (objInfo1 != null && objInfo1.Count > 0)
					nPrintCols = Extension.ToInt32(objInfo1[0][1]);
			}
			// Either dimension at 0 means there is no layout, so the caller gets the empty table.
			if (nPrintRows == 0 || nPrintCols == 0)
			{
				MessageBox.Show("Set PrintRows or PrintCols in Control Center");
				return oTable;
			}
			string cJoin = "";
			// Adds placeholder columns for label slots 1 to nPrintCols-1, because slot 0 uses the
			// query's own columns. For example, nPrintCols 3 adds BrcdValue1, BrcdValue2 and their
			// siblings, which stay empty or zero until the layout loop fills them.
			for (int num = 1; num < nPrintCols; num++)
			{
				string cBrcdValue = "BrcdValue" + Extension.Tostring(num);
				string SaleRate = "SaleRate" + Extension.Tostring(num);
				string cPurcSubDetId = "PurcSubDetId" + Extension.Tostring(num);
				string cTmpPurcSubDetId = "TmpPurcSubDetId" + Extension.Tostring(num);
				string cPurcDetId = "PurcDetId" + Extension.Tostring(num);
				string PurcId = "PurcId" + Extension.Tostring(num);
				string cCompCode = "CompCode" + Extension.Tostring(num);
				string cAccCode = "AccCode" + Extension.Tostring(num);
				string cScreenName = "ScreenName" + Extension.Tostring(num);
				string dSerialDt = "SerialDt" + Extension.Tostring(num);

				if (cJoin != "")
					cJoin += ",";
				cJoin += " '' as " + cBrcdValue + ",0.00 as " + SaleRate + ",0 as " + cPurcSubDetId + ",0 as " + cPurcDetId + ",0 as " + PurcId +
					",'' as " + cTmpPurcSubDetId + ", '' as CompCode,'' as AccCode, '' As ScreenName,'' as SerialDt";
			}
			// Ends with a comma because cJoin is spliced in just before SrNo in the select list.
			if (cJoin != "")
				cJoin += ",";
			string cSql = "Select isnull(PurcDet.SrNo,0) SerialNo, isnull(ItemMst.ItemName,'') ItemName,isnull(PurcDet.Pcs,0) Pcs, isnull(PurcDet.fPcs,0) fPcs,  isnull(PurcDet.PurcDetId,0) PurcDetId, isnull(PurcDet.PurcId,0) PurcId" +
										 " From " + GlobalVars.gCurDatabase + ".dbo.PurcDet" +
										  " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = PurcDet.ItemId" +
										  " where isnull(PurcDet.PurcId,0) = " + nPurcIdLocal.ToString() +
										  " Order By isnull(PurcDet.SrNo,0) ";
			// The user picks detail lines of the current purchase. Their PurcDetId values become a
			// comma list such as 12,15,19 for the IN clauses below.
			frmSelectionList pList = new frmSelectionList(cSql, Name, Code, "btnSave");
			pList.ShowDialog();
			if (pList.Result != null)
			{
				if (pList.Result.Count > 0)
				{
					string cPurcDetId = "";
					foreach (DataRowView row1 in pList.Result)
					{
						cPurcDetId += Extension.ToInt32(row1["PurcDetId"]).ToString() + ",";
					};
					// Drops the trailing comma that the loop leaves.
					if (cPurcDetId.Trim() != "")
						cPurcDetId = cPurcDetId.Substring(0, cPurcDetId.Length - 1);
					string cPurcSubDetId = "";
					// Yes lets the user narrow the print to single barcodes (PurcSubDet rows) of
					// those lines. Answering No, or picking none, prints every barcode of the
					// chosen lines.
					if (MessageBox.Show(this, "Print Specific Barcode ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						cSql = "Select isnull(PurcSubDet.ProdNo,0) ProdNo, isnull(PurcSubDet.PurcSubDetId,0) PurcSubDetId" +
										 " From " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet" +
										 " where isnull(PurcSubDet.PurcDetId,0) In( " + cPurcDetId + ")" +
										 " Order By isnull(PurcSubDet.ProdNo,0) ";
						frmSelectionList pList1 = new frmSelectionList(cSql, Name, Code, "btnSave_Sub");
						pList1.ShowDialog();
						if (pList1.Result != null)
						{
							if (pList1.Result.Count > 0)
							{
								foreach (DataRowView row1 in pList1.Result)
								{
									cPurcSubDetId += Extension.ToInt32(row1["PurcSubDetId"]).ToString() + ",";
								};
								if (cPurcSubDetId.Trim() != "")
									cPurcSubDetId = cPurcSubDetId.Substring(0, cPurcSubDetId.Length - 1);
							}
						}
						pList1.Dispose();
					}
					string cWhere = "";
					if (cPurcSubDetId != "")
						cWhere = " And isnull(PurcSubDet.PurcSubDetId,0) in ( " + cPurcSubDetId + ")";
					DataTable oTable1 = new DataTable();
					// Returns one row per PurcSubDet barcode with item, rate, lot, party and
					// screen data, plus the company header fields and the logo and stamp from
					// CompMst. Rows are ordered by purchase, detail line and sub-detail, so each
					// purchase's barcodes sit together for the grouping loop.
					string cSql1 = "Select isnull(PurcDet.PurcId,0) PurcId, isnull(PurcSubDet.PurcDetId,0) PurcDetId, isnull(PurcSubDet.PurcSubDetId,0) PurcSubDetId," +
						" '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName," + 
						"'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gCurrUserName) + "' UserName," + 
						"'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3," + 
						"'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState," +
						"'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption," +
						"'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName," +
						"'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo," +
						"'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone," +
						"'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo,'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo," +
						"'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN,'" + SqlText(GlobalVars.gcCompCode) + "' as CompCode," +
						"'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo, convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt," +
						" ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo," +
						" ( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompStamp," +
						" isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.TaxFree,0) TaxFree," +
						" isnull(PurcSubDet.ProdNo,'') BrcdValue," +
						" isnull(PurcDet.MRP,0) MRP," +
						" isnull(ItemMst.BasicRate,0) BasicRate," +
						" isnull(PurcDet.SaleRate,0) SaleRate," +
						" isnull(ItemMst.PurchRate,0) PurcRate," +
						" isnull(ItemMst.Disc,0) Disc," +
						" isnull(ItemMst.Margin,0) Margin," +
						" isnull(PurcDet.Pcs,0) Pcs," +
						" isnull(PurcDet.fPcs,0) FPcs," +
						" isnull(PurcDet.Rate,0) Rate," +
						" isnull(AccMst.AccCode,'') AccCode,isnull(LotMst.LotNo,'') LotNo," +
						" isnull(ScreenMst.ScreenName,'') ScreenName," +
						" convert(varchar(10),PurcMst.SerialDt,3) SerialDt," +
						cJoin +
						" isnull(PurcDet.SrNo,0) SrNo,'' TmpPurcSubDetId " +
						" From " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet " +
					" left join " + GlobalVars.gCurDatabase + ".dbo.PurcDet on PurcDet.PurcDetId = PurcSubDet.PurcDetId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst" +
						" on ItemMst.ItemId = PurcDet.ItemId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.PurcMst" +
						" on PurcMst.PurcId = PurcDet.PurcId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.LotMst" +
						" on LotMst.LotId = PurcDet.LotId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst" +
						" on AccMst.AccId = PurcMst.AccId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.ScreenMst" +
						" on ScreenMst.ScreenId = PurcDet.ScreenId" +
				 " where isnull(PurcDet.PurcDetId,0) in (" + cPurcDetId + ") " + cWhere +
				 " order by isnull(PurcDet.PurcId,0),isnull(PurcDet.PurcDetId,0), isnull(PurcSubDet.PurcSubDetId,0),isnull(PurcSubDet.SrNo,0)";
					#region
					BaseClass.FillTable(oTable1, cSql1);
					// Same schema with no rows; rows are added only for slot 0 of each printed
					// line.
					oTable = oTable1.Clone();
					nPurcIdLocal = 0;
					int nRowCnt = oTable1.Rows.Count;
					int nRowInd = 0;
					int nInvRowIndex = 0;
					// The outer loop takes one PurcId group at a time, and the inner loop fills
					// slots column by column. It goes down nPrintRows new rows in slot 0, then
					// back to the block's top row for slot 1, and so on. With 3 rows, 2 columns
					// and 7 barcodes: barcodes 1–3 create rows 0–2, barcodes 4–6 fill BrcdValue1
					// of rows 0–2, and barcode 7 creates row 3.
					while (nRowInd < nRowCnt)
					{
						nPurcIdLocal = Extension.ToInt32(oTable1.Rows[nRowInd]["PurcId"]);
						int nRIndex = 0;
						if (oTable.Rows.Count == 0)
							nRIndex = 0;
						else
							nRIndex = oTable.Rows.Count - 1;
						// nInvRowIndex marks the first output row of the current block; for a
						// later purchase group it points past the rows already written.
						nInvRowIndex = nRIndex;
						if (nInvRowIndex > 0)
							nInvRowIndex = nInvRowIndex + 1;
						int nColI = 0;
						int nColumnIndex = 0;
						while (nRowInd < nRowCnt && nPurcIdLocal == Extension.ToInt32(oTable1.Rows[nRowInd]["PurcId"]))
						{
							if (nColumnIndex == 0)
							{
								DataRow oRow1 = oTable.NewRow();
								foreach (DataColumn oCol in oTable1.Columns)
								{
									oRow1[oCol.ColumnName] = oTable1.Rows[nRowInd][oCol.ColumnName];
									// The label code is the sub-detail id left-padded with zeros
									// to 13 characters, so 4521 becomes 0000000004521.
									if (oCol.ColumnName == "TmpPurcSubDetId")
										oRow1[oCol.ColumnName] = Extension.Tostring(oTable1.Rows[nRowInd]["PurcSubDetId"]).Trim().PadLeft(13, '0');
								}
								oTable.Rows.Add(oRow1);
							}
							else
							{
								// Later slots write into existing rows of the block, moving down
								// one row per barcode.
								DataRow oRow1 = oTable.Rows[nRIndex];
								string cBrcdValue = "BrcdValue" + Extension.Tostring(nColumnIndex);
								string SaleRate = "SaleRate" + Extension.Tostring(nColumnIndex);
								string cColPurcSubDetId = "PurcSubDetId" + Extension.Tostring(nColumnIndex);
								string cColPurcDetId = "PurcDetId" + Extension.Tostring(nColumnIndex);
								string cTmpPurcSubDetId = "TmpPurcSubDetId" + Extension.Tostring(nColumnIndex);
								string PurcId = "PurcId" + Extension.Tostring(nColumnIndex);
								string cCompCode = "CompCode" + Extension.Tostring(nColumnIndex);
								string cAccCode = "AccCode" + Extension.Tostring(nColumnIndex);
								string cScreenName = "ScreenName" + Extension.Tostring(nColumnIndex);
								string dSerialDt = "SerialDt" + Extension.Tostring(nColumnIndex);
								oRow1[cBrcdValue] = Extension.Tostring(oTable1.Rows[nRowInd]["BrcdValue"]).Trim();
								oRow1[SaleRate] = Extension.ToDouble(oTable1.Rows[nRowInd]["SaleRate"]);
								oRow1[cColPurcSubDetId] = Extension.ToInt32(oTable1.Rows[nRowInd]["PurcSubDetId"]);
								// Uses the same 13-character zero padding as slot 0.
								oRow1[cTmpPurcSubDetId] = Extension.Tostring(oTable1.Rows[nRowInd]["PurcSubDetId"]).Trim().PadLeft(13, '0');
								oRow1[cColPurcDetId] = Extension.ToInt32(oTable1.Rows[nRowInd]["PurcDetId"]);
								oRow1[PurcId] = Extension.ToInt32(oTable1.Rows[nRowInd]["PurcId"]);
								oRow1[cCompCode] = Extension.Tostring(oTable1.Rows[nRowInd]["CompCode"]).Trim();
								oRow1[cAccCode] = Extension.Tostring(oTable1.Rows[nRowInd]["AccCode"]).Trim();
								oRow1[cScreenName] = Extension.Tostring(oTable1.Rows[nRowInd]["ScreenName"]).Trim();
								oRow1[dSerialDt] = Extension.Tostring(oTable1.Rows[nRowInd]["SerialDt"]).Trim();
								nRIndex++;
							}
							nRowInd++;
							nColI += 1;
							// After nPrintRows barcodes the slot column is full, so the loop
							// returns to the block's top row and moves to the next slot.
							if (nColI == nPrintRows)
							{
								nColI = 0;
								nRIndex = nInvRowIndex;
								nColumnIndex += 1;
							}
							// After the last slot column the block is complete. The next block
							// starts nPrintRows rows further down, at slot 0, where new rows are
							// appended.
							if (nColumnIndex == nPrintCols)
							{
								nInvRowIndex += nPrintRows;
								nColumnIndex = 0;
							}
						}
					}
					// When no barcodes match, the caller receives the query's empty result with
					// its schema.
					if (oTable1.Rows.Count == 0)
						oTable = oTable1.Copy();
				}
				#endregion
			}
			pList.Dispose();
			return oTable;
		}
		#endregion

		/// <summary>
		/// Recomputes currency amounts after the rate is edited, except while Save or Cancel is
		/// checked.
		/// </summary>
		private void txtCurrencyRate_Validated(object sender, EventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
				return;
			CalcCurrAmt();
		}

		private void cboAccId_Validating(object sender, CancelEventArgs e)
        {
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
				return;
			// The checks run only when the user leaves the combo, which still has focus during
			// Validating.
			if (cboAccId.Focused)
			{
				DataRowView dRow = (DataRowView)cboAccId.SelectedItem;
				// A BlackList flag of Y, in any case, asks for confirmation. Answering No cancels
				// validation, so focus stays on the party combo.
				if (dRow != null && dRow["BlackList"].Tostring().Trim().ToUpper() == "Y")
				{
					if (System.Windows.Forms.MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
					{
						e.Cancel = true;
						return;
					}
				}
				// A CrLimit of 0 turns the check off. Otherwise it trips when CurBal exceeds the
				// limit, for example a limit of 50000 with a balance of 62000. Non-admin users are
				// blocked outright, while admins may confirm and continue.
				if(dRow != null && Extension.ToDouble(dRow["CrLimit"]) > 0 && Extension.ToDouble(dRow["CrLimit"]) < Extension.ToDouble(dRow["CurBal"]))
                {
					if (!GlobalVars.IsAdminUser)
					{
						MessageBox.Show("Transaction Limit for " + dRow["AccName"].Tostring().Trim() + " is " + Extension.ToDouble(dRow["CrLimit"]).ToString("0.00") + "\nPlease Contact your Administrator.", "Alert Message!");
						e.Cancel = true;
						return;
					}
					else
					{
						if (System.Windows.Forms.MessageBox.Show(this, "Transaction Limit for " + dRow["AccName"].Tostring().Trim() + " is " + Extension.ToDouble(dRow["CrLimit"]).ToString("0.00") + "\nDo you want to continue ?", "Bluefield Systems", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
						{
							e.Cancel = true;
							return;
						}
					}
                }
			}
		}

		private void frmPurcMst_DeleteBefore_Click(object sender, CancelEventArgs e)
		{
			if(bindingSource.Current != null)
            {
				// Cancels the delete when FindRelatedData reports that other records refer to this
				// purchase id.
				if (BaseClass.FindRelatedData(Extension.ToInt32(((PurcMst.PurcMst)bindingSource.Current).PurcId), "PURCMST", Entry, Code) == true)
				{
					e.Cancel = true;
				}
			}
		}

		private void cboAreaId_Validated(object sender, EventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
				return;
			// Reloads the party combo with accounts of the listed types. The list is limited to
			// the chosen area when one is selected and its text is not blank; with no area, every
			// such account is listed.
			if (cboAreaId.Focused)
			{
				int nAreaId = Extension.ToInt32(cboAreaId.SelectedValue);
				// The previous party is saved first because replacing DataSource resets the
				// selection.
				int i = Extension.ToInt32(cboAccId.SelectedValue);
				string cWhere = "";
				if (nAreaId > 0 && Extension.Tostring(cboAreaId.Text).Trim() != "")
					cWhere = " And isnull(AM.AreaId,0) = " + Extension.ToInt32(cboAreaId.SelectedValue).ToString();
				DataTable oTable = new DataTable();
				string cSql = "select  AM.AccName,  " +
				" AM.BlockNo,AM.Street,AM.LandMark, isnull(AreaMst.AreaName,'') AreaName,CM.CityName," +
					" isnull(AgentMst.AccName, '') AgentName,isnull(CategoryMst.CategoryName, '') Category," +
					" isnull(TransportMst.TransportName, '') TransportName,isnull(StationMst.CityName, '') Station," +
					" isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(Am.AgentId,0) AgentId," +
					" AM.AccId,isnull(AM.CategoryId,0) CategoryId," +
					" isnull(AM.GstNo,'') GstNo,isnull(AM.NewGstNo,'') NewGstNo," +
					" isnull(AM.CurBal,0) CurBal," +
					" isnull(Am.CurCrDr,'') CurCrDr,isnull(AM.MobNo,'') MobNo," +
					" isnull(AM.DueDays,0) DueDays, isnull(AM.IsDnd,'') IsDnd," +
					" isnull(AM.DiscPer,0) DiscPer,isnull(AM.Interest,0) Interest," +
					" isnull(AM.TransportId,0) TransportId,isnull(AM.StationId,0) StationId," +
					" isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit," +
					" isnull(AM.BlackList,'') BlackList, isnull(AM.AccType,'') AccType," +
					" isnull(AM.CategoryType,'') CategoryType, isnull(StateMst.StateName,'') StateName," +
					" isnull(AM.Range,'') Range,isnull(AM.AccCode,'') AccCode, isnull(TdsTypeMst.TdsTypeName,'') TdsTypeName" +
					" from " + GlobalVars.gCurDatabase + ".dbo.AccMst AM " +
					" left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CM on AM.CityId = CM.CityId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.TdsTypeMst on TdsTypeMst.TdsTypeId = AM.TdsTypeId " +
					" left join " + GlobalVars.gCurDatabase + ".dbo.AcGrpMst AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = AM.AgentId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.CategoryMst on CategoryMst.CategoryId = AM.CategoryId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst on TransportMst.TransportId = AM.TransportId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = AM.StationId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AM.StateId" +
					" left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AM.AreaId" +
					" where AM.AccType In ('SALES','PURCHASE','CASH','BANK','COMMON','AGENT')" + cWhere + " order by AM.AccName";
				BaseClass.FillTable(oTable, cSql);
				cboAccId.DisplayMember = "AccName";
				cboAccId.ValueMember = "AccId";
				cboAccId.DataSource = oTable;
				// Restores the party only if its name still matches an item in the filtered list.
				if (i > 0 && cboAccId.FindString(cboAccId.Text.Trim()) > -1)
					cboAccId.SelectedValue = i;

			}
		}

		/// <summary>
		/// For each newly added grid row, moves bindingSourceDet to that index so
		/// DisplayUnBindFields reads the matching PurcDet. The grid's blank new-row placeholder is
		/// skipped, and the position is left on the last added row.
		/// </summary>
		private void grdPurc_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked)
				return;
			for (int i = e.RowIndex; i <= e.RowIndex + e.RowCount - 1; i++)
			{
				bindingSourceDet.Position = i;
				if (bindingSourceDet.Position > -1 && (Transaction.Models.PurcMst.PurcDet)bindingSourceDet.Current != null && grdPurc.Rows[i].IsNewRow == false)
				{
					DisplayUnBindFields(i);
				}
			}
		}

		/// <summary>
		/// Fills the unbound ColOrdChl cell of the given row from the current PurcDet. It shows the
		/// challan number when the line came from a challan and the order number when it came from
		/// an order; if both links exist, the order number is written last and wins. It runs for
		/// saved rows, during Cancel, or when nAddEditMode is 1.
		/// </summary>
		private void DisplayUnBindFields(int nIndex)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked || Extension.ToInt32(((PurcMst.PurcDet)bindingSourceDet.Current).PurcDetId) > 0 || nAddEditMode == 1)
			{
				// When the challan link is set by id but not yet loaded, PurcmstService.Reference
				// is asked to load it before ChlNo is read.
				if ((((PurcMst.PurcDet)bindingSourceDet.Current).PurcChlnDet == null) && Extension.ToInt32(((PurcMst.PurcDet)bindingSourceDet.Current).PurcChlnDetId) > 0 && nAddEditMode != 0)
				{
					PurcmstService.Reference((PurcMst.PurcDet)bindingSourceDet.Current);
				}
				if (((PurcMst.PurcDet)bindingSourceDet.Current).PurcChlnDet != null)
				{
					grdPurc[ColOrdChl.Name, nIndex].Value = ((PurcMst.PurcDet)bindingSourceDet.Current).PurcChlnDet.PurcChln.ChlNo;
				}
				if (((PurcMst.PurcDet)bindingSourceDet.Current).PurcOrdDet != null)
				{
					grdPurc[ColOrdChl.Name, nIndex].Value = Extension.ToInt32(((PurcMst.PurcDet)bindingSourceDet.Current).PurcOrdDet.PurcOrd.OrdNo);
				}
			}
		}

		private void cboStatus_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void txtInvDt_Enter(object sender, EventArgs e)
		{
			// When the invoice date holds a year before 1911, entering the field sets it to the
			// serial date, both in the text box and on the bound record.
			if(Extension.ToDateTime(txtInvDt.Text).Year < 1911 && bindingSource.Current != null)
			{
				((PurcMst.PurcMst)bindingSource.Current).InvDt = Extension.ToDateTime(txtSerialDt.Text);
				txtInvDt.Text = txtSerialDt.Text;
			}
		}

		private void cboBookId_Validated(object sender, EventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
				return;
			// A blank book shows a message and pulls focus back to the combo.
			if (cboBookId.Focused && Extension.Tostring(cboBookId.Text) == "")
			{
				MessageBox.Show(this, "Purchase Book should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				cboBookId.Focus();
			}
			if (cboBookId.Focused)
			{
				// Book defaults are copied when the serial prefix is still empty, or when
				// nAddEditMode is 1, in which case they overwrite it. SerialChr takes the book's
				// BookChr in upper case, and IsRcm takes ApplyRcm, or N when the book leaves it
				// blank. The text box and the bound record are both set so they agree.
				if (Extension.Tostring(txtSerialChr.Text).Trim() == "" || nAddEditMode == 1)
				{
					DataRowView dRow = (DataRowView)cboBookId.SelectedItem;
					if (dRow != null)
					{	
						txtSerialChr.Text = dRow["BookChr"].Tostring().Trim().ToUpper();
						((PurcMst.PurcMst)bindingSource.Current).SerialChr = dRow["BookChr"].Tostring().Trim().ToUpper();
						if(dRow["ApplyRcm"].Tostring().Trim() == "")
                        {
							txtIsRcm.Text = "N";
							((PurcMst.PurcMst)bindingSource.Current).IsRcm = "N";
						}
						else
                        {
							txtIsRcm.Text = dRow["ApplyRcm"].Tostring().Trim().ToUpper();
							((PurcMst.PurcMst)bindingSource.Current).IsRcm = dRow["ApplyRcm"].Tostring().Trim().ToUpper();
						}
					}
				}
			}
		}

		private void txtSerialDt_Validated(object sender, EventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
				return;
			// A date outside the financial-year range shows a message and returns focus, except
			// when Code is OPEN, where any date is accepted.
			if ((Extension.ToDateTime(txtSerialDt.Text) < GlobalVars.FyStartDate || Extension.ToDateTime(txtSerialDt.Text) > GlobalVars.FyEndDate))
			{
				if (Code != "OPEN")
				{
					MessageBox.Show(this, "Serial Date must be within financical date range " + "\n" + "Between : " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					txtSerialDt.Focus();
				}
			}
			// An invoice date before 1911 is replaced with the serial date on the bound record
			// only; txtInvDt_Enter updates the text box when the field is entered.
			if (Extension.ToDateTime(txtInvDt.Text).Year < 1911)
			{
				((PurcMst.PurcMst)bindingSource.Current).InvDt = Extension.ToDateTime(txtSerialDt.Text);
			}
		}
	}
}
