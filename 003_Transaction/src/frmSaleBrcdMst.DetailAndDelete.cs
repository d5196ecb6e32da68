/*
 * Handles events on the sales invoice form. Each editing handler returns at once while the
 * navigator's Save or Cancel button is checked. Entering fields fills in the invoice time and a
 * default tax type, and validating the due days works out the due date and writes it to the bound
 * SaleMst record. After a delete, the header is removed through SalemstService, then SaleDet rows
 * with no matching SaleMst are deleted and PurcSubDet links to missing SaleDet rows are cleared,
 * in that order. The detail button shows VAT or GST summaries grouped by rate, or payment
 * receipts, for the invoice keyed by InvNo, InvChr, Entry and Code, and closing the form deletes
 * SaleMst rows whose Entry and Code are both blank.
 */
using Liabrary;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transaction.Models;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmSaleBrcdMst : frmNavigation
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose; the base class is always
            // called so its own cleanup runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmSaleBrcdMst_FormClosed(object sender, FormClosedEventArgs e)
        {
            DelUnUsedRecs();
        }

        private void cboMode_Enter(object sender, EventArgs e)
        {
            // While either navigator button is checked, the handler does nothing, so no default is
            // written into the record at that point.
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // The default applies only when the combo really has focus. Text that is neither the
            // Tax nor the Retail name, blank text included, is replaced with "TAX INVOICE".
            if (cboMode.Focused)
            {
                if (Liabrary.Extension.Tostring(cboTaxType.Text).Trim() != GlobalVars.Paymode.Tax.ToString() && Liabrary.Extension.Tostring(cboTaxType.Text).Trim() != GlobalVars.BillMode.Retail.ToString())
                {
                    cboTaxType.Text = "TAX INVOICE";
                    return;
                }
            }
        }

        private void txtInvTime_Enter(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // The time is filled in only when the invoice date parses, and every entry overwrites
            // it with the current 12-hour clock time, for example "02:05 PM".
            if (txtInvDt.Text.IsDate())
            {
                txtInvTime.Text = System.DateTime.Now.ToString("hh:mm tt");
            }
        }

        private async void frmSaleBrcdMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // The header delete runs on a thread-pool thread and is awaited, so the view refresh
            // and the orphan cleanup below run only after it has finished.
            await System.Threading.Tasks.Task.Run((Action)(() =>
            {
                SalemstService.Delete(Liabrary.Extension.ToInt32(Salemst.SaleId));
            }));
            FillViewTable();
            using (DataTable dt = new DataTable())
            {
                // Selects detail rows whose SaleId, with null counted as 0, matches no header
                // SaleId. This catches the lines of the header just deleted as well as any left
                // from earlier deletes.
                string sql = "Select isnull(SaleDet.SaleDetId,0) SaleDetId "
                    + "From " + GlobalVars.gCurDatabase + ".dbo.SaleDet"
                    + " where isnull(SaleDet.SaleId,0) not in "
                    + "   (Select isnull(SaleMst.SaleId,0) from " + GlobalVars.gCurDatabase + ".dbo.SaleMst)";
                BaseClass.FillTable(dt, sql);
                // Each orphan is deleted with its own statement, keyed on SaleDetId.
                foreach (DataRow dr in dt.Rows)
                {
                    int Id = Liabrary.Extension.ToInt32(dr["SaleDetId"]);
                    string sql2 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleDet where isnull(SaleDetId,0) = "
                        + Id.ToString();
                    BaseClass.ExecuteSQL(sql2);
                }
            }
            // Runs after the orphan deletes so that purchase sub-detail links to the lines just
            // removed are also set to null.
            string sql1 = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcSubDet Set SaleDetId = null where "
                + " isnull(SaleDetId,0) not in ( select isnull(SaleDetId,0) "
                + "              From " + GlobalVars.gCurDatabase + ".dbo.SaleDet )";
            BaseClass.ExecuteSQL(sql1);
        }

        private void frmSaleBrcdMst_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Moves focus off TextPurcSubDetId so the form does not close while that field still
            // holds focus.
            if (TextPurcSubDetId.Focused)
            {
                txtRemarks.Focus();
            }
        }

        private void txtRefName_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            // Nothing happens when the form is not in add or edit mode or no record is bound.
            if (nAddEditMode == EditMode.Off || bindingSource.Current == null) return;

            // When TextPurcSubDetId is hidden, focus goes from the reference name straight to the
            // grid. If the item column is visible and a row exists, the current cell is set to the
            // first row's item cell.
            if (TextPurcSubDetId.Visible == false)
            {
                if (ColItemId.Visible == true && grdPurc.Rows.Count > 0)
                {
                    grdPurc.CurrentCell = grdPurc[ColItemId.Name, 0];
                }
                grdPurc.Focus();
            }
        }

        private void txtDueDays_Validated(object sender, EventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked
                || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked)
            {
                return;
            }

            if (nAddEditMode == EditMode.Off || bindingSource.Current == null) return;

            // Runs only when the user typed in the due days and the invoice date parses. For
            // example, 30 due days gives the invoice date plus 30 days, shown as a short date and
            // then parsed back into DueDate on the bound record.
            if (txtDueDays.Focused && txtInvDt.Text.IsDate())
            {
                txtDueDate.Text = Liabrary.Extension.ToDateTime(txtInvDt.Text).AddDays(Liabrary.Extension.ToInt32(txtDueDays.Text)).ToShortDateString();
                ((Models.SaleMst.SaleMst)bindingSource.Current).DueDate = Liabrary.Extension.ToDateTime(txtDueDate.Text);
            }
        }

        private void frmSaleBrcdMst_Detail_Click(object sender, CancelEventArgs e)
        {
            // Ask which summary to show
            frmMsgBox oMsg = new frmMsgBox(GlobalVars.DetailType.VatSummary.ToString(), GlobalVars.DetailType.GstSummary.ToString(), GlobalVars.DetailType.PayRec.ToString(), string.Empty);
            // The dialog is modal and the choice comes back in oMsg.Tag. If it matches none of the
            // three summary names, nothing is shown.
            oMsg.ShowDialog();

            if (Liabrary.Extension.Tostring(oMsg.Tag).Trim() == GlobalVars.DetailType.GstSummary.ToString())
            {
                // The flag is inserted into the SQL as a literal 'Y' or 'N'. With 'Y', the stored
                // GstGAmt sum is the taxable amount; with 'N', it is Amt minus the three
                // discounts, for example 1000 - (50 + 20 + 30) = 900.
                string gAmt = "N";
                if (lInclusiveVat == true)
                {
                    gAmt = "Y";
                }
                // Lines are grouped by each distinct SGST, CGST and IGST rate combination. The
                // WHERE on SaleMst columns limits the left join to details of the header matching
                // this form's invoice number, series character, Entry and Code.
                string sql = "select isnull(SaleDet.SGstPer,0) SGstPerc,"
                       + "isnull(sum(SaleDet.SGstAmt),0) SGstAmt, "
                       + "isnull(SaleDet.CGstPer,0) CGstPerc,"
                       + "isnull(sum(SaleDet.CGstAmt),0) CGstAmt, "
                       + "isnull(SaleDet.IGstPer,0) IGstPerc,"
                       + "isnull(sum(SaleDet.IGstAmt),0) IGstAmt, "
                     + "case   when '" + gAmt + "' = 'Y' then "
               + "isnull(sum(SaleDet.GstGAmt),0) "
               + "else isnull(sum(SaleDet.Amt),0) -  "
               + " ( isnull(sum(SaleDet.DiscAmt),0) + "
               + "   isnull(sum(SaleDet.Disc1Amt),0) + "
               + "   isnull(sum(SaleDet.Disc2Amt),0)  ) end gAmt "
               + "from " + GlobalVars.gCurDatabase
               + ".dbo.SaleDet left join "
               + "" + GlobalVars.gCurDatabase + ".dbo.SaleMst on "
                + "SaleMst.SaleId = SaleDet.SaleId "
                + " where isnull(SaleMst.InvNo,0) = " + Liabrary.Extension.ToInt32(txtInvNo.Text)
                + " And isnull(SaleMst.InvChr,'') = " + BaseClass.v2c(txtInvChr.Text.ToString(), "C")
               + " And isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C")
               + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C")
               + " Group by isnull(SaleDet.SGstPer,0),isnull(SaleDet.CGstPer,0),isnull(SaleDet.IGstPer,0) "
               + " order by isnull(SaleDet.SGstPer,0)";

                // The sender is cast to ToolStripButton, so this handler must be raised by a
                // toolbar button, and the button's name is passed to the list.
                frmSelectionList oselection = new frmSelectionList(sql, this.Name, Code, ((ToolStripButton)sender).Name, null, '\0', new System.Drawing.Point(), null, null, null, "", null, true);
                oselection.ShowDialog();
                oselection.Dispose();
            }
            else if (Liabrary.Extension.Tostring(oMsg.Tag).Trim() == GlobalVars.DetailType.VatSummary.ToString())
            {
                string gAmt = "N";
                if (lInclusiveVat == true)
                {
                    gAmt = "Y";
                }
                // The VAT variant groups by VatPer alone and reports the summed CessAmt in a
                // column named AddTax.
                string sql = "select isnull(SaleDet.VatPer,0) VatPerc,"
                + "isnull(sum(SaleDet.VatAmt),0) VatAmt, "
                + "isnull(sum(SaleDet.CessAmt),0) AddTax, "
              + "case   when '" + gAmt + "' = 'Y' then "
              + "isnull(sum(SaleDet.VatGAmt),0) "
              + "else isnull(sum(SaleDet.Amt),0) -  "
              + " ( isnull(sum(SaleDet.DiscAmt),0) + "
              + "   isnull(sum(SaleDet.Disc1Amt),0) + "
              + "   isnull(sum(SaleDet.Disc2Amt),0)  ) end gAmt "
              + "from " + GlobalVars.gCurDatabase
              + ".dbo.SaleDet left join "
              + "" + GlobalVars.gCurDatabase + ".dbo.SaleMst on "
               + "SaleMst.SaleId = SaleDet.SaleId "
               + " where isnull(SaleMst.InvNo,0) = " + Liabrary.Extension.ToInt32(txtInvNo.Text)
               + " And isnull(SaleMst.InvChr,'') = " + BaseClass.v2c(txtInvChr.Text.ToString(), "C")
               + " And isnull(SaleMst.Entry,'') = " + BaseClass.v2c(Entry, "C")
               + " And isnull(SaleMst.Code,'') = " + BaseClass.v2c(Code, "C")
               + " Group by isnull(SaleDet.VatPer,0) "
               + " order by isnull(SaleDet.VatPer,0)";

                frmSelectionList oselection = new frmSelectionList(sql, this.Name, Code, ((ToolStripButton)sender).Name, null, '\0', new System.Drawing.Point(), null, null, null, "", null, true);
                oselection.ShowDialog();
                oselection.Dispose();

            }
            else if (Liabrary.Extension.Tostring(oMsg.Tag).Trim() == GlobalVars.DetailType.PayRec.ToString())
            {
                // Receipts are looked up with the RCPT code type and the invoice keys, using the
                // trimmed InvChr.
                BaseClass.GetPayRecDet(this, Liabrary.Extension.ToInt32(txtInvNo.Text),
                     Liabrary.Extension.Tostring(txtInvChr.Text).Trim(), Entry, Code, GlobalVars.CodeType.RCPT.ToString(), 0);
            }
            oMsg.Dispose();
        }

        private void DelUnUsedRecs()
        {
            using (DataTable dt = new DataTable())
            {
                // A header with both Entry and Code blank or null counts as unused and is deleted
                // row by row every time the form closes, whichever invoice was open.
                string sql = "Select isnull(SaleId,0) SaleId from " + GlobalVars.gCurDatabase + ".dbo.SaleMst where "
                      + " isnull(Entry,'') = '' And isnull(Code,'') = ''";
                BaseClass.FillTable(dt, sql);
                foreach (DataRow dr in dt.Rows)
                {
                    string sql1 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.SaleMst Where isnull(SaleId,0) = "
                        + Liabrary.Extension.ToInt32(dr[nameof(Salemst.SaleId)]).ToString();
                    BaseClass.ExecuteSQL(sql1);
                }
            }
        }
    }
}
