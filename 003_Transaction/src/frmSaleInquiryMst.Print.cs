/*
 * Members of the sale inquiry form that its pieces call or its toolbar needs and no piece holds:
 * the View handler (the browse list, or the inquiry the record buttons ask for), the Print handler,
 * CallPrint (called after a save) and GetPrintTable (called on F8). Written as the sale order form
 * has them, on the inquiry's own tables.
 */
using Liabrary;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Transaction.Models.SaleInqMst;

namespace Transaction
{
    public partial class frmSaleInquiryMst
    {
        /// <summary>
        /// Picks which inquiry to show and loads it. With a null sender or a filter held in the Tag
        /// of btnView, it finds the id without asking. Otherwise the user picks a row from the
        /// selection list. After either path, FilterSaleInqMst loads nSearchId and the form goes
        /// back to read-only browsing. If nothing is found or picked, nSearchId keeps its earlier
        /// value.
        /// </summary>
        private async void frmSaleInquiryMst_View_Click(object sender, CancelEventArgs e)
        {
            // The Tag is trimmed here, so later length checks on cFilterStr are exact. A non-empty
            // Tag is added as raw SQL to the where clause below.
            string cFilterStr = Extension.Tostring(((ToolStripButton)bindingNavigator.Items["btnView"]).Tag).Trim();
            if (sender == null || cFilterStr != "")
            {
                if (ParamCombo != null)
                {
                    // When ParamCombo is set, its third item is taken as the id directly, and any
                    // filter in the Tag is ignored.
                    nSearchId = Extension.ToInt32(ParamCombo.Items[2]);
                }
                else
                {
                    // A filter that ends in ")" gets the Code condition placed inside its final
                    // bracket. For example, "And (OrdNo = 5)" becomes "And (OrdNo = 5 And
                    // isnull(SaleInqMst.Code,'') = " followed by the v2c form of Code and then
                    // ")". The query below also adds the same Code condition outside the bracket.
                    if (cFilterStr != "" && cFilterStr.Substring(cFilterStr.Trim().Length - 1) == ")")
                    {
                        cFilterStr = cFilterStr.Remove(cFilterStr.Trim().Length - 1);
                        cFilterStr = cFilterStr + " And isnull(SaleInqMst.Code,'') = " + BaseClass.v2c(Code, "C") + ")";
                    }
                    using (DataTable tbl = new DataTable())
                    {
                        string cCompanyStr = "";
                        // A branch id of 0 or less adds no branch condition, so inquiries of every
                        // branch match.
                        if (GlobalVars.gnBranchId > 0)
                        {
                            cCompanyStr = " And isnull(SaleInqMst.BranchId,0) = " + Extension.ToInt32(GlobalVars.gnBranchId).ToString();
                        }
                        // Rows are sorted by OrdNo, and only the first row is read. If several
                        // inquiries match, the lowest-numbered one is shown.
                        string cStr = "Select isnull(SaleInqMst.SaleInqId,0) SaleInqId From " + GlobalVars.gCurDatabase + ".dbo.SaleInqMst Where 1 = 1 "
                                      + " And isnull(SaleInqMst.Code,'') = " + BaseClass.v2c(Code, "C") + cCompanyStr
                                      + cFilterStr + " Order By isnull(SaleInqMst.OrdNo,0)";
                        BaseClass.FillTable(tbl, cStr);
                        if (tbl.Rows.Count > 0)
                        {
                            nSearchId = Extension.ToInt32(tbl.Rows[0]["SaleInqId"]);
                        }
                    }
                }
            }
            else
            {
                // The list is built from TblSaleInqMst and is told which button opened it. Only
                // the first returned row is used.
                frmSelectionList oSelection = new frmSelectionList("", Name, "", ((ToolStripButton)sender).Name, null, '\0', default(Point), null,
                                                                   TblSaleInqMst, null, "", null, true);
                oSelection.ShowDialog();
                if (oSelection.Result != null && oSelection.Result.Count > 0)
                {
                    nSearchId = Extension.ToInt32(oSelection.Result[0]["SaleInqId"]);
                }
            }
            // The grid, address box and footer are changed only after the await has finished, so
            // they reflect the newly loaded record.
            await FilterSaleInqMst();
            bindingNavigator.Focus();
            bindingNavigator.Items["btnEdit"].Select();
            grdPurc.Enabled = true;
            grdPurc.ReadOnly = true;
            TextAddress.Enabled = false;
            CallFooterTotal();
        }

