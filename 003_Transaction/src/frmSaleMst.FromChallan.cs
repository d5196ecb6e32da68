/*
 * Replaces a sale invoice's detail lines with the lines of delivery notes the user picks from a
 * selection dialog. ListFromChallan first gathers the note line ids already linked to the invoice
 * being edited, so those notes are offered again alongside unlinked ones. It then loads every line
 * of the chosen notes, deletes the current grid lines through SalemstService, and adds one SaleDet
 * per loaded line through bindingSourceDet. The header fields of the current SaleMst come from the
 * first loaded line only, and UpdateValues and CallFooterTotal run once at the end, after the last
 * new line is committed.
 */
using Liabrary;
using Microsoft.EntityFrameworkCore;
using System;
using System.Data;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;
using static Liabrary.BaseClass;
using static Liabrary.Extension;
namespace Transaction
{
	public partial class frmSaleMst: frmNavigation
	{
		private bool ListFromChallan()
		{
			// Seeding the list with 0 keeps the IN clause valid when there are no linked lines,
			// and it lets note lines with no SaleDet link match, because their isnull(...) gives
			// 0; for links 12 and 15 the list becomes "0,12,15," and then "0,12,15".
			string Str = "0,";
			bool rt;
			string Query;
			frmSelectionList SelectionList;
			string sql;
			// Linked ids are gathered only when nAddEditMode is 2 and a record is current;
			// otherwise the list stays "0" and only notes without any invoice link are offered.
			if (nAddEditMode == 2 && bindingSource.Current != null)
			{
				using (DataTable dt = new DataTable())
				{
					// Grouping returns each linked note line id once, even when several invoice
					// lines point to it.
					sql = "Select isnull(SaleDet.SaleChlnDetId,0) SaleChlnDetId from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where isnull(SaleDet.SaleId,0) = " + Extension.ToInt32(((SaleMst)bindingSource.Current).SaleId).ToString() + " group by isnull(SaleDet.SaleChlnDetId,0)";
					BaseClass.FillTable(dt, sql);
					foreach (DataRow dr in dt.Rows)
					{
						Str += Extension.ToInt32(dr["SaleChlnDetId"]).ToString() + ",";
					}
				}
			}
			// Drops the trailing comma.
			Str = Str.Substring(0, Str.Length - 1);
			rt = true;
			// A note line linked to some other invoice gets an id outside Str and is filtered out.
			// ColChk is 1 for a note if any of its lines is linked to this invoice, so notes
			// already on it are marked. Only notes dated on or before the invoice date for the
			// selected account are listed.
			Query = "Select case when  sum( case when isnull(SaleDet.SaleChlnDetId,0) > 0 then 1 else 0 end ) > 0 then 1 else 0 end ColChk, isnull(SaleChlnMst.ChlNo,0) ChlNo,isnull(SaleChlnMst.ChlChr,'') ChlChr,convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDate,isnull(AccMst.AccName,'') AccName, isnull(sum(SaleChlnDet.PCase),0) PCase,isnull(sum(SaleChlnDet.Box),0) Box, isnull(sum(SaleChlnDet.Pcs),0) Pcs, isnull(SaleChlnMst.SaleChlnId,0) SaleChlnId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleChlnDetId = SaleChlnDet.SaleChlnDetId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleChlnDet.ItemId where isnull(SaleChlnMst.AccId,0) = " + Extension.ToInt32(cboAccId.SelectedValue).ToString() + " And convert(date,SaleChlnMst.ChlDt,106) <= " + v2c(Extension.Tostring(txtInvDt.Text), "D") + " And isnull(SaleDet.SaleChlnDetId,0) In ( " + Str + ") group by isnull(SaleChlnMst.SaleChlnId,0),isnull(SaleChlnMst.ChlNo,0), isnull(SaleChlnMst.ChlChr,''), convert(varchar(10),SaleChlnMst.ChlDt,3),isnull(AccMst.AccName,'')";
			SelectionList = new frmSelectionList(Query, Name, Code, cboFromOrdChl.Name);
			SelectionList.ShowDialog();
			// On cancel or an empty selection nothing is changed and the method still returns
			// true.
			if (! (SelectionList.Result == null || SelectionList.Result.Count == 0))
			{
				string Ids = "";
				foreach (DataRowView dr in SelectionList.Result)
				{
					// Picking notes 4 and 7 gives "4,7," and then "4,7" after the trim below.
					Ids += Extension.ToInt32(dr["SaleChlnId"]) + ",";
				}
				if (Ids.Trim() != "")
				{
					Ids = Ids.Substring(0, Ids.Length - 1);
				}
				DataTable dtbl = new DataTable();
				sql = " Select isnull(SaleChlnMst.ChlNo,0) ChlNo,convert(varchar(10),SaleChlnMst.ChlDt,3) ChlDate,isnull(AccMst.AccName,'') AccName, isnull(SaleChlnMst.Dimension,'') Dimension, isnull(SaleChlnMst.TransportId,0) TransportId,isnull(SaleChlnMst.Remarks,'') Remarks, isnull(ItemMst.ItemName,'') ItemName,isnull(SaleChlnDet.PCase,0) PCase,isnull(SaleChlnDet.PackPer,0) PackPer, isnull(SaleChlnDet.Box,0) Box, isnull(SaleChlnDet.Pcs,0) Pcs,isnull(SaleChlnDet.FCase,0) FCase, isnull(SaleChlnDet.FBox,0) FBox, isnull(SaleChlnDet.FPcs,0) FPcs,isnull(SaleChlnDet.Rate,0) Rate,isnull(SaleChlnDet.MstRate,0) MstRate, isnull(SaleChlnDet.RatePerUnit,0) RatePerUnit,isnull(SaleChlnDet.Remarks,'') GridRemarks, isnull(SaleChlnDet.RateApp,'') RateApp,isnull(SaleChlnDet.Amt,0) Amt,isnull(SaleChlnDet.DiscPer,0) DiscPer, isnull(SaleChlnDet.DiscAmt,0) DiscAmt,isnull(SaleChlnDet.Disc1Per,0) Disc1Per,isnull(SaleChlnDet.Disc1Amt,0) Disc1Amt, isnull(SaleChlnDet.Disc2Per,0) Disc2Per, isnull(SaleChlnDet.Disc2Amt,0) Disc2Amt, isnull(SaleChlnDet.VatPer,0) VatPer,isnull(SaleChlnDet.VatAmt,0) VatAmt,isnull(SaleChlnDet.CessPer,0) CessPer, isnull(SaleChlnDet.CessAmt,0) CessAmt, isnull(SaleChlnDet.SGstPer,0) SGstPer,isnull(SaleChlnDet.SGstAmt,0) SGstAmt, isnull(SaleChlnDet.CGstPer,0) CGstPer,isnull(SaleChlnDet.CGstAmt,0) CGstAmt, isnull(SaleChlnDet.IGstPer,0) IGstPer,isnull(SaleChlnDet.IGstAmt,0) IGstAmt, isnull(SaleChlnDet.GstGAmt,0) GstGAmt, isnull(SaleChlnDet.gAmt,0) GAmt, isnull(SaleChlnDet.ItemId,0) ItemId, isnull(SaleChlnDet.PTR,0) PTR,isnull(SaleChlnDet.PTS,0) PTS, isnull(SaleChlnDet.ItemSubGrpId,0) ItemSubGrpId,isnull(SaleChlnDet.LotId,0) LotId, isnull(SaleChlnDet.ExpDt,'') ExpDt,isnull(SaleChlnDet.Mrp,0) Mrp,isnull(SaleChlnDet.PRate,0) PRate, isnull(SaleChlnDet.SaleChlnDetId,0) SaleChlnDetId From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = SaleChlnDet.SaleChlnId left join " + GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleChlnMst.AccId left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleChlnDet.ItemId where isnull(SaleChlnMst.SaleChlnId,0) in (" + Ids + ")";
				BaseClass.FillTable(dtbl, sql);
				// The loop below skips the placeholder new row that this setting can add.
				grdPurc.AllowUserToAddRows = true;
				int irw = grdPurc.Rows.Count;
				// Walks from the last row to the first so removing a row never shifts the rows
				// still to be visited.
				for(int i = irw; i >= 1; i--)
				{
					if (! grdPurc.Rows[i - 1].IsNewRow)
					{
						grdPurc.CurrentCell = grdPurc.Rows[i - 1].Cells[0];
						// Each line is passed to the service before it leaves the binding source,
						// while it is still Current.
						SalemstService.DeleteSaleDet(((SaleDet)bindingSourceDet.Current));
						bindingSourceDet.RemoveCurrent();
					}
				}
				bindingSourceDet.CurrencyManager.Refresh();
				int n = 0;
				// Saves the grid's Enabled state; it is restored once all rows have been added.
				bool isreadonly = grdPurc.Enabled;
				grdPurc.Enabled = false;
				foreach (DataRow gdrow in dtbl.Rows)
				{
					// Transport, remarks and note number come from the first returned line only,
					// so with several notes the query's row order decides which note supplies
					// them.
					if (n == 0)
					{
						// A zero transport keeps the invoice's existing TransportId, but the
						// remarks below are always overwritten, even with an empty string.
						if (Extension.ToInt32(gdrow["TransportId"]) > 0)
						{
							((SaleMst)bindingSource.Current).TransportId = Extension.ToInt32(gdrow["TransportId"]);
						}
						((SaleMst)bindingSource.Current).Remarks = Extension.Tostring(gdrow["Remarks"]).Trim();
						// The note's Dimension becomes the invoice ChlNo only when it is not
						// blank, and the text box is set by hand as well.
						if (Extension.Tostring(gdrow["Dimension"]).Trim() != "")
						{
							((SaleMst)bindingSource.Current).ChlNo = Extension.Tostring(gdrow["Dimension"]).Trim();
							txtChlNo.Text = Extension.Tostring(gdrow["Dimension"]).Trim();
						}
					}
					// AddNew makes the new SaleDet Current, so every assignment below fills that
					// new line.
					bindingSourceDet.AddNew();
					if (Extension.ToInt32(gdrow["ItemId"]) > 0)
					{
						((SaleDet)bindingSourceDet.Current).ItemId = Extension.ToInt32(gdrow["ItemId"]);
					}
					n++;
					((SaleDet)bindingSourceDet.Current).SrNo = n;
					((SaleDet)bindingSourceDet.Current).PCase = Extension.ToDouble(gdrow["PCase"]);
					((SaleDet)bindingSourceDet.Current).PackPer = Extension.ToDouble(gdrow["PackPer"]);
					((SaleDet)bindingSourceDet.Current).Box = Extension.ToDouble(gdrow["Box"]);
					((SaleDet)bindingSourceDet.Current).Pcs = Extension.ToDouble(gdrow["Pcs"]);
					((SaleDet)bindingSourceDet.Current).FCase = Extension.ToDouble(gdrow["FCase"]);
					((SaleDet)bindingSourceDet.Current).FBox = Extension.ToDouble(gdrow["FBox"]);
					((SaleDet)bindingSourceDet.Current).FPcs = Extension.ToDouble(gdrow["FPcs"]);
					((SaleDet)bindingSourceDet.Current).Rate = Extension.ToDouble(gdrow["Rate"]);
					((SaleDet)bindingSourceDet.Current).MstRate = Extension.ToDouble(gdrow["MstRate"]);
					((SaleDet)bindingSourceDet.Current).RatePerUnit = Extension.ToDouble(gdrow["RatePerUnit"]);
					((SaleDet)bindingSourceDet.Current).RateApp = Extension.Tostring(gdrow["RateApp"]).Trim();
					((SaleDet)bindingSourceDet.Current).Remarks = Extension.Tostring(gdrow["GridRemarks"]).Trim();
					((SaleDet)bindingSourceDet.Current).Amt = Extension.ToDouble(gdrow["Amt"]);
					((SaleDet)bindingSourceDet.Current).DiscPer = Extension.ToDouble(gdrow["DiscPer"]);
					((SaleDet)bindingSourceDet.Current).DiscAmt = Extension.ToDouble(gdrow["DiscAmt"]);
					((SaleDet)bindingSourceDet.Current).Disc1Per = Extension.ToDouble(gdrow["Disc1Per"]);
					((SaleDet)bindingSourceDet.Current).Disc1Amt = Extension.ToDouble(gdrow["Disc1Amt"]);
					((SaleDet)bindingSourceDet.Current).Disc2Per = Extension.ToDouble(gdrow["Disc2Per"]);
					((SaleDet)bindingSourceDet.Current).Disc2Amt = Extension.ToDouble(gdrow["Disc2Amt"]);
					((SaleDet)bindingSourceDet.Current).VatPer = Extension.ToDouble(gdrow["VatPer"]);
					((SaleDet)bindingSourceDet.Current).VatAmt = Extension.ToDouble(gdrow["VatAmt"]);
					((SaleDet)bindingSourceDet.Current).CessPer = Extension.ToDouble(gdrow["CessPer"]);
					((SaleDet)bindingSourceDet.Current).CessAmt = Extension.ToDouble(gdrow["CessAmt"]);
					((SaleDet)bindingSourceDet.Current).SGstPer = Extension.ToDouble(gdrow["SGstPer"]);
					((SaleDet)bindingSourceDet.Current).SGstAmt = Extension.ToDouble(gdrow["SGstAmt"]);
					((SaleDet)bindingSourceDet.Current).CGstPer = Extension.ToDouble(gdrow["CGstPer"]);
					((SaleDet)bindingSourceDet.Current).CGstAmt = Extension.ToDouble(gdrow["CGstAmt"]);
					((SaleDet)bindingSourceDet.Current).IGstPer = Extension.ToDouble(gdrow["IGstPer"]);
					((SaleDet)bindingSourceDet.Current).IGstAmt = Extension.ToDouble(gdrow["IGstAmt"]);
					((SaleDet)bindingSourceDet.Current).GstGAmt = Extension.ToDouble(gdrow["GstGAmt"]);
					((SaleDet)bindingSourceDet.Current).GAmt = Extension.ToDouble(gdrow["gAmt"]);
					((SaleDet)bindingSourceDet.Current).PTR = Extension.ToDouble(gdrow["PTR"]);
					((SaleDet)bindingSourceDet.Current).PTS = Extension.ToDouble(gdrow["PTS"]);
					// Sub group, lot and note line ids are copied only when positive, so a 0 from
					// isnull leaves the new line's own value.
					if (Extension.ToInt32(gdrow["ItemSubGrpId"]) > 0)
					{
						((SaleDet)bindingSourceDet.Current).ItemSubGrpId = Extension.ToInt32(gdrow["ItemSubGrpId"]);
					}
					if (Extension.ToInt32(gdrow["LotId"]) > 0)
					{
						((SaleDet)bindingSourceDet.Current).LotId = Extension.ToInt32(gdrow["LotId"]);
					}
					((SaleDet)bindingSourceDet.Current).ExpDt = Extension.Tostring(gdrow["ExpDt"]);
					((SaleDet)bindingSourceDet.Current).Mrp = Extension.ToDouble(gdrow["Mrp"]);
					// This link is what the opening query reads on a later edit, so the note stays
					// selectable for this invoice.
					if (Extension.ToInt32(gdrow["SaleChlnDetId"]) > 0)
					{
						((SaleDet)bindingSourceDet.Current).SaleChlnDetId = Extension.ToInt32(gdrow["SaleChlnDetId"]);
					}
					((SaleDet)bindingSourceDet.Current).PRate = Extension.ToDouble(gdrow["PRate"]);
				}
				grdPurc.Enabled = isreadonly;
				// Commits the last added line before the values and totals are recomputed.
				bindingSourceDet.EndEdit();
				UpdateValues();
				CallFooterTotal();
				dtbl.Dispose();
			}
			// Always true.
			return rt;
		}
	}
}
