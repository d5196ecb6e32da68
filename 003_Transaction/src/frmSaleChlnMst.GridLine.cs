/*
 * Handles the end of a cell edit in the sale challan detail grid. It first runs guard checks. It
 * then resolves a typed batch against LotMst, inserting it on request, and fills the expiry date
 * from purchase details. It derives pack, box and net-piece quantities and evaluates the
 * configured formulas. Finally it recomputes the line amount, three chained discounts,
 * inclusive-tax removal, VAT, cess, GST and the gross amount. Results go both to grid cells and to
 * the SaleChlnDet held by bindingSourceDet.Current, so both must refer to the same row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.EntityFrameworkCore;
using SaleChlnMst = Transaction.Models.SaleChlnMst;
using Liabrary;

namespace Transaction
{
    public partial class frmSaleChlnMst : frmNavigation
    {
        /// <summary>
        /// Runs after a cell passes validation, and can also be called with e set to null to force
        /// a recalculation of the current line. A null e skips the new-row cleanup and always
        /// enters the calculation block.
        /// </summary>
        private void grdPurc_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            int nItemId;
            int nCurRow;

            // While Save or Cancel is checked on the navigator, nothing is recalculated, so
            // committing or discarding the document does not rework the row being left.
            if (((ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Without a current detail object, or when nAddEditMode is 0, there is nothing to
            // compute.
            if (this.bindingSourceDet.Current == null || this.nAddEditMode == 0)
            {
                return;
            }

            // Every step below reads CurrentRow and CurrentCell, so a missing current row ends the
            // handler here.
            if (this.grdPurc.CurrentRow == null) {
				return;
			}
			int nColIndex = grdPurc.CurrentCell.ColumnIndex;

			// When the binding source and the SaleChlnDet collection hold the same count, and the
			// last grid row is the new-row placeholder below the validated row, the last detail
			// object is removed. For example, with 4 details, ni is 3; validating row 1 while row
			// 3 is the new row drops the 4th detail.
			if ((bindingSourceDet.Count == SaleChlnmst.SaleChlnDet.Count)) {
				int ni = bindingSourceDet.Count - 1;
				var Slst = SaleChlnmst.SaleChlnDet.LastOrDefault();
				if ((e != null) && e.RowIndex < ni && (grdPurc.Rows[ni].IsNewRow))
					SaleChlnmst.SaleChlnDet.Remove(Slst);
			}

            // For a read-only cell in the item id or item code column, cboGridItemUpdate(0) runs
            // before any calculation below.
            if (grdPurc.CurrentCell.ReadOnly)
            {
                if (this.grdPurc.Columns[nColIndex].Name == this.ColItemId.Name || this.grdPurc.Columns[nColIndex].Name == this.ColItemCode.Name)
                {
                    cboGridItemUpdate(0);
                }
            }
            // With lSameItemAlert on, an item id that another row already uses only triggers a
            // warning. The line is kept and processing continues.
            if (this.lSameItemAlert && this.grdPurc.Columns[nColIndex].Name == this.ColItemId.Name && this.grdPurc.Rows.Count > 1)
            {
                nCurRow = this.grdPurc.CurrentRow.Index;
                nItemId = this.grdPurc.CurrentCell.Value.ToInt32();

                // The current row is excluded by index, so a row never matches itself.
                DataGridViewRow dr = this.grdPurc.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[this.ColItemId.Name].Value.ToInt32() == nItemId && p.Index != nCurRow).FirstOrDefault();
                if (dr != null)
                {
                    System.Windows.Forms.MessageBox.Show("This Item already In current transaction", "Alert Message!");
                }
            }

            // && binds tighter than ||, so this block runs for a read-only cell of a
            // ZalverioComboColumn, for any cell still in edit mode, or for a line filled from a
            // list (e null).
            if (this.grdPurc.CurrentCell.ReadOnly == true && this.grdPurc.CurrentCell.OwningColumn.GetType() == typeof(ZalverioComboColumn) || this.grdPurc.IsCurrentCellInEditMode || e == null)
            {
                
                // A batch is looked up by its LotNo in the company database only when the lot cell
                // is being edited as typed text with its list closed.
                if (this.grdPurc.IsCurrentCellInEditMode && this.grdPurc.CurrentCell.OwningColumn.Name == this.ColLotId.Name && this.ColLotId.OpenList == false)
                {
                    var qstr = this.grdPurc.CurrentCell.EditedFormattedValue.Tostring().Trim();
                    if (qstr != "")
                    {
                        // The loop runs again only after a new lot has been inserted, so the next
                        // pass finds it and sets LotId. A lot that is found, or a No answer,
                        // breaks out after one pass.
                        while (true)
                        {
                            using (DataTable dt = new DataTable())
                            {
                                string cmdText = "Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst where isnull(LotNo,'') = " + BaseClass.v2c(qstr, "C");
                                BaseClass.FillTable(dt, cmdText);
                                if (dt.Rows.Count == 0)
                                {
                                    if (MessageBox.Show(this, "Batch Not found.\nAdd In Master ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.Yes) {

                                        // After the insert, the new id is read back and passed to
                                        // UpdateInCurrent. The lot combo is then refilled before
                                        // the loop re-queries.
                                        string cmdInsert = "Insert into " + GlobalVars.gComDatabase + ".dbo.LotMst(LotNo) Values(" + BaseClass.v2c(qstr, "C") + ")";
                                        BaseClass.ExecuteSQL(cmdInsert);
                                        using (DataTable dt1 = new DataTable())
                                        {
                                            string cmdText1 = "Select isnull(LotId,0) LotId from " + GlobalVars.gComDatabase + ".dbo.LotMst Where isnull(LotNo,'') = " + BaseClass.v2c(qstr, "C");
                                            BaseClass.FillTable(dt1, cmdText1);
                                            if (dt1.Rows.Count > 0)
                                            {
                                                BaseClass.UpdateInCurrent("LotMst", "LotId", dt1.Rows[0]["LotId"].ToInt32());
                                            }
                                        }
                                        UnitOfWork unitOfWork = new UnitOfWork();
                                        unitOfWork.FillCombo(null, this.ColLotId, null, null, null);
                                        continue;
                                    }
                                }
                                else
                                {
                                    // The query maps a null id to 0 through isnull, and a 0 result
                                    // leaves the detail's LotId as it was.
                                    if (dt.Rows[0]["LotId"].ToInt32() > 0)
                                    {
                                        ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).LotId = dt.Rows[0]["LotId"].ToInt32();
                                    }
                                }
                            }
                            break;
                        }
                    }
                    // Expiry is filled only when item, subgroup and lot are all positive and the
                    // expiry cell is blank. The first matching PurcDet row in the current database
                    // supplies it, and the value is written to both the detail object and the
                    // cell.
                    if (this.grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32() > 0 && this.grdPurc.CurrentRow.Cells[this.ColItemSubGrpId.Name].Value.ToInt32() > 0 && this.grdPurc.CurrentRow.Cells[this.ColLotId.Name].Value.ToInt32() > 0 && this.grdPurc.CurrentRow.Cells[this.ColExpDt.Name].Value.Tostring().Trim() == "")
                    {
                        using (DataTable dt4 = new DataTable())
                        {
                            string cmdText4 = "Select isnull(ExpDt,'') ExpDt from " + GlobalVars.gCurDatabase + ".dbo.PurcDet Where isnull(ItemId,0) = " + this.grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32().ToString() + " And isnull(ItemSubGrpId,0) = " + this.grdPurc.CurrentRow.Cells[this.ColItemSubGrpId.Name].Value.ToInt32().ToString() + " And isnull(LotId,0) = " + this.grdPurc.CurrentRow.Cells[this.ColLotId.Name].Value.ToInt32().ToString();
                            BaseClass.FillTable(dt4, cmdText4);
                            if (dt4.Rows.Count > 0)
                            {
                                ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).ExpDt = dt4.Rows[0]["ExpDt"].Tostring().Trim();
                                this.grdPurc.CurrentRow.Cells[this.ColExpDt.Name].Value = dt4.Rows[0]["ExpDt"].Tostring().Trim();
                            }
                        }
                    }
                }

                // A blank rate-applies cell on a line that has an item gets the header text of the
                // grid's default rate column. The amount lookup further down matches on that text.
                if (this.grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32() > 0 && this.grdPurc.CurrentRow.Cells[this.ColRateApp.Name].EditedFormattedValue.Tostring().Trim() == "" && this.grdPurc.m_DefRateAppName != "")
                {
                    this.grdPurc.CurrentRow.Cells[this.ColRateApp.Name].Value = this.grdPurc.Columns[this.grdPurc.m_DefRateAppName].HeaderText;
                }
                // A serial number of 0 becomes the 1-based row position. A number already set is
                // kept.
                if (this.grdPurc.CurrentRow.Cells[this.ColSrNo.Name].Value.ToInt32() == 0){
					this.grdPurc.CurrentRow.Cells[this.ColSrNo.Name].Value = this.grdPurc.CurrentRow.Index + 1;
				}

				// Editing Pcs derives ColPackPer: Pcs divided by the case quantity when the case
				// column is visible, otherwise by Box, rounded to 6 places. For example, 24 Pcs
				// over 4 boxes gives 6. If either value is 0, the cell is left as it was.
				if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColPcs.Name)
				{
					if (this.colPCase.Visible)
					{
						if (this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble() > 0 && this.grdPurc.CurrentRow.Cells[this.colPCase.Name].Value.ToDouble() > 0)
						{
							this.grdPurc.CurrentRow.Cells[this.ColPackPer.Name].Value = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble() / this.grdPurc.CurrentRow.Cells[this.colPCase.Name].Value.ToDouble(), 6);
						}
					}
					else {
						if (this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble() > 0 && this.grdPurc.CurrentRow.Cells[this.ColBox.Name].Value.ToDouble() > 0)
						{
							this.grdPurc.CurrentRow.Cells[this.ColPackPer.Name].Value = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble() / this.grdPurc.CurrentRow.Cells[this.ColBox.Name].Value.ToDouble(), 6);
						}
					}
				}

				// Get the Unit If not exist From the Current Given Item Id
				double BNetPcs = 0, BPcsPerBox = 0, BBoxPerCase = 0;
				string sType = this.grdPurc.CurrentRow.Cells[this.ColType.Name].Value.Tostring().Trim().ToUpper();
				if (sType == "L" || sType == "I")
				{
					double dFCase = this.grdPurc.CurrentRow.Cells[this.ColFCase.Name].Value.ToDouble();
					double dFBox = this.grdPurc.CurrentRow.Cells[this.ColFBox.Name].Value.ToDouble();
					double dFPcs = this.grdPurc.CurrentRow.Cells[this.ColFPcs.Name].Value.ToDouble();
					double dPCase = this.grdPurc.CurrentRow.Cells[this.colPCase.Name].Value.ToDouble();
					double dCalcBox = 0;
					if (dFCase > 0 && dFBox > 0 && dFPcs > 0 && dPCase > 0)
					{
						if (sType == "L")
						{
							dCalcBox = Math.Round((dFCase * dFBox * dFPcs) / 144 * dPCase, 3);
						}
						else if (sType == "I")
						{
							dCalcBox = Math.Round((dFCase * dFBox * dFPcs) / 1728 * dPCase, 3);
						}
					}
					
					this.grdPurc.CurrentRow.Cells[this.ColBox.Name].Value = dCalcBox;
					((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Box = dCalcBox;
				}
				// The pack factors NetPcs, PcsPerBox and BoxPerCase come from the row's item combo
				// list. They stay 0 when the item is missing from the list.
				if (this.grdPurc.CurrentRow != null && this.grdPurc.Columns.Count > 0 && this.grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32() > 0)
				{
					nItemId = this.grdPurc.CurrentRow.Cells[this.ColItemId.Name].Value.ToInt32();
					DataGridViewComboBoxCell dr = this.grdPurc.Rows[this.grdPurc.CurrentRow.Index].Cells[this.ColItemId.Name] as DataGridViewComboBoxCell;
                    DataRowView R1 = null;
                    // SingleOrDefault throws if the item id occurs more than once in the list, and
                    // the catch then takes the first match.
                    try
                    {
                        R1 = dr.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).SingleOrDefault();
                    }
                    catch (Exception e1)
                    {
                        R1 = dr.Items.Cast<DataRowView>().Where(p => p.Row["ItemId"].ToInt32() == nItemId).FirstOrDefault();
					}
					if (R1 != null)
					{
						BNetPcs = R1["NetPcs"].ToDouble();
						BPcsPerBox = R1["PcsPerBox"].ToDouble();
						BBoxPerCase = R1["BoxPerCase"].ToDouble();
					}
				}
				string scol = "";
				if (this.grdPurc.CurrentCell != null)
				{
					scol = this.grdPurc.CurrentCell.OwningColumn.Name;
				}

				// Net pieces are recomputed only when the NetPcs column is visible and the edited
				// cell is a case, box, piece, free-quantity or item column.
				if (scol != "" && this.ColNetPcs.Visible)
				{
					if (scol == this.colPCase.Name || scol == this.ColItemCode.Name || scol == this.ColItemId.Name || scol == this.ColBox.Name || scol == this.ColPcs.Name || scol == this.ColFBox.Name || scol == this.ColFCase.Name || scol == this.ColFPcs.Name)
					{
						double dPCase = this.grdPurc.CurrentRow.Cells[this.colPCase.Name].Value.ToDouble();
						double dBox = this.grdPurc.CurrentRow.Cells[this.ColBox.Name].Value.ToDouble();

						double dFCase = this.grdPurc.CurrentRow.Cells[this.ColFCase.Name].Value.ToDouble();
						double dFBox = this.grdPurc.CurrentRow.Cells[this.ColFBox.Name].Value.ToDouble();

						double dPcs = this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble();
						double dFPcs = this.grdPurc.CurrentRow.Cells[this.ColFPcs.Name].Value.ToDouble();
						// With ColType hidden, NetPcs = NetPcs factor × cases + PcsPerBox × boxes
						// + pieces. With factors 100 and 10, then 2 cases, 3 boxes and 5 pieces
						// give 235. The free net pieces use the same formula with the free
						// quantities.
						if (!this.ColType.Visible)
						{
							this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value = Math.Round((BNetPcs * dPCase) + (BPcsPerBox * dBox) + dPcs, 2);

							// Free net pieces are refreshed when any free quantity is above zero or
							// the cell already holds a value.
							if (dFCase > 0 || dFBox > 0 || dFPcs > 0 || this.grdPurc.CurrentRow.Cells[this.ColFNetPcs.Name].Value.ToDouble() != 0)
							{
								this.grdPurc.CurrentRow.Cells[this.ColFNetPcs.Name].Value = Math.Round((BNetPcs * dFCase) + (BPcsPerBox * dFBox) + dFPcs, 2);
							}
						}
					}
				}

				// The block runs twice so that the second pass sees cells written late in the
				// first. For example, a formula that reads an amount or tax cell gets its updated
				// value.
				int nLoop = 0;
				do
				{
					// Each tuple names its target column in Item1 and its expression in Item3.
					// Each #Name# token is replaced with the value of that grid cell, or of the
					// form text box when the name starts with txt, written with six decimals. When
					// no token remains, the result of BaseClass.Evaluate goes into the target
					// cell.
					foreach (Tuple<string, string, string> sarr in aFormulas)
					{
						string SFormula = sarr.Item3.Trim();
						while (true)
						{
							// An empty result from Between means no #…# pair is left, which ends
							// the substitution loop.
							string sCol = SFormula.Between("#", "#").Trim();
							if (sCol == "")
								break;
							string scolVal = "";
							if (sCol.Left(3) == "txt")
								scolVal = ((ZalverioTextBox)Controls[sCol]).Text.ToDouble().ToString("0.000000");
							else
								scolVal = this.grdPurc.CurrentRow.Cells[sCol].Value.ToDouble().ToString("0.000000");

							SFormula = SFormula.Replace("#" + sCol + "#", scolVal);
						}
						if (this.grdPurc.Columns[sarr.Item1].DefaultCellStyle.Format.Tostring().Trim() == "N0")
						{
							double drou = BaseClass.Evaluate(SFormula, false).ToDouble();
							this.grdPurc.CurrentRow.Cells[sarr.Item1].Value = drou;
						}
						else
						{
							double drou = BaseClass.Evaluate(SFormula, false).ToDouble();
							this.grdPurc.CurrentRow.Cells[sarr.Item1].Value = drou;
						}
					}

					// The row's rate-applies text is matched case-insensitively against the
					// RateApp list in its combo. The matched row's FldName names the quantity
					// column that the rate is charged per.
					string RateApp = this.grdPurc.Rows[this.grdPurc.CurrentRow.Index].Cells[this.ColRateApp.Name].Value.Tostring().Trim();
					DataGridViewComboBoxCell dgr = this.grdPurc.Rows[this.grdPurc.CurrentRow.Index].Cells[this.ColRateApp.Name] as DataGridViewComboBoxCell;
					DataRowView R = dgr.Items.Cast<DataRowView>().Where(p => p.Row["RateApp"].Tostring().Trim().ToUpper() == RateApp.ToUpper()).SingleOrDefault();
					double FAmt = 0;
					if (R != null)
					{
						string sFldName = R["FldName"].Tostring().Trim().ToUpper();
						// When ColRatePerUnit is visible, the quantity is divided by RatePerUnit.
						// A hidden column or a 0 value falls back to 1.
						double dConvFact = 1;
						if (this.ColRatePerUnit.Visible)
						{
							dConvFact = ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).RatePerUnit.ToDouble();
						}
						if (dConvFact == 0)
						{
							dConvFact = 1;
						}
						var Rate = this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble();
						// Amount = quantity / conversion factor × rate, rounded to 2, and FAmt is
						// the same for the matching free quantity. For case or box rates, when
						// NetPcs is visible and the factor is positive, the amount becomes rate
						// per piece × net pieces. For example, rate 500 per case of 100 with 235
						// net pieces gives 1175.
						if (sFldName == this.colPCase.Name.ToUpper())
						{
							this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = Math.Round((this.grdPurc.CurrentRow.Cells[this.colPCase.Name].Value.ToDouble() / dConvFact) * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
							FAmt = Math.Round((this.grdPurc.CurrentRow.Cells[this.ColFCase.Name].Value.ToDouble() / dConvFact) * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
							if (this.ColNetPcs.Visible && BNetPcs > 0)
							{
								this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = Math.Round((Rate / BNetPcs) * this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble(), 2);
							}
						}
						else if (sFldName == this.ColBox.Name.ToUpper())
						{
							this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColBox.Name].Value.ToDouble() / dConvFact * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
							FAmt = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColFBox.Name].Value.ToDouble() / dConvFact * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
							if (this.ColNetPcs.Visible && BPcsPerBox > 0)
							{
								this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = Math.Round((Rate / BPcsPerBox) * this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble(), 2);
							}
						}
						else if (sFldName == this.ColPcs.Name.ToUpper())
						{
							this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColPcs.Name].Value.ToDouble() / dConvFact * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
							FAmt = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColFPcs.Name].Value.ToDouble() / dConvFact * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
						}
						else if (sFldName == this.ColNetPcs.Name.ToUpper())
						{
							this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColNetPcs.Name].Value.ToDouble() / dConvFact * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
							FAmt = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColFNetPcs.Name].Value.ToDouble() / dConvFact * this.grdPurc.CurrentRow.Cells[this.ColRate.Name].Value.ToDouble(), 2);
						}
					}
					// When no rate-applies row matched, the amount cell keeps whatever it held,
					// and that value is still copied to the detail object.
					double dAmt = (this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value.ToDouble());
					((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Amt = dAmt;
					// Each discount works in two directions. Editing its amount cell derives the
					// percent, and any other edit derives the amount from the percent. Disc is
					// taken on the amount, Disc1 on the amount less Disc, and Disc2 on the amount
					// less both. For 1000 at 10% then 5%, DiscAmt is 100 and Disc1Amt is 45.
					if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColDiscAmt.Name)
					{
						double dDiscAmt = this.grdPurc.CurrentRow.Cells[this.ColDiscAmt.Name].Value.ToDouble();
						if (dDiscAmt > 0 && dAmt != 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscPer = Math.Round((dDiscAmt * 100) / dAmt, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscPer = 0;
						}
					}
					else
					{
						var dDiscPer = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColDiscPer.Name].Value.ToDouble(), 2);
						if (dAmt > 0 && dDiscPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt = Math.Round((dAmt * dDiscPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt = 0;
						}
					}

					if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColDisc1Amt.Name)
					{
						double ddisc1amt = this.grdPurc.CurrentRow.Cells[this.ColDisc1Amt.Name].Value.ToDouble();
						// Comparing dAmt with DiscAmt keeps the divisor from being zero when the
						// first discount takes the whole amount.
						if (ddisc1amt != 0 && dAmt != ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt.ToDouble())
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc1Per = Math.Round((ddisc1amt * 100) / (dAmt - ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt.ToDouble()), 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc1Per = 0;
						}
					}
					else
					{
						// Disc1 and Disc2 percents are read to 5 decimals, while Disc percent is
						// read to 2.
						var dDisc1Per = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColDisc1Per.Name].Value.ToDouble(), 5);
						if (dAmt > 0 && dDisc1Per != 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc1Amt = Math.Round(((dAmt - ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt.ToDouble()) * dDisc1Per) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc1Amt = 0;
						}
					}

					if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColDisc2Amt.Name)
					{
						double ddisc2amt = this.grdPurc.CurrentRow.Cells[this.ColDisc2Amt.Name].Value.ToDouble();
						if (ddisc2amt != 0 && dAmt != (((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt.ToDouble() + ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc1Amt.ToDouble()))
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc2Per = Math.Round((ddisc2amt * 100) / (dAmt - (((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt.ToDouble() + ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc1Amt.ToDouble())), 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc2Per = 0;
						}
					}
					else
					{
						var dDisc2Per = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColDisc2Per.Name].Value.ToDouble(), 5);
						if (dAmt > 0 && dDisc2Per != 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc2Amt = Math.Round(((dAmt - (((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt.ToDouble() + ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc1Amt.ToDouble())) * dDisc2Per) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc2Amt = 0;
						}
					}
					// dAmt becomes the taxable amount after all three discounts. Continuing the
					// example, 1000 − 100 − 45 = 855.
					dAmt = Math.Round(dAmt - (((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).DiscAmt.ToDouble() + ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc1Amt.ToDouble() + ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).Disc2Amt.ToDouble()), 2);

					// The free-goods amount carries GST only when lFreePcsGst is set and
					// textFreePcs is not N. Otherwise FAmt is zeroed.
					if (!this.lFreePcsGst || this.textFreePcs.Text.Tostring().Trim().ToUpper() == "N")
					{
						FAmt = 0.0;
					}

					// Inclusive pricing takes the taxes back out of the net amount. Without petrol
					// cess, VAT and cess share one factor: 5% and 1% give
					// 1.06, so 1060 becomes 1000.
					if (this.lInclusiveVat && dAmt > 0)
					{
						double Notax = 0;
						if (!this.lPetrolCess)
						{
							Notax = (100 + this.grdPurc.CurrentRow.Cells[this.ColVatPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCessPer.Name].Value.ToDouble()) / 100;
							dAmt = Math.Round(dAmt / Notax, 2);
						}
						else
						{
							// With petrol cess, cess is removed first and then VAT, each at 4
							// places. This matches dComVat below, where cess is charged on the
							// amount plus VAT. For example, 1155 at 5% cess and 10% VAT gives 1100
							// and then 1000.
							Notax = Math.Round((100 + this.grdPurc.CurrentRow.Cells[this.ColCessPer.Name].Value.ToDouble()) / 100, 4);
							dAmt = Math.Round(dAmt / Notax, 4);
							Notax = Math.Round((100 + this.grdPurc.CurrentRow.Cells[this.ColVatPer.Name].Value.ToDouble()) / 100, 4);
							dAmt = Math.Round(dAmt / Notax, 4);
						}

						// GST is removed after VAT and cess, using one factor built from the sum
						// of SGST, CGST and IGST percents. The free amount is reduced by the same
						// factor.
						if ((this.grdPurc.CurrentRow.Cells[this.ColSGstPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCGstPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColIGstPer.Name].Value.ToDouble()) > 0)
						{
							Notax = (100 + this.grdPurc.CurrentRow.Cells[this.ColSGstPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCGstPer.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColIGstPer.Name].Value.ToDouble()) / 100;
							dAmt = Math.Round(dAmt / Notax, 2);
							FAmt = Math.Round(FAmt / Notax, 2);
						}
					}

					// VAT follows the same two-way pattern as the discounts, on the taxable
					// amount. Editing the VAT amount derives VatPer, and any other edit derives
					// VatAmt.
					if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColVatAmt.Name)
					{
						var Vatamt = this.grdPurc.CurrentRow.Cells[this.ColVatAmt.Name].Value.ToDouble();
						if (Vatamt > 0 && dAmt != 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).VatPer = Math.Round((Vatamt * 100) / dAmt, 2);
						}
						else {
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).VatPer = 0;
						}
					}
					else
					{
						var VatPer = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColVatPer.Name].Value.ToDouble(), 2);
						if (dAmt > 0 && VatPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).VatAmt = Math.Round((dAmt * VatPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).VatAmt = 0;
						}
					}

					// Under petrol cess, cess is charged on the taxable amount plus VAT. Otherwise
					// it is charged on the taxable amount alone.
					double dComVat = dAmt;
					if (this.lPetrolCess)
					{
						dComVat = dAmt + ((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).VatAmt.ToDouble();
					}

					if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColCessAmt.Name)
					{
						var Cessamt = this.grdPurc.CurrentRow.Cells[this.ColCessAmt.Name].Value.ToDouble();
						if (Cessamt > 0 && dComVat != 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).CessPer = Math.Round((Cessamt * 100) / dComVat, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).CessPer = 0;
						}
					}
					else {
						var CessPer = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColCessPer.Name].Value.ToDouble(), 2);
						// The positive test uses dAmt while the base is dComVat. For example, 1000
						// plus 100 VAT at 5% cess gives 55.
						if (dAmt > 0 && CessPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).CessAmt = Math.Round((dComVat * CessPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).CessAmt = 0;
						}
					}

					// GST percents keep 3 decimals. When a percent drives the amount, the matching
					// free GST amount is also computed on FAmt. Editing the GST amount cell
					// derives only the percent and leaves the free GST amount untouched.
					if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColSGstAmt.Name)
					{
						double dSGstAmt = this.grdPurc.CurrentRow.Cells[this.ColSGstAmt.Name].Value.ToDouble();
						if (dSGstAmt > 0 && dAmt != 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).SGstPer = Math.Round((dSGstAmt * 100) / dAmt, 3);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).SGstPer = 0;
						}
					}
					else {

						double dSGstPer = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColSGstPer.Name].Value.ToDouble(), 3);
						if (dAmt > 0 && dSGstPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).SGstAmt = Math.Round((dAmt * dSGstPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).SGstAmt = 0;
						}

						if (FAmt > 0 && dSGstPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).FSGstAmt = Math.Round((FAmt * dSGstPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).FSGstAmt = 0;
						}
					}

					if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColCGstAmt.Name)
					{
						var dCGstAmt = this.grdPurc.CurrentRow.Cells[this.ColCGstAmt.Name].Value.ToDouble();
						if (dCGstAmt > 0 && dAmt != 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).CGstPer = Math.Round((dCGstAmt * 100) / dAmt, 3);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).CGstPer = 0;
						}
					}
					else {

						double dCGstPer = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColCGstPer.Name].Value.ToDouble(), 3);
						if (dAmt > 0 && dCGstPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).CGstAmt = Math.Round((dAmt * dCGstPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).CGstAmt = 0;
						}

						if (FAmt > 0 && dCGstPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).FCGstAmt = Math.Round((FAmt * dCGstPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).FCGstAmt = 0;
						}
					}

					if (this.grdPurc.CurrentCell.OwningColumn.Name == this.ColIGstAmt.Name)
					{
						var dIGstAmt = this.grdPurc.CurrentRow.Cells[this.ColIGstAmt.Name].Value.ToDouble();
						if (dIGstAmt > 0 && dAmt != 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).IGstPer = Math.Round((dIGstAmt * 100) / dAmt, 3);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).IGstPer = 0;
						}
					}
					else {
						var dIGstPer = Math.Round(this.grdPurc.CurrentRow.Cells[this.ColIGstPer.Name].Value.ToDouble(), 3);
						if (dAmt > 0 && dIGstPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).IGstAmt = Math.Round((dAmt * dIGstPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).IGstAmt = 0;
						}

						if (FAmt > 0 && dIGstPer > 0)
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).FIGstAmt = Math.Round((FAmt * dIGstPer) / 100, 2);
						}
						else
						{
							((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).FIGstAmt = 0;
						}
					}

					// The taxable amount is stored as both the VAT base and the GST base, on the
					// cell and on the detail object.
					this.grdPurc.CurrentRow.Cells[this.ColVatGAmt.Name].Value = dAmt;
					((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).VatGAmt = dAmt;

					this.grdPurc.CurrentRow.Cells[this.ColGstGAmt.Name].Value = dAmt;
					((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).GstGAmt = dAmt;

					// The gross amount is read from the grid cells. With inclusive pricing it is
					// the amount less the three discounts, since the taxes already sit inside it.
					// Otherwise it adds VAT, cess, the three GST amounts and the free GST amounts,
					// then subtracts the discounts. For example, 1000 with discount 100, SGST 81
					// and CGST 81 gives 1062.
					double dGAmt = 0;
					if (this.lInclusiveVat)
					{
						dGAmt = Math.Round(this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDiscAmt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDisc1Amt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDisc2Amt.Name].Value.ToDouble(), 2);
					}
					else
					{
						dGAmt = Math.Round(this.grdPurc.CurrentRow.Cells[this.colAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColVatAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCessAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColSGstAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColCGstAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColIGstAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColFSGstAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColFCGstAmt.Name].Value.ToDouble() + this.grdPurc.CurrentRow.Cells[this.ColFIGstAmt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDiscAmt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDisc1Amt.Name].Value.ToDouble() - this.grdPurc.CurrentRow.Cells[this.ColDisc2Amt.Name].Value.ToDouble(), 2);
					}
					this.grdPurc.CurrentRow.Cells[this.ColGAmt.Name].Value = dGAmt;
					((SaleChlnMst.SaleChlnDet)this.bindingSourceDet.Current).GAmt = dGAmt;
					nLoop++;
				}
				while (nLoop < 2);

				// These three calls run once, after both passes, in this order.
				UpdateValues();
                CallFooterTotal();
                CalcCurrAmt();
            }
        }

    }
}