        private void frmSaleInquiryMst_Print_Click(object sender, CancelEventArgs e)
        {
            // Takes the same path as the print run after a save. The sender goes on so that
            // GetPrintFileName and frmPrintOption can see which button started it.
            CallPrint(sender);
        }

        // One row per line of every inquiry numbered nFInvNo to nTInvNo of this Entry and Code,
        // with the company, party and book columns repeated on each line.
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr)
        {
            DataTable tbl = new DataTable();
            // With left joins, an inquiry that has no lines still gives one row, with the item and
            // line columns set to 0 or empty. OrdDt uses SQL Server style 3, which is dd/mm/yy.
            // The range is inclusive, so 5 to 7 covers numbers 5, 6 and 7. Rows must also match
            // the form's Entry and Code and the trimmed cInvChr.
            string cStr = "Select isnull(SaleInqMst.SaleInqId,0) SaleInqId, " + BaseClass.v2c(GlobalVars.gcCompName, "C") + " as CompanyName," + BaseClass.v2c(GlobalVars.gcCompAdd1, "C") + " as CompAdd1,"
                          + BaseClass.v2c(GlobalVars.gcCompAdd2, "C") + " as CompAdd2," + BaseClass.v2c(GlobalVars.gcCompCity, "C") + " as CompCity," + BaseClass.v2c(GlobalVars.gcCompState, "C") + " as CompState,"
                          + BaseClass.v2c(GlobalVars.gcCompPhoneNo, "C") + " as CompPhone," + BaseClass.v2c(GlobalVars.gcCompNewGstNo, "C") + " as NewCompGstNo,"
                          + " isnull(SaleInqMst.OrdNo,0) OrdNo,isnull(SaleInqMst.OrdChr,'') OrdChr,convert(varchar(10),SaleInqMst.OrdDt,3) OrdDt,"
                          + " isnull(BookMst.AccName,'') BookName, isnull(AccMst.AccName,'') AccName,isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2,"
                          + " isnull(CityMst.CityName,'') CityName, isnull(AccMst.NewGstNo,'') NewGstNo, isnull(AccMst.MobNo,'') AccMobNo,"
                          + " isnull(AgentMst.AccName,'') AgentName, isnull(TransportMst.TransportName,'') TransportName,"
                          + " isnull(SaleInqMst.LocalOgs,'') LocalOgs,isnull(SaleInqMst.LrNo,'') LrNo,"
                          + " isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,"
                          + " isnull(SaleInqDet.SrNo,0) SrNo, isnull(SaleInqDet.PCase,0) PCase,isnull(SaleInqDet.Box,0) Box,isnull(SaleInqDet.Pcs,0) Pcs,"
                          + " isnull(SaleInqDet.Rate,0) Rate,isnull(SaleInqDet.RateApp,'') RateApp,isnull(SaleInqDet.Amount,0) Amount"
                          + " From " + GlobalVars.gCurDatabase + ".dbo.SaleInqMst"
                          + " left join " + GlobalVars.gCurDatabase + ".dbo.SaleInqDet on SaleInqDet.SaleInqId = SaleInqMst.SaleInqId"
                          + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleInqMst.BookId"
                          + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst on AccMst.AccId = SaleInqMst.AccId"
                          + " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleInqMst.AgentId"
                          + " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleInqDet.ItemId"
                          + " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId"
                          + " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleInqMst.TransportId"
                          + " where isnull(SaleInqMst.OrdNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() + " And isnull(SaleInqMst.Entry,'') = " + BaseClass.v2c(Entry, "C")
                          + " And isnull(SaleInqMst.Code,'') = " + BaseClass.v2c(Code, "C")
                          + " And isnull(SaleInqMst.OrdChr,'') = " + BaseClass.v2c(Extension.Tostring(cInvChr).Trim(), "C")
                          + " Order By isnull(SaleInqMst.OrdNo,0), isnull(SaleInqDet.SrNo,0)";
            BaseClass.FillTable(tbl, cStr);
            return tbl;
        }

