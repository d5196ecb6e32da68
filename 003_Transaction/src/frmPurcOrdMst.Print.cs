/*
 * Handles the events of the purchase order entry form, keeping the current PurcOrdMst in
 * bindingSource in step with its controls. Most handlers do nothing while the navigator's Save or
 * Cancel button is checked, so focus and key events raised during those actions leave the record
 * alone. Entering the order number field gives a new record the next number for its Entry and
 * Code, and leaving it rejects a number another order already uses. Choosing a supplier can warn
 * about a blacklist, copy the supplier's agent and transporter, and reload both lists. For
 * printing, CallPrint asks frmPrintOption for a range and an action, GetPrintTable builds one flat
 * row per detail line, and the rows go to mail, PDF or the printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.PurcOrdMst;
using Liabrary;
using Microsoft.EntityFrameworkCore;

namespace Transaction
{
	public partial class frmPurcOrdMst : frmNavigation
	{
		private void grdPurc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}
		}

		private void grdPurc_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
		{
		}

		private void txtChlNo_Enter(object sender, System.EventArgs e)
		{
			
			// Skipping while Save or Cancel is checked keeps the focus change caused by those
			// buttons from giving the record a number.
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}

			// Only a zero or non-numeric order number is replaced, so an existing or typed number
			// is kept.
			if (Extension.ToInt32(this.txtOrdNo.Text) == 0)
			{
				// Numbering is kept separately for each Entry and Code pair; the same pair filters
				// the duplicate check in txtChlNo_Validating and the print query.
				string cCondn = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
				int chlNo = BaseClass.GetMaxNumber("PurcOrdMst", "OrdNo", cCondn);
				this.txtOrdNo.Text = Extension.Tostring(chlNo);
				// The number is also written straight to the current PurcOrdMst, so the record
				// holds it without relying on the text box's binding.
				PurcOrdMst temp = (PurcOrdMst)bindingSource.Current;
				temp.OrdNo = Extension.ToInt32(this.txtOrdNo.Text);
			}
		}

		private void cboAccId_Enter(object sender, System.EventArgs e)
		{
		}

		private void cboAccId_Validated(object sender, System.EventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}

			// A zero nAddEditMode means the form is only browsing, so the supplier's defaults are
			// not copied into a record that is not being edited.
			if (nAddEditMode == 0)
			{
				return;
			}

			DataRowView obr = (DataRowView)this.cboAccId.SelectedItem;
			if (obr != null)
			{
				// The supplier's agent is copied only when it is positive and differs from the
				// current one. For example, a supplier AgentId of 12 with the combo on 0 selects
				// 12, while a supplier AgentId of 0 leaves any agent already chosen.
				if (Extension.ToInt32(this.cboAgentId.SelectedValue) != Extension.ToInt32(obr["AgentId"]) && Extension.ToInt32(obr["AgentId"]) > 0)
				{
					this.cboAgentId.SelectedValue = Extension.ToInt32(obr["AgentId"]);
					// If the agent is not in the combo's list, SelectedValue stays null and the
					// record keeps its old AgentId.
					if (this.cboAgentId.SelectedValue != null)
					{
						PurcOrdMst temp = (PurcOrdMst)bindingSource.Current;
						temp.AgentId = Extension.ToInt32(obr["AgentId"]);
					}
				}

				if (Extension.ToInt32(this.cboTransportId.SelectedValue) != Extension.ToInt32(obr["TransportId"]) && Extension.ToInt32(obr["TransportId"]) > 0)
				{
					this.cboTransportId.SelectedValue = Extension.ToInt32(obr["TransportId"]);
					PurcOrdMst temp = (PurcOrdMst)bindingSource.Current;
					temp.TransportId = Extension.ToInt32(obr["TransportId"]);
				}

				// Both lists are reloaded only while the supplier combo still has focus. Each
				// reload keeps the selection that was there before.
				if (this.cboAccId.Focused == true)
				{
					int nTemp = Extension.ToInt32(this.cboAgentId.SelectedValue);
					DataTable ldt1 = new DataTable();
					string cSql = " select  AccName as AgentName,isnull(AccMst.MobNo,'') MobNo, isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId from " + GlobalVars.gCurDatabase + ".dbo.AccMst where isnull(AccMst.AccType,'') = 'AGENT' order by AccName";
					BaseClass.FillTable(ldt1, cSql);
					this.cboAgentId.DataSource = ldt1;
					this.cboAgentId.DisplayMember = "AgentName";
					this.cboAgentId.ValueMember = "AgentId";
					// Binding a new DataSource can select a row by itself. If nothing was selected
					// before, that row's id is kept. For example, nTemp 0 with first agent id 7
					// ends with 7 selected.
					if (nTemp == 0 && Extension.ToInt32(this.cboAgentId.SelectedValue) > 0) nTemp = Extension.ToInt32(this.cboAgentId.SelectedValue);
					this.cboAgentId.SelectedValue = nTemp;
				}

				if (this.cboAccId.Focused == true)
				{
					int nTemp = Extension.ToInt32(this.cboTransportId.SelectedValue);
					DataTable ldt1 = new DataTable();
					string cSql = " select  TransportName, TransportId from " + GlobalVars.gCurDatabase + ".dbo.TransportMst order by TransportName";
					BaseClass.FillTable(ldt1, cSql);
					this.cboTransportId.DataSource = ldt1;
					this.cboTransportId.DisplayMember = "TransportName";
					this.cboTransportId.ValueMember = "TransportId";
					if (nTemp == 0 && Extension.ToInt32(this.cboTransportId.SelectedValue) > 0) nTemp = Extension.ToInt32(this.cboTransportId.SelectedValue);
					this.cboTransportId.SelectedValue = nTemp;
				}
			}

			// The blank-state warning shows only when the company has a new GST number. It informs
			// the user and does not stop the change, since the value has already been validated.
			if (obr != null && Extension.Tostring(obr["StateName"]) == "" && Extension.Tostring(GlobalVars.gcCompNewGstNo) != "")
			{
				MessageBox.Show(this, "State can not be blank...\nMendatory for GST", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		private void grdPurc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}
		}

		private void txtRemarks_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}

			// Return stores the trimmed remarks and moves focus to the Save button, so Return in
			// the last field leads straight to saving.
			if (e.KeyCode == Keys.Return)
			{
				PurcOrdMst temp = (PurcOrdMst)bindingSource.Current;
				temp.Remarks = Extension.Tostring(this.txtRemarks.Text).Trim();
				this.bindingNavigator.Focus();
				this.bindingNavigator.Items[("btnSave")].Select();
			}
		}

		private void frmPurcOrdMst_Print_Click(object sender, CancelEventArgs e)
		{
			// The sender is passed on because GetPrintFileName and frmPrintOption both receive it.
			CallPrint(sender);
		}

		/// <summary>
		/// Returns one row per detail line of every order whose OrdNo lies between nFInvNo and
		/// nTInvNo, inclusive, for the form's Entry and Code. Each row repeats the company details,
		/// the order header and the supplier's address. It also carries the order's totals from the
		/// SumDet subquery and ends up with per-order sums of the GST columns. Rows are sorted by
		/// OrdNo, OrdChr and SrNo. An order with no detail lines still yields one row because of
		/// the left joins.
		/// </summary>
		private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr)
		{
			string nGstFld = "";
			string nGAmtFld = "";
			List<string> oColumn = new List<string>();
			// GetGSTString fills the two field strings and the list of columns to total. The
			// strings are placed between NetAmt and the SumDet columns, so each must be empty or
			// end with a comma for the query to parse.
			BaseClass.GetGSTString(ref nGstFld, ref nGAmtFld, ref oColumn, "PurcOrdDet");
			DataTable ldt = new DataTable();
			// Company values are placed in the query as quoted text through SqlText, so a quote in
			// a name or address cannot end the literal early.
			string cSql = "" +
			"Select isnull(PurcOrdMst.PurcOrdId,0) PurcOrdId, '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3,'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState,'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption,'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName,'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo,'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone,'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompCstDate).ToShortDateString() + "',3) as CompCstDt,'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo, convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompGstDate).ToShortDateString() + "',3) as CompGstDt,'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo, '" + SqlText(GlobalVars.gcCompPinCode) + "' as CompPinCode," + GlobalVars.FinYear + "as FinYear, '" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear,'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart, '" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart,  convert(varchar(10),'" + Extension.ToDateTime(GlobalVars.gcCompNewGstDate).ToShortDateString() + "',3) as NewCompGstDt,'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN,isnull(UserMst.UserName,'') UserName, ( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompLogo, ( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompStamp, ( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompCIN, isnull(PurcOrdMst.OrdNo,0) OrdNo,isnull(PurcOrdMst.OrdChr,'') OrdChr,convert(varchar(10),PurcOrdMst.OrdDt,3) OrdDt, isnull(BookMst.AccName,'') BookName,isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName,isnull(AccMst.AccName,'') AccName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo,isnull(AccMst.ContactPerson,'') AccContactPerson, isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,isnull(PurcOrdMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName, isnull(HasteMst.HasteName,'') HasteName,isnull(StationMst.CityName,'') StationName,isnull(PurcOrdMst.PtyRefNo,'') RefBy, isnull(PurcOrdMst.LocalOgs,'') LocalOgs,isnull(PurcOrdMst.LrNo,'') LrNo, isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.HsnCode,'') HsnCode,  isnull(ItemMst.Remarks,'') ItmRemarks,isnull(ItemMst.RemarksTwo,'') RemarksTwo,  isnull(UnitMst.UnitName,'') UnitName,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, isnull(PurcOrdDet.SrNo,0) SrNo, isnull(PurcOrdDet.PCase,0) PCase,isnull(PurcOrdDet.Box,0) Box,isnull(PurcOrdDet.Pcs,0) Pcs,isnull(PurcOrdDet.NetPcs,0) NetPcs, convert(varchar(10),PurcOrdDet.DispDate,3) DispDate, " +
			"isnull(PurcOrdDet.SGstPer,0) SGstPer,isnull(PurcOrdDet.SGstAmt,0) SGstAmt, isnull(PurcOrdDet.CGstPer,0) CGstPer,isnull(PurcOrdDet.CGstAmt,0) CGstAmt, isnull(PurcOrdDet.IGstPer,0) IGstPer,isnull(PurcOrdDet.IGstAmt,0) IGstAmt, isnull(PurcOrdDet.GstGAmt,0) GstGAmt, isnull(PurcOrdDet.SGstPer,0) + isnull(PurcOrdDet.CGstPer,0)  TotItmGstPerc, isnull(PurcOrdDet.SGstAmt,0) + isnull(PurcOrdDet.CGstAmt,0)  TotItmGstAmt, isnull(PurcOrdDet.FCase,0) FCase,isnull(PurcOrdDet.FBox,0) FBox,isnull(PurcOrdDet.FPcs,0) FPcs,isnull(PurcOrdDet.FNetPcs,0) FNetPcs, isnull(PurcOrdDet.Rate,0) Rate,isnull(PurcOrdDet.MstRate,0) MstRate,isnull(PurcOrdDet.PackPer,0) PackPer,isnull(PurcOrdDet.RateApp,'') RateApp, isnull(PurcOrdDet.Amount,0) Amount,isnull(PurcOrdDet.Remarks,'') GridRemarks, isnull(PurcOrdDet.GAmt,0) GAmt, isnull(PurcOrdMst.TAmt,0) TAmt,isnull(PurcOrdMst.TGAmt,0) TGAmt,isnull(PurcOrdMst.NetAmt,0) NetAmt,"
			+ nGstFld + nGAmtFld +
			" SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs,SumDet.TotNetPcs, SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs,SumDet.TotFNetPcs, SumDet.TotAmt" +
			" From " + GlobalVars.gCurDatabase + ".dbo.PurcOrdMst" +
			" left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = PurcOrdMst.CrtBy" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.PurcOrdDet on PurcOrdDet.PurcOrdId = PurcOrdMst.PurcOrdId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcOrdMst.BookId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = PurcOrdMst.AccId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcOrdMst.AgentId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst HasteMst on HasteMst.HasteId = PurcOrdMst.HasteId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.CityMst StationMst on StationMst.CityId = PurcOrdMst.StationId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = PurcOrdDet.ItemId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId" +
			" left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = PurcOrdMst.TransportId" +
			" left join ( select sumDet.PurcOrdId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,isnull(Sum(SumDet.NetPcs),0) TotNetPcs, " +
			"                  isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.FNetPcs),0) TotFNetPcs,isnull(Sum(SumDet.Amount),0) TotAmt" +
			"             From " + GlobalVars.gCurDatabase + ".dbo.PurcOrdDet SumDet " +
			"             left join " + GlobalVars.gCurDatabase + ".dbo.PurcOrdMst on PurcOrdMst.PurcOrdId = SumDet.PurcOrdId" +
			"             where SumDet.PurcOrdId = PurcOrdMst.PurcOrdId group by SumDet.PurcOrdId)" +
			"             SumDet on SumDet.PurcOrdId = PurcOrdMst.PurcOrdId " +
			" where isnull(PurcOrdMst.OrdNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() + " And isnull(PurcOrdMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcOrdMst.Code,'') = " + BaseClass.v2c(Code, "C") + " order by isnull(PurcOrdMst.OrdNo,0),isnull(PurcOrdMst.OrdChr,''),isnull(PurcOrdDet.SrNo,0) ";
			BaseClass.FillTable(ldt, cSql);

			// Field<int> needs a non-null integer PurcOrdId, which the isnull in the select list
			// supplies. Each order is visited once.
			foreach (var grp in ldt.AsEnumerable().GroupBy(p => p.Field<int>("PurcOrdId")).Select(g => new { IdFldValue = g.Key }))
			{
				int nId = Extension.ToInt32(grp.IdFldValue);
				foreach (string TotalField in oColumn)
				{
					string column = Extension.Tostring(TotalField).Trim();
					// The view filter limits the loop to the rows of one order. Compute totals the
					// same order, and the total is written into the Sum column of each of its
					// rows. For example, two lines with 10 and 15 in a column both get 25 in its
					// Sum column.
					ldt.DefaultView.RowFilter = "PurcOrdId = " + nId;
					foreach (DataRowView ldr in ldt.DefaultView)
					{
						// Columns named by GetGSTString but missing from the result are skipped.
						if (ldt.Columns[column] != null)
						{
							double TotAmount = Extension.ToDouble(ldt.Compute("Sum([" + column + "])", "PurcOrdId = " + nId));
							ldr["Sum" + column] = TotAmount;
						}
					}
				}
			}

			return ldt;
		}

		/// <summary>
		/// Runs the chosen print action once for each report file set up for this form and menu. An
		/// empty file name, a blank or Cancel choice, or a PDFWA print with no supplier selected
		/// ends the whole loop. A mail choice moves on to the next report.
		/// </summary>
		private void CallPrint(object sender)
		{

			List<string> ReportsFilename = new List<string>();

			ReportsFilename = BaseClass.GetPrintFileName(sender, this.Name, MenuName, 0);
			foreach (string lcReportsFilename in ReportsFilename)
			{
				DataRow oExcelRow = BaseClass.GetFormExcelRow(this.Name, MenuName, lcReportsFilename);
				string cdefaultPrinter = "";
				int nCopy = 1;
				// The report's stored copy count and printer are used only when DefCopy is
				// positive. Otherwise one copy goes to a blank printer name, even if a printer is
				// stored.
				if (oExcelRow != null && Extension.ToInt32(oExcelRow["DefCopy"]) > 0)
				{
					nCopy = Extension.ToInt32(oExcelRow["DefCopy"]);
					cdefaultPrinter = Extension.Tostring(oExcelRow["DefPrinter"]).Trim();
				}

				if (lcReportsFilename == "") return;
				int nBookId = Extension.ToInt32(((PurcOrdMst)bindingSource.Current).BookId);
				// The print dialog lists only accounts of type PURCHASE BOOK, and it opens with
				// the current order number as both ends of the range.
				string cAccTypeCondn = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'PURCHASE BOOK'";
				frmPrintOption f3 = new frmPrintOption(sender, Extension.ToInt32(txtOrdNo.Text), Extension.ToInt32(txtOrdNo.Text),"", "", nCopy, nBookId, cAccTypeCondn);
				f3.ShowDialog();
				if (Extension.Tostring(f3.Tag).Trim() == "" || Extension.Tostring(f3.Tag).Trim() == "Cancel") return;
				bool Preview = false;
				if (Extension.Tostring(f3.Tag).Trim() == "Preview") Preview = true;
				int Copy = f3.nCopy;
				int nFInvNo = f3.nFInvNo;
				// The table is built from the range the dialog returns, so one report can cover
				// several orders.
				DataTable ldt = GetPrintTable(f3.nFInvNo, f3.nTInvNo, f3.cInvChr);
				if (Extension.Tostring(f3.Tag).Trim() == "Mail")
				{
					// Mail sends the whole table, split by PurcOrdId, and skips the print and PDF
					// steps below.
					frmeMailStatus obj = new frmeMailStatus(ldt, lcReportsFilename, "PurcOrdId");
					obj.ShowDialog();
					continue;
				}

				if (ldt.Rows.Count > 0)
				{
					string SAVEPDF_FILENAME = "";
					// The PDF name always comes from the current record's Entry, number and
					// suffix, even when the range covers other orders.
					SAVEPDF_FILENAME = BaseClass.PDF_BillNoChr(Extension.Tostring(((PurcOrdMst)bindingSource.Current).Entry), Extension.Tostring(txtOrdNo.Text).Trim(), Extension.Tostring(txtOrdChr.Text).Trim());

					bool bIsPdf = false;
					bool bIsPdfWA = false;
					string crsmobile = "";
					if (Extension.Tostring(f3.Tag).Trim() == "PDF")
					{
						bIsPdf = true;
					}
					else if (Extension.Tostring(f3.Tag).Trim().ToUpper() == "PDFWA")
					{
						bIsPdfWA = true;
						DataRowView obr = (DataRowView)cboAccId.SelectedItem;
						if (obr != null)
						{
							crsmobile = obr["MobNo"].ToString().Trim();
						}
						else
						{
							MessageBox.Show("Mobile Number not found. ");
							return;
						}
						// A 10-digit mobile number gets the 91 prefix. For example, 1234567890
						// becomes 911234567890, while numbers of any other length are passed on
						// unchanged.
						if (Extension.ToInt32(crsmobile.Length) == 10)
						{
							crsmobile = "91" + crsmobile;
						}
					}
					PrintExcelFile.OpenExcelPrint(ldt, lcReportsFilename, "PurcOrdId", Preview, Copy, false, "", cdefaultPrinter, true, bIsPdf, bIsPdfWA, false, false, crsmobile, SAVEPDF_FILENAME);
				}
				else
				{
					MessageBox.Show("Record Not Found", "Alert Message!");
				}
			}

		}

		private void txtChlDt_Validating(object sender, CancelEventArgs e)
		{
			DateTime dt = Extension.ToDateTime(((ZalverioMaskTextBox)sender).Text);
			// Orders with the OPEN code must be dated before the financial year starts. All other
			// orders must fall between FyStartDate and FyEndDate, both inclusive, so a date equal
			// to FyStartDate is rejected for OPEN and accepted for the rest.
			if (Code == "OPEN")
			{
				if (dt >= GlobalVars.FyStartDate)
				{
					MessageBox.Show("Date must be less than financial year");
					// Cancelling keeps focus in the date box until a valid date is entered.
					e.Cancel = true;
					return;
				}
			}
			else if (dt < GlobalVars.FyStartDate || dt > GlobalVars.FyEndDate)
			{
				MessageBox.Show("Date must be within financial year");
				e.Cancel = true;
				return;
			}

		}

		private void txtChlDt_Enter(object sender, System.EventArgs e)
		{
			// Any year before 1911 counts as no date, and it is replaced with today's date on both
			// the text box and the record. OPEN orders are left alone, because today's date would
			// fail their check that the date falls before the year.
			if (Extension.ToDateTime(this.txtOrdDt.Text).Year < 1911 && Code != "OPEN")
			{
				this.txtOrdDt.Text = System.DateTime.Now.ToShortDateString();
				PurcOrdMst temp = (PurcOrdMst)bindingSource.Current;
				temp.OrdDt = Extension.ToDateTime(DateTime.Now);
			}
		}

		private void txtChlNo_Validating(object sender, CancelEventArgs e)
		{

			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}

			// Zero or non-numeric numbers are not checked here, so txtChlNo_Enter can still assign
			// one.
			int nTemp = Extension.ToInt32(((TextBox)sender).Text);
			if (nTemp > 0)
			{
				// The current record is excluded by PurcOrdId, so saving an order again with its
				// own number does not count as a duplicate.
				string cCondn = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(OrdNo,0) = " + nTemp + " And isnull(PurcOrdId,0) <> " + Extension.ToInt32(((PurcOrdMst)bindingSource.Current).PurcOrdId);
				object tmp = BaseClass.FindByPrimKey("PurcOrdMst", "OrdNo", Extension.ToInt32(this.txtOrdNo.Text), GlobalVars.gCurDatabase, cCondn);
				if (tmp != null)
				{
					MessageBox.Show("This number alreay Exists", "Contoso : Alert box");
					e.Cancel = true;
					return;
				}
			}
		}

		private void cboLocalOgs_KeyDown(object sender, KeyEventArgs e)
		{
			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}

			// Return moves focus from LocalOgs to the remarks field, the step before saving.
			if (e.KeyCode == Keys.Return)
			{
				this.txtRemarks.Focus();
			}
		}

		private void cboAccId_Validating(object sender, CancelEventArgs e)
		{

			if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
			{
				return;
			}

			// The checks run only while the supplier combo has focus, so leaving the field by
			// other means does not prompt again.
			if (this.cboAccId.Focused == true)
			{
				DataRowView obr = (DataRowView)this.cboAccId.SelectedItem;
				// BlackList is compared after trimming and upper-casing, so y and Y both count.
				// Answering No cancels validation and keeps the user on the supplier.
				if (obr != null && Extension.Tostring(obr["BlackList"]).Trim().ToUpper() == "Y")
				{
					DialogResult dlR = MessageBox.Show(this, "This party is Black listed\nDo you want to continue ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dlR == DialogResult.No)
					{
						e.Cancel = true;
						return;
					}
				}

				// A blank supplier brings a warning and focus back to the combo, but validation is
				// not cancelled.
				if (Extension.Tostring(this.cboAccId.Text) == "")
				{
					MessageBox.Show(this, "Suppler should not be blank...", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					this.cboAccId.Focus();
				}
			}
		}

		private void frmPurcOrdMst_EditBefore_Click(object sender, CancelEventArgs e)
		{
			// Editing is refused when FindRelatedData reports data linked to this order under the
			// same Entry and Code. This handler shows no message of its own.
			if (bindingSource.Current != null && BaseClass.FindRelatedData(Extension.ToInt32(((PurcOrdMst)bindingSource.Current).PurcOrdId), "PURCORDMST", Entry, Code))
			{
				e.Cancel = true;
			}
		}

		private void frmPurcOrdMst_DeleteBefore_Click(object sender, CancelEventArgs e)
		{
			// Deletion is refused on the same linked-data check as editing.
			if (bindingSource.Current != null && BaseClass.FindRelatedData(Extension.ToInt32(((PurcOrdMst)bindingSource.Current).PurcOrdId), "PURCORDMST", Entry, Code))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Doubles each single quote so the value can go inside a quoted SQL literal. For example,
		/// A'B becomes A''B, and a null value gives an empty string through Convert.ToString.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}
	}
}
