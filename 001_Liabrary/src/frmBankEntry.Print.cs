/*
 * Drives the bank entry form's remarks and row-deletion handlers, its printing, and the account
 * and book combo handlers that fill the read-only address and balance boxes. CallPrint asks the
 * user for a print range and output through frmPrintOption. It then has GetPrintTable build a
 * DataTable with raw SQL, one query for cheque slips and one for vouchers. That table goes to
 * PrintExcelFile.OpenExcelPrint or to frmeMailStatus, with "BankId" as the key column. Every UI
 * handler except the print path first checks whether the navigator's btnSave or btnCancel button
 * is in the checked state, and then does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using Liabrary.Models;
using Liabrary.Models.BankMst;
using Liabrary.Models.Services;

namespace Liabrary
{
    public partial class frmBankEntry : frmNavigation
    {
        #region Methods
        /// <summary>
        /// On Enter, copies the trimmed remarks text into the current BankMst entity and moves the
        /// focus to the navigator's Save button. Other keys are left to the text box.
        /// </summary>
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            // While btnSave or btnCancel is checked, the handler leaves both the entity and the
            // focus alone. The same check guards the grid and combo handlers below.
            if (((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true ||
               ((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }

            // Only the Return key is handled. The cast assumes bindingSource.Current is a BankMst
            // and is not null.
            if (e.KeyCode == Keys.Return)
            {
                ((BankMst)this.bindingSource.Current).Remarks = txtRemarks.Text.Tostring().Trim();
                this.bindingNavigator.Focus();
                this.bindingNavigator.Items["btnSave"].Select();
            }
        }

        /// <summary>
        /// Deletes an adjustment detail row from the database as soon as the user confirms, not
        /// when the voucher is saved.
        /// </summary>
        private void grdBankDet_UserDeletingRow(System.Object sender, DataGridViewRowCancelEventArgs e)
        {
            // When this check returns early, e.Cancel is left unset, so the grid goes on with its
            // own row removal.
            if (((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true ||
               ((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }

            // Button2 makes "No" the default, so pressing Enter on the prompt keeps the row.
            if (MessageBox.Show(this, "Are you sure to delete this record ?", "Alert Box", MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (this.bindingSourceDet.Current != null)
                {
                    // The grid's own removal is cancelled. The row is deleted in the database
                    // first (its bill gets back what it adjusted) and then removed through
                    // bindingSourceDet, so it is removed exactly once, and the footer totals are
                    // recomputed afterwards.
                    e.Cancel = true;
                    // Both ids are read before RemoveCurrent, because after the removal Current
                    // points at a different row or at nothing.
                    var nBankDetId = (((BankDet)this.bindingSourceDet.Current).BankDetId).ToInt32();
                    var nAdjBillId = (((BankDet)this.bindingSourceDet.Current).AdjBillId).ToInt32();
                    BankmstService.DeleteBankDet(nBankDetId);
                    // The single AdjBillId is wrapped in an array because UpdateAdjBills takes a
                    // set of bill ids.
                    UpdateAdjBills(new[] { nAdjBillId });
                    this.bindingSourceDet.RemoveCurrent();
                    this.bindingSourceDet.CurrencyManager.Refresh();
                    CallFooterTotal();
                }
            }
            else
            {
                // Cancelling on "No" keeps the row in the grid, and nothing reaches the database.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns the rows that a print template is filled from. With SlipPrint "Y" it selects
        /// BankMst rows by SlipNo within one book and mode. Otherwise it selects by voucher number
        /// and VoucherChr, with one row per adjusted bill. Both queries embed the company globals
        /// as literal columns and filter on the form's cMode. When billNoStr holds numbers it
        /// replaces the from/to range with an IN list. After filling, every row gets a serial
        /// number within its voucher and a spaced-out cheque date.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType = "", string SlipPrint = "",
            int nBookId = 0, string billNoStr = "")
        {
            DataTable dataTablePrint = new DataTable();
            string strCmd = "";
            int nSrNo = 0;
            // Keeps only digits, commas and spaces, so the text can be spliced into an SQL IN
            // (...) list; a null becomes empty. For example, "12, 15;x" becomes "12, 15".
            billNoStr = new string((billNoStr ?? "").Where(ch => char.IsDigit(ch) || ch == ',' || ch == ' ').ToArray());
            // CallPrint always passes "N" or "Y", so this question only appears when a caller
            // leaves SlipPrint blank.
            if (SlipPrint.Trim() == "")
            {
                if (MessageBox.Show(this, "Slip Print ?", "Alert Message!", MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SlipPrint = "Y";
                }
            }
            if (SlipPrint.Trim() == "Y")
            {
                // The range is inclusive. With from and to both 7, only slip 7 is selected.
                string slipCond = " where isnull(BankMst.SlipNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString();
                if (billNoStr.Trim() != "")
                {
                    // A non-empty bill list overrides the from/to range entirely.
                    slipCond = " where isnull(BankMst.SlipNo,0) In (" + billNoStr + ")";
                }
                // The company values are placed in the SQL as quoted literals, with any single
                // quote doubled so the literal stays closed. The SumBankMst join adds up Amount
                // over every BankMst row with the same Mode, BookId and SlipNo, so TotAmount is
                // the slip total repeated on each of its rows. For example, three entries of 100,
                // 200 and 50 on one slip each carry TotAmount 350.
                strCmd = "Select BankMst.BankId, '" + GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName," +
                "'" + GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1,'" + GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2,'" + GlobalVars.gcCompAdd3.Tostring().Replace("'", "''") + "' as CompAdd3," +
                "'" + GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity,'" + GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState,'" + GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks," +
                "'" + GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption,'" + GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry," +
                "'" + GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName,'" + GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch," +
                "'" + GlobalVars.gcCompBankAcNo + "' as CompBankAcNo,'" + GlobalVars.gcCompBankIFSC + "' as CompBankIFSC," +
                "'" + GlobalVars.gcCompPhoneNo + "' as CompPhone,'" + GlobalVars.gcCompCstNo + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt," +
                "'" + GlobalVars.gcCompPAN + "' as CompPAN," +
                "'" + GlobalVars.gcCompGstNo + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt," +
                "'" + GlobalVars.gcCompNewGstNo + "' as NewCompGstNo, convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt, " +
                "isnull(UserMst.UserName,'') UserName, ( select isnull(CIN,'') from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN, " +
                "0 as SrNo,isnull(BankMst.Voucher,0) Voucher,isnull(BankMst.VoucherChr,'') VoucherChr,isnull(BankMst.SlipNo,0) SlipNo, isnull(BankMst.AdjBills,'') AdjBills, " +
                 "isnull(BookMst.AccName,'') BookName,isnull(BookMst.AccCode,'') BookCode," +
                "isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AreaMst.AreaName,'') AreaName," +
                "isnull(CityMst.CityName,'') CityName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccCode,'') AccCode, isnull(BankMst.ChqName,'') ChqName, " +
                "convert(varchar(10),BankMst.Date,105) Date,convert(varchar(10),BankMst.ChqDate,105) ChqDate,convert(varchar(10),BankMst.ClrDate,3) ClrDate, " +
                "isnull(BankMst.Amount,0) Amount,isnull(SumBankMst.Amount,0) as TotAmount,isnull(BankMst.Remarks,'') Remarks,isnull(BankMst.ChqNo,'') ChqNo,' ' as ChequeDate," +
                "isnull(ChqBankMst.ChqBankName,'') ChqBankName, isnull(CostProMst.CostProName,'') ProjectName, " +
                "isnull(BookMst.AcNo,'') BookAcNo,isnull(BookMst.IFSC,'') BookIFSC,isnull(BookMst.Branch,'') BookBranch, " +
                "isnull(AccMst.AcNo,'') AcNo,isnull(AccMst.Pan,'') AccPan,isnull(AccMst.IFSC,'') IFSC,isnull(AccMst.Branch,'') Branch, " +
                "isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, " +
                "isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, " +
                "isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, " +
                "isnull(AgentMst.AccName,'') AgentName,isnull(AgentMst.MobNo,'') AgentMobNo " +
                "From " + GlobalVars.gCurDatabase + ".dbo.BankMst " +
                "left join ( select isnull(BankMst.Mode,'') Mode,isnull(BankMst.BookId,0) BookId,isnull(BankMst.SlipNo,0) SlipNo, " +
                            "isnull(sum(BankMst.Amount),0) Amount " +
                            "from " + GlobalVars.gCurDatabase + ".dbo.BankMst group by isnull(BankMst.Mode,''),isnull(BankMst.BookId,0),isnull(BankMst.SlipNo,0) " +
                          " ) SumBankMst " +
                            "on SumBankMst.SlipNo = BankMst.SlipNo and SumBankMst.BookId = BankMst.BookId and SumBankMst.Mode = BankMst.Mode " +
                "left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = BankMst.CrtBy " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = BankMst.BookId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = BankMst.AccId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CostProMst on CostProMst.CostProId = BankMst.CostProId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst  on AgentMst.AccId = AccMst.AgentId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst  on AreaMst.AreaId = AccMst.AreaId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst  on CityMst.CityId = AccMst.CityId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.ChqBankMst ChqBankMst  on ChqBankMst.ChqBankId = BankMst.ChqBankId" +
                slipCond + " And isnull(BankMst.BookId,0) = " + nBookId.ToString() + " And isnull(BankMst.Mode,'') = " + BaseClass.v2c(cMode, "C") +
                " order by isnull(BankMst.SlipNo,0)";

                // FillTable runs the finished SQL text and loads its result into dataTablePrint.
                BaseClass.FillTable(dataTablePrint, strCmd);
                foreach (DataRow dr in dataTablePrint.Rows)
                {
                    // The key column "BankId" is overwritten with SlipNo, so every entry on one
                    // slip shares the same key value when CallPrint passes "BankId" to the printer
                    // or mailer.
                    dr["BankId"] = dr["SlipNo"];
                }
            }
            else
            {
                // In voucher mode the range applies to the numeric Voucher. VoucherChr must match
                // cInvChr exactly, after null becomes empty.
                string invCond = " where isnull(BankMst.Voucher,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString();
                if (billNoStr.Trim() != "")
                {
                    invCond = " where isnull(BankMst.Voucher,0) In (" + billNoStr + ")";
                }
                // BankDet is left-joined, so a voucher that adjusts three bills yields three rows,
                // and one without details yields a single row with zero bill amounts. SumBankDet
                // totals the four Fld amounts per BankId. SumAdjBillMst totals the adjusted bills'
                // amounts per BankId. Both totals therefore repeat on every row of a voucher. Rows
                // with Multi = 'Y' are excluded.
                strCmd = "Select BankMst.BankId, '" + GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName," +
                "'" + GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1,'" + GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2,'" + GlobalVars.gcCompAdd3.Tostring().Replace("'", "''") + "' as CompAdd3," +
                "'" + GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity,'" + GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState,'" + GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks," +
                "'" + GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption,'" + GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry," +
                "'" + GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName,'" + GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch," +
                "'" + GlobalVars.gcCompBankAcNo + "' as CompBankAcNo,'" + GlobalVars.gcCompBankIFSC + "' as CompBankIFSC," +
                "'" + GlobalVars.gcCompPhoneNo + "' as CompPhone,'" + GlobalVars.gcCompCstNo + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt," +
                "'" + GlobalVars.gcCompPAN + "' as CompPAN," +
                "'" + GlobalVars.gcCompGstNo + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt," +
                "'" + GlobalVars.gcCompNewGstNo + "' as NewCompGstNo, convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt, " +
                "isnull(UserMst.UserName,'') UserName, 0 as SrNo,isnull(BankMst.Voucher,0) Voucher,isnull(BankMst.VoucherChr,'') VoucherChr,isnull(BankMst.SlipNo,0) SlipNo, " +
                "isnull(BankMst.AdjBills,'') AdjBills, isnull(BookMst.AccName,'') BookName,isnull(BookMst.AccCode,'') BookCode," +
                "isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AreaMst.AreaName,'') AreaName," +
                "isnull(CityMst.CityName,'') CityName,isnull(AccMst.AccName,'') AccName,isnull(AccMst.AccCode,'') AccCode, isnull(BankMst.ChqName,'') ChqName, " +
                "convert(varchar(10),BankMst.Date,105) Date,convert(varchar(10),BankMst.ChqDate,105) ChqDate,convert(varchar(10),BankMst.ClrDate,3) ClrDate, " +
                "isnull(BankMst.Amount,0) Amount,isnull(BankMst.Amount,0) TotAmount,isnull(BankMst.Remarks,'') Remarks,isnull(BankMst.ChqNo,'') ChqNo,' ' as ChequeDate," +
                "isnull(ChqBankMst.ChqBankName,'') ChqBankName, isnull(CostProMst.CostProName,'') ProjectName, " +
                "isnull(BookMst.AcNo,'') BookAcNo,isnull(AccMst.Pan,'') AccPan,isnull(BookMst.IFSC,'') BookIFSC,isnull(BookMst.Branch,'') BookBranch, " +
                "isnull(AccMst.AcNo,'') AcNo,isnull(AccMst.AdharNo,'') AdharNo,isnull(AccMst.PAN,'') AccPAN,isnull(AccMst.IFSC,'') IFSC,isnull(AccMst.Branch,'') Branch, " +
                "isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, " +
                "isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, " +
                "isnull(AccMst.NewGstNo,'') NewGstNo,convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, " +
                "isnull(AgentMst.AccName,'') AgentName,isnull(AgentMst.MobNo,'') AgentMobNo, " +
                "isnull(AdjBillMst.BillNoChr,'') BillNo,convert(VarChar(10),AdjBillMst.Date,3) BillDate," +
                "isnull(AdjBillMst.Amount,0) BillAmt,isnull(AdjBillMst.TdsAmt,0) TdsAmt, " +
                "isnull(AdjBillMst.Amount,0) -  ( isnull(AdjBillMst.PrevReturnAmt,0) + isnull(AdjBillMst.ReturnAmt,0) + isnull(AdjBillMst.PrevRecAmt,0) + isnull(AdjBillMst.RecAmt,0)) NetOsAmt, " +
                "isnull(AdjBillMst.ReturnAmt,0) RetAmt,isnull(AdjBillMst.PrevReturnAmt,0) PrevRetAmt,isnull(AdjBillMst.PrevRecAmt,0) PrevPaidAmt,isnull(AdjBillMst.RecAmt,0) PaidAmt, " +
                "isnull(BankDet.AdjAmt,0) AdjAmt,isnull(BankDet.Fld1Perc,0) Fld1Perc,isnull(BankDet.Fld1Amount,0) Fld1Amount, " +
                "isnull(BankDet.Fld2Perc,0) Fld2Perc,isnull(BankDet.Fld2Amount,0) Fld2Amount,isnull(BankDet.Fld3Perc,0) Fld3Perc,isnull(BankDet.Fld3Amount,0) Fld3Amount, " +
                "isnull(BankDet.Fld4Perc,0) Fld4Perc,isnull(BankDet.Fld4Amount,0) Fld4Amount, " +
                "isnull(SumAdjBillMst.Amount,0) TotBillAmt,isnull(SumAdjBillMst.PrevReturnAmt,0) TotPrevRetAmt, " +
                "isnull(SumAdjBillMst.PrevRecAmt,0) TotPrevPaidAmt,isnull(SumAdjBillMst.RecAmt,0) TotPaidAmt, isnull(SumAdjBillMst.ReturnAmt,0) TotReturnAmt, " +
                "Isnull( SumAdjBillMst.Amount,0) " +
                " - Round(isnull(SumAdjBillMst.PrevRecAmt,0) + isnull(SumAdjBillMst.RecAmt,0),0) " +
                " - Round(isnull(SumAdjBillMst.PrevTotLess,0) + isnull(SumAdjBillMst.AcEfctTotLess,0) + isnull(SumAdjBillMst.TotLess,0),2) " +
                " - Round(isnull(SumAdjBillMst.PrevReturnAmt,0) + isnull(SumAdjBillMst.ReturnAmt,0),2) + Round(isnull(SumAdjBillMst.PrevTotAdd,0) + isnull(SumAdjBillMst.TotAdd,0),2) NetOsAmt, " +
                "isnull(SumBankDet.Fld1Amount,0) TotFld1Amount,isnull(SumBankDet.Fld2Amount,0) TotFld2Amount, " +
                "isnull(SumBankDet.Fld3Amount,0) TotFld3Amount,isnull(SumBankDet.Fld4Amount,0) TotFld4Amount,0.00 as TotNetOsAmt " +
                "From " + GlobalVars.gCurDatabase + ".dbo.BankMst " +
                "left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = BankMst.CrtBy " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.BankDet on BankDet.BankId = BankMst.BankId " +
                "left join ( select isnull(BankDet.BankId,0) BankId,isnull(sum(Fld1Amount),0) Fld1Amount, " +
                            "isnull(sum(Fld2Amount),0) Fld2Amount,isnull(sum(Fld3Amount),0) Fld3Amount,isnull(sum(Fld4Amount),0) Fld4Amount " +
                            "from " + GlobalVars.gCurDatabase + ".dbo.BankDet group by isnull(BankId,0) " +
                            ") SumBankDet on SumBankDet.BankId = BankMst.BankId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst on AdjBillMst.AdjBillId = BankDet.AdjBillId " +
                "left join ( select isnull(BankDet.BankId,0) BankId,isnull(sum(AdjBillMst.Amount),0) Amount, " +
                            "isnull(sum(AdjBillMst.PrevReturnAmt),0) PrevReturnAmt,isnull(sum(AdjBillMst.PrevRecAmt),0) PrevRecAmt, " +
                            "isnull(sum(AdjBillMst.ReturnAmt),0) ReturnAmt,isnull(sum(AdjBillMst.RecAmt),0) RecAmt, " +
                            "isnull(sum(AdjBillMst.PrevTotLess),0) PrevTotLess, isnull(sum(AdjBillMst.AcEfctTotLess),0) AcEfctTotLess, " +
                            "isnull(sum(AdjBillMst.TotLess),0) TotLess, isnull(sum(AdjBillMst.PrevTotAdd),0) PrevTotAdd, " +
                            "isnull(sum(AdjBillMst.TotAdd),0) TotAdd " +
                            "from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst " +
                            "left join " + GlobalVars.gCurDatabase + ".dbo.BankDet on BankDet.AdjBillId = AdjBillMst.AdjBillId " +
                            "group by isnull(BankDet.BankId,0) )" +
                            "SumAdjBillMst on SumAdjBillMst.BankId = BankMst.BankId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = BankMst.BookId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = BankMst.AccId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CostProMst on CostProMst.CostProId = BankMst.CostProId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst  on AgentMst.AccId = AccMst.AgentId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst  on AreaMst.AreaId = AccMst.AreaId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst  on CityMst.CityId = AccMst.CityId " +
                "left join " + GlobalVars.gCurDatabase + ".dbo.ChqBankMst ChqBankMst  on ChqBankMst.ChqBankId = BankMst.ChqBankId" +
                invCond + " And isnull(BankMst.VoucherChr,'') = " + BaseClass.v2c(cInvChr, "C") +
                " And isnull(BankMst.Mode,'') = " + BaseClass.v2c(cMode, "C") +
                " And isnull(BankMst.Multi,'') <> 'Y' " +
                " order by isnull(BankMst.Voucher,0),isnull(BankMst.VoucherChr,'')";
                // This branch keeps the real BankId, unlike the slip branch.
                BaseClass.FillTable(dataTablePrint, strCmd);
            }

            int n, nRow;
            n = dataTablePrint.Rows.Count;
            // The outer loop has no increment. The inner loop advances nRow past a whole run of
            // rows sharing Voucher and VoucherChr, and it always consumes at least the row it
            // starts on. An empty table skips both loops.
            for (nRow = 0; nRow < n;)
            {
                int nInv = dataTablePrint.Rows[nRow]["Voucher"].ToInt32();
                var vChr = dataTablePrint.Rows[nRow]["VoucherChr"].Tostring().Trim();
                nSrNo = 0;
                // SrNo restarts at 1 for each run of equal Voucher and VoucherChr. Vouchers 5, 5,
                // 6 get SrNo 1, 2, 1. The grouping relies on the ORDER BY placing equal vouchers
                // next to each other. In slip mode the rows are ordered by SlipNo, so runs break
                // wherever the voucher number changes.
                for (; nRow < n && nInv == dataTablePrint.Rows[nRow]["Voucher"].ToInt32()
                        && vChr == dataTablePrint.Rows[nRow]["VoucherChr"].Tostring().Trim(); nRow++)
                {
                    string strChqDate = "";
                    string supc = "  ";
                    // Only a cheque date whose parsed year is after 1911 is laid out. Any other
                    // value leaves ChequeDate as an empty string.
                    if (dataTablePrint.Rows[nRow]["ChqDate"].ToDateTime().Year > 1911)
                    {
                        string day = dataTablePrint.Rows[nRow]["ChqDate"].ToDateTime().Day.Tostring().PadLeft(2, '0');
                        // Each digit of the zero-padded day and month is followed by two spaces.
                        // Day 7 and month 3 give "0  7  0  3  ".
                        strChqDate = day.Left(1) + supc + day.Right(1) + supc;
                        string month = dataTablePrint.Rows[nRow]["ChqDate"].ToDateTime().Month.Tostring().PadLeft(2, '0');
                        strChqDate = strChqDate + month.Left(1) + supc + month.Right(1) + supc;
                        string year = dataTablePrint.Rows[nRow]["ChqDate"].ToDateTime().Year.Tostring();
                        // The four year digits are joined by two spaces with none after the last
                        // one. The Substring calls expect a year of exactly four digits.
                        strChqDate = strChqDate + year.Substring(0, 1) + supc + year.Substring(1, 1) + supc + year.Substring(2, 1)
                            + supc + year.Substring(3, 1);
                    }

                    // ChequeDate and SrNo are the only columns rewritten here. Both are literal
                    // placeholders in the SQL, so the table has these columns to write into.
                    dataTablePrint.Rows[nRow]["ChequeDate"] = strChqDate;
                    nSrNo = nSrNo + 1;
                    dataTablePrint.Rows[nRow]["SrNo"] = nSrNo;
                }
            }
            return dataTablePrint;
        }

        /// <summary>
        /// Prints the current voucher once for each template that GetPrintFileName returns for this
        /// form, menu and book. For each template it reads the default copies and printer, shows
        /// frmPrintOption, and builds the data with GetPrintTable. It then sends that data to mail,
        /// print, preview, PDF or PDFWA according to the dialog's Tag. After a slip print, the
        /// chosen slips are marked as printed.
        /// </summary>
        private void CallPrint(object sender)
        {
            if (this.bindingSource.Current == null)
            {
                return;
            }
            List<string> crPrintFileName = new List<string>();
            // The list depends on the sender and on the book selected in cboBookId, so different
            // books can use different templates.
            crPrintFileName = BaseClass.GetPrintFileName(sender, this.Name, MenuName, cboBookId.SelectedValue.ToInt32(), 0);
            foreach (string cFileName in crPrintFileName)
            {
                DataRow pDRow = BaseClass.GetFormExcelRow(this.Name, MenuName, cFileName);
                string defPrinter = "";
                int curCopy = 1;
                if (pDRow != null)
                {
                    // DefPrinter is only read when DefCopy is positive. With no form row, or
                    // DefCopy 0, one copy is offered and defPrinter stays empty.
                    if (pDRow["DefCopy"].ToInt32() > 0)
                    {
                        curCopy = pDRow["DefCopy"].ToInt32();
                        defPrinter = pDRow["DefPrinter"].Tostring().Trim();
                    }
                }
                // A blank template name returns from the whole method, so any template names after
                // it in the list are not printed.
                if (cFileName == "")
                {
                    return;
                }
                // The dialog starts with the current voucher as both the from and to numbers.
                int InvNo = ((BankMst)this.bindingSource.Current).Voucher.ToInt32();
                string InvChr = ((BankMst)this.bindingSource.Current).VoucherChr.Tostring().Trim();
                string slipPrint = "N";

                // Only mode "BVR" offers slip printing. Choosing it switches the starting number
                // to the entry's SlipNo, and GetPrintTable then runs its slip query.
                if (cMode == "BVR")
                {
                    if (MessageBox.Show(this, "Slip Print", "Alert Message!", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        slipPrint = "Y";
                        InvNo = ((BankMst)this.bindingSource.Current).SlipNo.ToInt32();
                    }
                }
                int nBookId = ((BankMst)this.bindingSource.Current).BookId.ToInt32();
                string billNoStr = "";
                frmPrintOption pForm = new frmPrintOption(sender, InvNo, InvNo, InvChr, "", curCopy, nBookId, billNoStr);

                pForm.ShowDialog();
                // An empty Tag or "Cancel" ends the whole method after disposing the dialog,
                // including any templates still left in the list.
                if (pForm.Tag.Tostring().Trim() == "" ||
                    pForm.Tag.Tostring().Trim() == "Cancel")
                {
                    pForm.Dispose();
                    return;
                }
                bool flPreview = false;
                if (pForm.Tag.Tostring().Trim() == "Preview")
                {
                    flPreview = true;
                }
                int nPrintCopy = pForm.nCopy;

                // The range, suffix, book and bill list come from the dialog, so the user may
                // print more than the current voucher. Passing slipPrint means GetPrintTable does
                // not ask its own slip question.
                DataTable dataTablePrint = GetPrintTable(pForm.nFInvNo, pForm.nTInvNo, pForm.cInvChr, pForm.cTaxType, slipPrint, pForm.nBookId, pForm.BillNoStr);
                // For "Mail", the whole table goes to frmeMailStatus with "BankId" as the key, and
                // no print file name is built.
                if ((pForm.Tag.Tostring().Trim() == "Mail"))
                {
                    frmeMailStatus frm = new frmeMailStatus(dataTablePrint, cFileName, "BankId");
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else
                {
                    // An empty result skips printing, and it also skips the IsPrint update below.
                    if (dataTablePrint.Rows.Count > 0)
                    {
                        var FileName = "";
                        // The output file name is built from the current entry and the voucher
                        // text boxes, not from the dialog range.
                        FileName = BaseClass.PDF_BillNoChr(((BankMst)this.bindingSource.Current).Entry.Tostring(), txtVoucher.Text.Tostring().Trim(), txtVoucherChr.Text.Tostring().Trim());

                        bool flPDF = false;
                        bool flPDFWA = false;
                        string _MobileNumber = string.Empty;
                        if (pForm.Tag.Tostring().Trim() == "PDF")
                        {
                            flPDF = true;
                        }
                        else if (pForm.Tag.Tostring().Trim().ToUpper() == "PDFWA")
                        {
                            // The mobile number is read from the account combo's selected row.
                            // With no selected account, a message is shown and the method returns.
                            flPDFWA = true;
                            // Send To Whatsapp
                            var x = (DataRowView)cboAccId.SelectedItem;
                            if (x != null)
                            {
                                _MobileNumber = x["MobNo"].ToString().Trim();
                            }
                            else
                            {
                                MessageBox.Show("Mobile Number not found. ");
                                return;
                            }

                            // A number of exactly 10 characters gets "91" put in front of it.
                            // Numbers of any other length are passed unchanged.
                            if (_MobileNumber.Length.ToInt32() == 10)
                            {
                                _MobileNumber = "91" + _MobileNumber;
                            }
                        }
                        // flPreview, flPDF and flPDFWA come from the same Tag. Tag "PDF" sets only
                        // flPDF, and "PDFWA" in any letter case sets only flPDFWA.
                        PrintExcelFile.OpenExcelPrint(dataTablePrint, cFileName, "BankId", flPreview, nPrintCopy,
                            false, "", defPrinter, true, flPDF, flPDFWA, false, false, _MobileNumber, FileName);

                        if (slipPrint == "Y")
                        {
                            // Marks slips as printed after any non-mail output, preview included.
                            // The filter uses the whole SlipNo range from the dialog, the book in
                            // cboBookId, and the form's cEntry and cMode. Rows with Multi = 'Y'
                            // are skipped.
                            string exSql = "Update " + GlobalVars.gCurDatabase + ".dbo.BankMst Set IsPrint = 'Y' " +
                            " Where isnull(Entry,'') = " + BaseClass.v2c(cEntry, "C") + " And isnull(Mode,'') = " + BaseClass.v2c(cMode, "C") +
                            " And isnull(BankMst.BookId,0) = " + cboBookId.SelectedValue.ToInt32().ToString() +
                            " And isnull(SlipNo,0) between " + pForm.nFInvNo.ToString() + " And " + pForm.nTInvNo.ToString() +
                            " And isnull(BankMst.Multi,'') <> 'Y' ";
                            BaseClass.ExecuteSQL(exSql);

                        }
                    }
                }
                pForm.Dispose();
            }
        }
        /// <summary>
        /// The toolbar print event just passes its sender to CallPrint, which uses it to pick the
        /// template list.
        /// </summary>
        private void frmBankEntry_Print_Click(System.Object sender, CancelEventArgs e)
        {
            CallPrint(sender);
        }

        #endregion

        /// <summary>
        /// Refreshes the address and balance boxes from the selected account row. It may also fill
        /// the cheque name (mode "BVP") and the remarks (company caption "LOAN").
        /// </summary>
        private void cboAccId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true ||
               ((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }

            // Both boxes are cleared first, so they stay empty when no account row or no current
            // entity exists.
            TextAddress.Text = "";
            TextCurBal.Text = "";
            DataRowView drData = (DataRowView)this.cboAccId.SelectedItem;
            if (drData != null && this.bindingSource.Current != null)
            {
                // The address parts are joined with no separators between them.
                TextAddress.Text = drData["BlockNo"].Tostring().Trim() +
                                   drData["Street"].Tostring().Trim() +
                                   drData["LandMark"].Tostring().Trim() +
                                   drData["AreaName"].Tostring().Trim() +
                                   drData["CityName"].Tostring().Trim() +
                                   drData["StateName"].Tostring().Trim();
                // The balance is shown with two decimals and its trimmed CurCrDr text. CurBal
                // 1234.5 with "Cr" displays as "1234.50 Cr".
                TextCurBal.Text = drData["CurBal"].ToDouble().ToString("0.00") + " " + drData["CurCrDr"].Tostring().Trim();
                if (this.cMode == "BVP")
                {
                    // The cheque name is filled when nAddEditMode is 1, or when the box is blank.
                    // In any other state an existing cheque name is kept.
                    if (this.nAddEditMode == 1 || this.txtChqName.Text.Trim() == "")
                    {
                        // FullName is preferred; when it is blank, the combo's displayed text is
                        // used.
                        string cChqName = drData["FullName"].Tostring().Trim() == "" ? this.cboAccId.Text.Trim() : drData["FullName"].Tostring().Trim();
                        // The cheque name is written to both the text box and the entity, and only
                        // when it differs from the stored value.
                        if (cChqName != ((BankMst)this.bindingSource.Current).ChqName.Tostring().Trim())
                        {
                            this.txtChqName.Text = cChqName;
                            ((BankMst)this.bindingSource.Current).ChqName = cChqName;
                        }
                    }
                } // if this.cMode = "BVP" 
                // For the "LOAN" caption, remarks are replaced with FullName, or with AccName when
                // FullName is blank. Only the text box is set here; the entity's Remarks is not
                // touched.
                if (GlobalVars.gcCompCaption.ToString().Trim() == "LOAN")
                {
                    if(drData["FullName"].Tostring().Trim() == "")
                    {
                        txtRemarks.Text = drData["AccName"].Tostring().Trim();
                        return;
                    }
                    this.txtRemarks.Text = drData["FullName"].Tostring().Trim();
                }

            }  // if (drData != null)
        }

        /// <summary>
        /// Shows the selected book's current balance, and clears it when no book row is selected.
        /// </summary>
        private void cboBookId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnSave"]).Checked == true ||
               ((System.Windows.Forms.ToolStripButton)this.bindingNavigator.Items["btnCancel"]).Checked == true)
            {
                return;
            }

            TextBookCurBal.Text = "";
            DataRowView drData = (DataRowView)this.cboBookId.SelectedItem;
            if (drData != null)
            {
                // This uses the same "0.00" plus CurCrDr format as the account balance.
                TextBookCurBal.Text = drData["CurBal"].ToDouble().ToString("0.00") + " " + drData["CurCrDr"].Tostring().Trim();
            }  // if (drData != null)
            
        }
    }
}
