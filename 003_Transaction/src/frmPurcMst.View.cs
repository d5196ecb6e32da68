/*
 * Event handlers for the purchase invoice screen's view mode and its detail grid. Viewing finds a
 * PurcId in one of three ways: from ParamCombo, from a SQL query built around the View button's
 * Tag condition, or from a selection dialog. It then awaits FilterPurcMst, locks the grid and
 * copies the current master's nine additional/less fields into grdAdLs. Deleting a line goes
 * through PurcmstService and bindingSourceDet before values and footer totals are recomputed. The
 * key handlers open the sub-detail grid, the last-rate list, a stock lookup or barcode printing,
 * and most of them return early while the Save or Cancel navigator button is checked.
 */
using Liabrary;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.Services;
using Transaction.Models.PurcMst;
using PurcMst = Transaction.Models.PurcMst.PurcMst;
using PurcDet = Transaction.Models.PurcMst.PurcDet;

namespace Transaction
{
	public partial class frmPurcMst : frmNavigation
	{
		private void grdPurc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// The confirmation defaults to No, so pressing Enter keeps the row.
			DialogResult dialogResult = MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (dialogResult == DialogResult.Yes)
			{
				if (e.Row.DataBoundItem != null)
				{
					// The grid's own deletion is cancelled because the row is deleted through the
					// service and taken out of bindingSourceDet instead. A row with no bound item
					// is not cancelled, so the grid deletes it itself.
					e.Cancel = true;
					PurcmstService.DeletePurcDet((PurcDet)e.Row.DataBoundItem);
					bindingSourceDet.Remove(e.Row.DataBoundItem);
					// Values and totals are recomputed only while rows remain, so deleting the
					// last line leaves the earlier totals on screen.
					if (grdPurc.Rows.Count > 0)
					{
						UpdateValues();
						CallFooterTotal();
					}
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		private void frmPurcMst_InsertBefore_Click(object sender, CancelEventArgs e)
		{
			// When lRefreshAllList is set, the item combos are reloaded before each insert, and
			// the item-code column only when it is shown.
			if (lRefreshAllList)
			{
				UnitOfWork unitOfWork = new UnitOfWork();
				if (ColItemCode.Visible)
				{
					unitOfWork.FillCombo(null, ColItemCode, null, null, null);
				}
				unitOfWork.FillCombo(null, ColItemId, null, null, null);
			}
		}

		private async void frmPurcMst_View_Click(object sender, CancelEventArgs e)
		{
			// The View button's Tag holds an extra SQL condition, or is blank.
			string text = ((ToolStripButton)bindingNavigator.Items["btnView"]).Tag.Tostring().Trim();
			// A null sender (a call from code) or a non-blank condition searches without showing
			// the selection dialog.
			if (sender == null || text != "")
			{
				if (ParamCombo != null)
				{
					// With a parameter combo, the id is read from its item at index 2 and no query
					// is run.
					nSearchId = ParamCombo.Items[2].ToInt32();
				}
				else
				{
					// A condition ending in ")" gets the Code filter inside its parentheses: " And
					// (X = 1)" becomes " And (X = 1 And isnull(PurcMst.Code,'') = <Code>)".
					if (text != "" && text.Substring(text.Trim().Length - 1) == ")")
					{
						text = text.Remove(text.Trim().Length - 1);
						text = text + " And isnull(PurcMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
					}
					using (DataTable dataTable = new DataTable())
					{
						string text2 = "";
						// A positive gnBranchId limits the search to that branch.
						if (GlobalVars.gnBranchId > 0)
						{
							text2 = text2 + " And isnull(PurcMst.BranchId,0) = " + GlobalVars.gnBranchId.ToInt32().ToString();
						}
						// Rows are ordered by SerialNo and only the first is read, so the lowest
						// serial number that matches is shown.
						string text3 = "Select isnull(PurcMst.PurcId,0) PurcId From " + GlobalVars.gCurDatabase + ".dbo.PurcMst Where 1 = 1  And isnull(PurcMst.Code,'') = " + BaseClass.v2c(Code, "C") + text2 + text + " Order By isnull(PurcMst.SerialNo,0)";
						BaseClass.FillTable(dataTable, text3);
						// With no matching rows, nSearchId keeps its earlier value.
						if (dataTable.Rows.Count > 0)
						{
							nSearchId = dataTable.Rows[0]["PurcId"].ToInt32();
						}
					}
				}
			}
			else
			{
				frmSelectionList frmSelectionList = new frmSelectionList("", this.Name, "", ((ToolStripButton)sender).Name, null, '\0', default(Point), null, TblPurcMst, null);
				frmSelectionList.ShowDialog();
				// If the dialog is closed without a selection, nSearchId is unchanged; otherwise
				// the first selected row's PurcId is used.
				if (frmSelectionList.Result != null && frmSelectionList.Result.Count > 0)
				{
					nSearchId = frmSelectionList.Result[0]["PurcId"].ToInt32();
				}
			}
			await FilterPurcMst();
			bindingNavigator.Focus();
			bindingNavigator.Items["btnEdit"].Select();
			// After a view the grid is enabled but read-only, and the address is locked until an
			// edit starts.
			grdPurc.Enabled = true;
			grdPurc.ReadOnly = true;
			TextAddress.Enabled = false;
			if (bindingSource.Current != null)
			{
				AdLsTableToGrid();
			}
			CallFooterTotal();
		}

		/// <summary>
		/// Each grdAdLs row is matched by the Tag on its ColAmount cell, trimmed and upper-cased,
		/// against ADLSFLD1AMT to ADLSFLD9AMT. The matching row gets caption, sign, percent and
		/// amount from the same-numbered fields of the current PurcMst. Rows with any other tag are
		/// left as they are, and a tenth field would need its own branch.
		/// </summary>
		private void AdLsTableToGrid()
		{
			if (bindingSource.Current == null)
			{
				return;
			}
			foreach (DataGridViewRow row in grdAdLs.Rows)
			{
				if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD1AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld1Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld1Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld1Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld1Amt.ToDouble();
				}
				else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD2AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld2Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld2Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld2Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld2Amt.ToDouble();
				}
				else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD3AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld3Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld3Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld3Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld3Amt.ToDouble();
				}
				else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD4AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld4Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld4Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld4Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld4Amt.ToDouble();
				}
				else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD5AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld5Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld5Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld5Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld5Amt.ToDouble();
				}
				else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD6AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld6Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld6Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld6Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld6Amt.ToDouble();
				}
				else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD7AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld7Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld7Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld7Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld7Amt.ToDouble();
				}
				else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD8AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld8Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld8Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld8Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld8Amt.ToDouble();
				}
				else if (row.Cells["ColAmount"].Tag.Tostring().Trim().ToUpper() == "ADLSFLD9AMT")
				{
					row.Cells["ColCaption"].Value = ((PurcMst)bindingSource.Current).AdLsFld9Caption.Tostring().Trim();
					row.Cells["ColSign"].Value = ((PurcMst)bindingSource.Current).AdLsFld9Sign.Tostring().Trim();
					row.Cells["ColPerc"].Value = ((PurcMst)bindingSource.Current).AdLsFld9Perc.ToDouble();
					row.Cells["ColAmount"].Value = ((PurcMst)bindingSource.Current).AdLsFld9Amt.ToDouble();
				}
			}
		}

		private void cboLocalOgs_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Entering the serial-number box sets a number while adding (nAddEditMode 1), or when the
		/// box holds 0 in other modes.
		/// </summary>
		private void txtSerialNo_Enter(object sender, EventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}
			int _SerialNo = txtSerialNo.Text.ToInt32();
			if (_SerialNo != 0 && nAddEditMode != 1)
			{
				return;
			}
			// Numbers are grouped by Entry and Code, and also by book when BookWise_InvNo is "Y".
			string _Condition = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
			if (BookWise_InvNo == "Y")
			{
				_Condition = _Condition + " And isnull(BookId,0) = " + cboBookId.SelectedValue.ToInt32().ToString();
			}
			// The result of GetMaxNumber is written to both the text box and the bound record, so
			// the two agree.
			_SerialNo = BaseClass.GetMaxNumber("PurcMst", "SerialNo", _Condition);
			txtSerialNo.Text = _SerialNo.Tostring();
			((PurcMst)bindingSource.Current).SerialNo = _SerialNo;
		}

		private void grdPurc_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys are ignored in view mode (nAddEditMode 0) and while Save or Cancel is checked.
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked || nAddEditMode == 0)
			{
				return;
			}
			// A space typed in the pieces column of a row that already has an item opens the
			// sub-detail grid.
			if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == ColPcs.Name && e.KeyChar == ' ' && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
			{
				// On the grid's new row, the detail bindings are reset and the grid refocused
				// before the sub-grid is built.
				if (grdPurc.CurrentRow.IsNewRow)
				{
					bindingSourceDet.ResetBindings(false);
					grdPurc.Focus();
				}
				grdSubDet.Visible = true;
				SetSubGrid();
				BaseClass.SetGridFromXML(this.Name, grdSubDet.Name, grdSubDet);
				grdSubDet.Visible = true;
				if (grdSubDet.Rows.Count > 0)
				{
					// The cursor is placed in the first ProdNo cell, and that column is shown
					// first if the saved layout hid it.
					if (!grdSubDet.Columns["ProdNo"].Visible)
					{
						grdSubDet.Columns["ProdNo"].Visible = true;
					}
					grdSubDet.Enabled = true;
					grdSubDet.CurrentCell = grdSubDet["ProdNo", 0];
				}
				grdSubDet.Visible = true;
				grdSubDet.BringToFront();
				grdSubDet.Focus();
			}
			else if (grdPurc.CurrentRow != null && grdPurc.CurrentCell.OwningColumn.Name == colAmt.Name && e.KeyChar == 'q' && lPrintAlert && MessageBox.Show(this, "BarCode Print for this Item / Product ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				BarCodeCallPrint(sender);
			}
		}

		private void grdPurc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
		}

		private void grdPurc_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape is passed over, as are all keys while Save or Cancel is checked.
			if (e.KeyCode != Keys.Escape && !(((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked))
			{
				int _RowIndex = grdPurc.CurrentRow?.Index ?? -1;
				// Pressing Up from the blank new row, when it is not the first row, deletes the
				// current detail item and removes it from bindingSourceDet.
				if (_RowIndex > 0 && e.KeyCode == Keys.Up && grdPurc.CurrentRow.IsNewRow)
				{
					PurcmstService.DeletePurcDet((PurcDet)bindingSourceDet.Current);
					bindingSourceDet.RemoveCurrent();
				}
				// Ctrl+R lists the last rates for the supplier in cboAccId and the current item.
				if (grdPurc.CurrentRow != null && e.Control && e.KeyCode == Keys.R && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
				{
					BaseClass.GetLastRateList(cboAccId.SelectedValue.ToInt32(), grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(), grdPurc, "PurcMst", Code);
				}
				// F3 looks up stock by the row's item, subgroup and lot.
				if (grdPurc.CurrentRow != null && e.KeyCode == Keys.F3 && grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32() > 0)
				{
					List<DataRowView> itemStock = BaseClass.GetItemStock(this.Name, Code, grdPurc.Name, grdPurc.CurrentRow.Cells[ColItemId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColItemSubGrpId.Name].Value.ToInt32(), grdPurc.CurrentRow.Cells[ColLotId.Name].Value.ToInt32());
				}
			}
		}

		private void cboMode_Validated(object sender, EventArgs e)
		{
			if (!((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked && !((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				// Status is set only while adding: a CASH mode (any case) gives "C" and every
				// other mode gives "P", on both the combo and the bound record.
				if (nAddEditMode == 1 && cboMode.Text.Trim().ToUpper() == "CASH")
				{
					cboStatus.Text = "C";
					((PurcMst)bindingSource.Current).Status = "C";
				}
				else if (nAddEditMode == 1)
				{
					cboStatus.Text = "P";
					((PurcMst)bindingSource.Current).Status = "P";
				}
			}
		}
	}
}