        private void CallPrint(object sender)
        {
            // Each file name returned is handled in turn. An empty name ends the whole method, so
            // no later file in the list is printed.
            List<string> lstPFileName = BaseClass.GetPrintFileName(sender, Name, MenuName, 0, 0);
            foreach (string cPrintFilename in lstPFileName)
            {
                if (cPrintFilename == "")
                {
                    return;
                }
                DataRow oFormRow = BaseClass.GetFormExcelRow(Name, MenuName, cPrintFilename);
                string cPrinterName = "";
                int nCopy = 1;
                // The default copies and printer are taken only when the form row exists and
                // DefCopy is above 0. Otherwise one copy is used with an empty printer name.
                if (oFormRow != null && Extension.ToInt32(oFormRow["DefCopy"]) > 0)
                {
                    nCopy = Extension.ToInt32(oFormRow["DefCopy"]);
                    cPrinterName = Extension.Tostring(oFormRow["DefPrinter"]).Trim();
                }

                // Casts the current binding item, so a SaleInqMst record must be current. Its
                // BookId preselects the book, and cmbFilter limits the choice to accounts of type
                // SALES BOOK.
                int nBookId = Extension.ToInt32(((SaleInqMst)bindingSource.Current).BookId);
                string cmbFilter = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";
                // The from and to numbers both start at the shown order number, so the default is
                // this one inquiry. The user may widen the range, and the choice is read back from
                // nFInvNo, nTInvNo and cInvChr.
                frmPrintOption oPrint = new frmPrintOption(sender, Extension.ToInt32(txtOrdNo.Text), Extension.ToInt32(txtOrdNo.Text), Extension.Tostring(txtOrdChr.Text).Trim(), "", nCopy, nBookId, cmbFilter, 0, 0, "", "", 0, 0, 0, 0);
                oPrint.ShowDialog();
                string cTag = Extension.Tostring(oPrint.Tag).Trim();
                // An empty Tag or Cancel ends the method, so the remaining print files are skipped
                // too.
                if (cTag == "" || cTag == "Cancel")
                {
                    return;
                }
                DataTable tbl = GetPrintTable(oPrint.nFInvNo, oPrint.nTInvNo, oPrint.cInvChr);
                // Mail sends the table to the mail status form, keyed on SaleInqId, and then moves
                // on to the next file without printing.
                if (cTag == "Mail")
                {
                    frmeMailStatus oeMail = new frmeMailStatus(tbl, cPrintFilename, "SaleInqId");
                    oeMail.ShowDialog();
                    continue;
                }
                // The PDF name is built from the current record's Entry, number and suffix, even
                // when the dialog chose a wider range.
                string cPDFFilename = BaseClass.PDF_BillNoChr(Extension.Tostring(((SaleInqMst)bindingSource.Current).Entry), txtOrdNo.Text.Trim(), txtOrdChr.Text.Trim());
                // Preview shows the sheet, PDF exports it, and any other tag prints it. The copy
                // count comes from the dialog, which started at nCopy.
                PrintExcelFile.OpenExcelPrint(tbl, cPrintFilename, "SaleInqId", cTag == "Preview", oPrint.nCopy, false, "", cPrinterName, true, cTag == "PDF", false, false, false, "", cPDFFilename);
            }
        }
    }
}
