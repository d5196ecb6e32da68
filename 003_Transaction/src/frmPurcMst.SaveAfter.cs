/*
 * Saves a purchase invoice and then rebuilds everything derived from it. The single handler stamps
 * the creator or modifier, stores the record, and clears its earlier journal lines. It then
 * re-posts the supplier or cash line, round-off, TDS, VAT, GST (including reverse charge), TCS and
 * add/less charges, all read from the current item of bindingSource. After that it writes the
 * bill-wise settlement record, offers barcode printing, and shows a success message. Finally it
 * deletes empty PurcDet rows, moves the account's LastEntryDt forward, refreshes rate approval and
 * reloads the view, so every step depends on the stored PurcId from the save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Liabrary;
using System.IO;
using System.Data.SqlClient;
using Transaction.Models;
using Transaction.Models.PurcMst;

namespace Transaction
{
    public partial class frmPurcMst : frmNavigation
    {

        #region ""   ************[ Event Handler ]*****************

        /// <summary>
        /// Runs after the base form's save has been accepted. The steps are ordered: the invoice
        /// must be stored first so that PurcId is known before any journal, settlement or SQL
        /// update keyed on it runs.
        /// </summary>
        private void frmPurcMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {
            // Pulls the on-screen values into the record before the audit fields are stamped, so
            // the stamps are not overwritten by form data.
            UpdateValues();
            // nAddEditMode 1 stamps creation fields and 2 stamps modification fields; any other
            // mode leaves both untouched.
            if (Purcmst != null && nAddEditMode == 1)
            {
                Purcmst.CrtBy = GlobalVars.gnUserID;
                Purcmst.CrtDate = System.DateTime.Now;
            }
            else if (Purcmst != null && nAddEditMode == 2)
            {
                Purcmst.MdfBy = GlobalVars.gnUserID;
                Purcmst.MdfDate = System.DateTime.Now;
            }
            
            // A PurcId of 0 means the invoice has never been stored, so Create is used and the id
            // it assigns is kept in nSearchId for later lookups.
            if (Purcmst.PurcId != 0)
            {
                PurcmstService.Edit(Purcmst);
            }
            else
            {
                PurcmstService.Create(Purcmst);
                nSearchId = Purcmst.PurcId.ToInt32();
            }

            #region   " Journal Details"

            // Runs before any posting, so the lines written below for this PurcId and Entry
            // replace those of an earlier save instead of adding to them.
            BaseClass.DeleFromJournal(((PurcMst)bindingSource.Current).PurcId , Entry);
            // accid starts as the invoice's account and may be replaced by the cash account below.
            // CreditAccId decides later which branch the bill-wise settlement takes.
            int accid = ((PurcMst)bindingSource.Current).AccId.ToInt32();
            int CreditAccId = ((PurcMst)bindingSource.Current).CreditAccId.ToInt32();
            string invno = ((PurcMst)bindingSource.Current).InvNo.Tostring().Trim();
            // Builds the reference shown on the lines. SerialNo 12 with InvNo "A7" gives "S.No:12
            // B.No:A7", and with a blank InvNo it gives just "S.No:12".
            string sBillReference = "S.No:" + ((PurcMst)bindingSource.Current).SerialNo.Tostring().Trim();
            if (invno != "")
            {
                sBillReference = sBillReference + " B.No:" + invno;
            }

            // Mode is compared trimmed and upper-cased, so "cash " also matches. The account name
            // chosen in cboAccId is appended to the reference, e.g. "S.No:12 B.No:A7-SUPPLIER X".
            if (((PurcMst)bindingSource.Current).Mode.Tostring().Trim().ToUpper() == "CASH")
            {
                // AddNewAccount returns an account id for the given name and group, and the main
                // line is then posted to that account instead of the invoice's account.
                accid = BaseClass.AddNewAccount("CASH A/C", "CASH", "CASH BALANCE IN HAND", "");
                sBillReference = sBillReference + "-" + cboAccId.Text.Tostring().Trim();
            }



            double finalAmount = ((PurcMst)bindingSource.Current).FinalAmt.ToDouble();
            // Posts the main line for FinalAmt against accid. The book id sits before accid here,
            // and the later calls show the two account positions being swapped to reverse a line's
            // direction.
            BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                               ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                               ((PurcMst)bindingSource.Current).BookId.ToInt32(), accid, finalAmount, txtRemarks.Text.Trim(), invno, "Transaction.frmPurcMst", sBillReference);

            // Stored round-off is posted only when non-zero, and its sign picks the account order.
            double RndOff = ((PurcMst)bindingSource.Current).RndOff.ToDouble();
            if (RndOff != 0)
            {
                int RoAccId = BaseClass.AddNewAccount("ROUND OFF", "INCOME", "P & L INCOME", "");
                if (RoAccId > 0)
                {
                    // With a positive RndOff the round-off account comes first and the book
                    // second. With a negative one the order is swapped and the absolute value is
                    // used, so an amount of -0.35 is posted as 0.35 the other way.
                    if (RndOff > 0)
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                       ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                       RoAccId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), ((PurcMst)bindingSource.Current).RndOff.ToDouble(), "", invno, "Transaction.frmPurcMst");
                    }
                    else if (RndOff < 0)
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                       ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                       ((PurcMst)bindingSource.Current).BookId.ToInt32(), RoAccId, Math.Abs(((PurcMst)bindingSource.Current).RndOff.ToDouble()), "", invno, "Transaction.frmPurcMst");
                    }
                }
            }


            // This block is separate from the stored RndOff above, so when both apply, two
            // round-off entries are written to differently named accounts.
            if (lNetAmtRndOff == true)
            {
                int RoAccId = BaseClass.AddNewAccount("ROUND OFF A/C", "EXPENSE", "P & L EXPENSE", "");
                if (RoAccId > 0)
                {
                    // The difference is what FinalAmt holds beyond NetAmt plus TCS. For example,
                    // FinalAmt 1000, NetAmt 990.40 and TCSAmt 9.20 give 0.40, and FinalAmt 999
                    // gives -0.60.
                    double diffamt = ((PurcMst)bindingSource.Current).FinalAmt.ToDouble() - (((PurcMst)bindingSource.Current).NetAmt.ToDouble() + ((PurcMst)bindingSource.Current).TCSAmt.ToDouble());
                    if (lNetAmtRndOff)
                    {
                        // Rounded to two places before being written back, so RndOffAmt in PurcMst
                        // matches the amount posted just below.
                        diffamt = Math.Round(diffamt, 2);
                        // The value is put straight into the SQL text, and the row is matched by
                        // PurcId with null treated as 0.
                        string sSQL = "Update " + GlobalVars.gCurDatabase + ".dbo.PurcMst set RndOffAmt = " + diffamt.ToString() + " where isnull(PurcId,0) = " + ((PurcMst)bindingSource.Current).PurcId.ToInt32().ToString();
                        BaseClass.ExecuteSQL(sSQL);
                    }
                    // A positive difference puts the round-off account first. A negative one
                    // falls to the else branch, which swaps the accounts and posts the absolute
                    // value, and a zero difference posts nothing.
                    if (diffamt > 0)
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                          ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                          RoAccId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), diffamt, "", "", "Transaction.frmPurcMst");
                    }
                    else if (diffamt < 0)
                    {
                        // Math.Abs keeps the posted amount positive. The direction is carried only
                        // by the account order.
                        diffamt = Math.Abs(diffamt);
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                          ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                          ((PurcMst)bindingSource.Current).BookId.ToInt32(), RoAccId, diffamt, "", "", "Transaction.frmPurcMst");
                    }
                }
            }

            // TDS is posted only for a positive amount, between the invoice's own AccId and a TDS
            // control account, even when Mode is cash.
            if (((PurcMst)bindingSource.Current).TDSAmt.ToDouble() > 0)
            {
                string sTdsAcc = "TDS PAYABLE A/C";
                // A non-empty TdsName is added in brackets, so each TDS name gets its own account,
                // e.g. "TDS PAYABLE A/C(ABC)".
                if (TdsName != "")
                {
                    sTdsAcc = sTdsAcc + "(" + TdsName + ")";
                }
                // The returned id is used without the greater-than-zero check that the other
                // blocks apply.
                int TDSControlAccId = BaseClass.AddNewAccount(sTdsAcc, "EXPENSE", "P & L EXPENSE", "");
                BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring(),
                                  ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                  ((PurcMst)bindingSource.Current).AccId.ToInt32(), TDSControlAccId, ((PurcMst)bindingSource.Current).TDSAmt.ToDouble(), "Sr No " + ((PurcMst)bindingSource.Current).SerialNo.Tostring() + ", " + ((PurcMst)bindingSource.Current).InvNo.Tostring(),
                                  "", "Transaction.frmGenPurcMst", sBillReference);
            }

            // VAT and additional VAT are posted only for positive amounts and only while
            // lVatAcEffect is set.
            if (((PurcMst)bindingSource.Current).TVatAmt.ToDouble() > 0 && lVatAcEffect)
            {
                int VatAcId = BaseClass.AddNewAccount("VAT RECEIVABLE A/C", "EXPENSE", "P & L EXPENSE", "");
                if (VatAcId > 0)
                {
                    BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                               ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                               VatAcId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), ((PurcMst)bindingSource.Current).TVatAmt.ToDouble(), "", invno, "Transaction.frmPurcMst");
                }
            }
            if (((PurcMst)bindingSource.Current).TCessAmt.ToDouble() > 0 && lVatAcEffect)
            {
                // The account name string is passed exactly as written, so the account it resolves
                // to is keyed by that exact spelling.
                int VatAcId = BaseClass.AddNewAccount("ADDITIONAL VAT RECEIVATBLE A/C", "EXPENSE", "P & L EXPENSE", "");
                if (VatAcId > 0)
                {
                    BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                               ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                               VatAcId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), ((PurcMst)bindingSource.Current).TCessAmt.ToDouble(), "", invno, "Transaction.frmPurcMst");
                }
            }

            // The reverse-charge account is resolved before the GST blocks and shared by all
            // three. It is looked up even when no GST line follows.
            int cAccId = BaseClass.AddNewAccount("RCM A/C", "LIABILITIES", "SUNDRY CREDITORS FOR OTHERS", "");
            // Each GST block follows the same pattern. A positive amount with lVatAcEffect picks
            // the plain account, or the RCM-named one when IsRcm is "Y" (trimmed, any case). It
            // then optionally rounds the amount and posts it.
            if (((PurcMst)bindingSource.Current).TSGstAmt.ToDouble() > 0 && lVatAcEffect)
            {
                int CGstAccId = BaseClass.AddNewAccount("S-GST A/C", "EXPENSE", "P & L EXPENSE", "");

                if (((PurcMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "Y")
                {
                    CGstAccId = BaseClass.AddNewAccount("S-GST RCM A/C", "EXPENSE", "P & L EXPENSE", "");
                }
                if (CGstAccId > 0)
                {
                    double tamt = ((PurcMst)bindingSource.Current).TSGstAmt.ToDouble();
                    // Math.Round with no mode rounds halves to even, so 44.5 becomes 44 and 45.5
                    // becomes 46. Each GST component is rounded on its own.
                    if (lVatRoundOff)
                    {
                        tamt = Math.Round(tamt, 0);
                    }
                    // For reverse charge the amount goes against the RCM account instead of the
                    // book, provided that account was found. Otherwise it falls back to the
                    // book-side posting below.
                    if (((PurcMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "Y" && cAccId > 0)
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                   ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                   CGstAccId, cAccId, tamt, "", invno, "Transaction.frmPurcMst", sBillReference);
                    }
                    else
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                   ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                   CGstAccId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), tamt.ToDouble(), "", invno, "Transaction.frmPurcMst", sBillReference);

                    }
                }
            }

            // Same steps as the S-GST block, using the C-GST accounts and TCGstAmt.
            if (((PurcMst)bindingSource.Current).TCGstAmt.ToDouble() > 0 && lVatAcEffect)
            {
                int CGstAccId = BaseClass.AddNewAccount("C-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                if (((PurcMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "Y")
                {
                    CGstAccId = BaseClass.AddNewAccount("C-GST RCM A/C", "EXPENSE", "P & L EXPENSE", "");
                }
                if (CGstAccId > 0)
                {
                    double tamt = ((PurcMst)bindingSource.Current).TCGstAmt.ToDouble();
                    if (lVatRoundOff)
                    {
                        tamt = Math.Round(tamt, 0);
                    }
                    if (((PurcMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "Y" && cAccId > 0)
                    {
                        // Here the C-GST account comes first and the RCM account second, with no
                        // book id.
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                           ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                           CGstAccId, cAccId, tamt, "", invno, "Transaction.frmPurcMst", sBillReference);
                    }
                    else
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                           ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                           CGstAccId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), tamt, "", invno, "Transaction.frmPurcMst", sBillReference);
                    }
                }
            }

            // Same steps again for I-GST using TIGstAmt. The RCM and rounding rules are unchanged.
            if (((PurcMst)bindingSource.Current).TIGstAmt.ToDouble() > 0 && lVatAcEffect)
            {
                int IGstAccId = BaseClass.AddNewAccount("I-GST A/C", "EXPENSE", "P & L EXPENSE", "");
                if (((PurcMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "Y")
                {
                    IGstAccId = BaseClass.AddNewAccount("I-GST RCM A/C", "EXPENSE", "P & L EXPENSE", "");
                }
                if (IGstAccId > 0)
                {
                    double tamt = ((PurcMst)bindingSource.Current).TIGstAmt.ToDouble();
                    if (lVatRoundOff)
                    {
                        tamt = Math.Round(tamt, 0);
                    }
                    if (((PurcMst)bindingSource.Current).IsRcm.Tostring().Trim().ToUpper() == "Y" && cAccId > 0)
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                           ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                           IGstAccId, cAccId, tamt, "", invno, "Transaction.frmPurcMst", sBillReference);

                    }
                    else
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                           ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                           IGstAccId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), tamt, "", invno, "Transaction.frmPurcMst", sBillReference);
                    }
                }
            }


            // TCS is posted only for a positive amount. This line is dated with InvDt, while the
            // lines above use SerialDt.
            if (((PurcMst)bindingSource.Current).TCSAmt.ToDouble() > 0)
            {
                int TCSAcId = BaseClass.AddNewAccount("TCS RECEIVABLE A/C", "ASSETS", "SUNDRY DEBTORS FOR OTHERS", "");
                if (TCSAcId > 0)
                {
                    BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                          ((PurcMst)bindingSource.Current).InvDt.ToDateTime(),
                                          TCSAcId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), ((PurcMst)bindingSource.Current).TCSAmt.ToDouble(), "", "", "Transaction.frmPurcMst");
                }
            }

            // Every add/less grid row is visited, and rows without an account or with a zero or
            // negative amount are skipped.
            foreach (DataGridViewRow row in grdAdLs.Rows)
            {
                double amt = row.Cells["ColAmount"].Value.ToDouble();
                int adlsId = row.Cells["ColAccId"].Value.ToInt32();
                string sign = row.Cells["ColSign"].Value.Tostring().Trim();

                if (adlsId > 0 && amt > 0)
                {
                    // Only the exact sign "+" puts the row's account first. Any other value,
                    // including blank, puts the book first, reversing the line.
                    if (sign == "+")
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                              ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                              adlsId, ((PurcMst)bindingSource.Current).BookId.ToInt32(), amt, "", invno, "Transaction.frmPurcMst");
                    }
                    else
                    {
                        BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code,  ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                                            ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                            ((PurcMst)bindingSource.Current).BookId.ToInt32(), adlsId, amt, "", invno, "Transaction.frmPurcMst");
                    }
                }
            }

            #endregion Journal Details

            #region ""  Add To Adjmst Bill wise settlement     
            // TaxId takes the item id of the first purchase grid row, and stays 0 when the grid is
            // empty or that row has no item.
            int TaxId = 0;
            if (grdPurc.Rows.Count > 0 && grdPurc.Rows[0].Cells[ColItemId.Name].Value.ToInt32() > 0)
            {
                TaxId = grdPurc.Rows[0].Cells[ColItemId.Name].Value.ToInt32();
            }

            double TotVatAmt = 0;
            double TotQtapp = 0;
            double TotUsed = 0;
            double TotBalance = 0;

            // The totals are looked up by name among the form's direct child controls. A missing
            // control leaves its total at 0, and TotVatAmt is always 0 here.
            if (this.Controls["TextTotColPcs"] != null)
            {
                TotQtapp = this.Controls["TextTotColPcs"].Text.ToDouble();
            }
            if (this.Controls["TextTotColBox"] != null)
            {
                TotUsed = this.Controls["TextTotColBox"].Text.ToDouble();
            }
            if (this.Controls["TextTotcolPCase"] != null)
            {
                TotBalance = this.Controls["TextTotcolPCase"].Text.ToDouble();
            }

            // With a credit account, the settlement record is made against CreditAccId, dated
            // InvDt. A journal line then moves FinalAmt between accid and CreditAccId.
            if (CreditAccId > 0)
            {
                // PaybleAmt, not FinalAmt, is the settled amount, and TAmt is passed last
                // alongside the grid totals.
                BaseClass.AddToAdjBillMst(((PurcMst)bindingSource.Current).PurcId, Entry, Code, "PMNT", ((PurcMst)bindingSource.Current).SerialNo.ToInt32(),
                                    ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(), ((PurcMst)bindingSource.Current).InvDt.ToDateTime(),
                                           ((PurcMst)bindingSource.Current).BookId.ToInt32(), CreditAccId, (((PurcMst)bindingSource.Current).PaybleAmt.ToDouble()), txtRemarks.Text.Trim(), cboStatus.Text.Trim(), cboTaxType.Text.Trim().ToUpper(), invno, "Transaction.frmPurcMst", "", TaxId, TotQtapp, TotUsed, TotBalance, TotVatAmt, 0, 0, ((PurcMst)bindingSource.Current).TAmt.ToDouble());

                BaseClass.AddToJournal(((PurcMst)bindingSource.Current).PurcId, 0, Entry, Code, ((PurcMst)bindingSource.Current).SerialNo.ToInt32(), ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(),
                               ((PurcMst)bindingSource.Current).InvDt.ToDateTime(),
                               accid, CreditAccId, ((PurcMst)bindingSource.Current).FinalAmt.ToDouble(),
                               txtRemarks.Text.Trim(), invno, "Transaction.frmPurcMst", sBillReference);
            }
            else
            {
                // Without a credit account, the settlement is recorded against accid, which is the
                // cash account in cash mode, and it is dated SerialDt.
                BaseClass.AddToAdjBillMst(((PurcMst)bindingSource.Current).PurcId, Entry, Code, "PMNT", ((PurcMst)bindingSource.Current).SerialNo.ToInt32(),
                                                ((PurcMst)bindingSource.Current).SerialChr.Tostring().Trim(), ((PurcMst)bindingSource.Current).SerialDt.ToDateTime(),
                                            ((PurcMst)bindingSource.Current).BookId.ToInt32(), accid, (((PurcMst)bindingSource.Current).PaybleAmt.ToDouble()), txtRemarks.Text.Trim(), cboStatus.Text.Trim(), cboTaxType.Text.Trim().ToUpper(), invno, "Transaction.frmPurcMst", "", TaxId, TotQtapp, TotUsed, TotBalance, TotVatAmt, 0, 0, ((PurcMst)bindingSource.Current).TAmt.ToDouble());
            }
            #endregion Add To Adjmst Bill wise settlement

            #region Barcode print
            
            // The prompt appears only when lBrcdPrintAlert is set. Yes is the default button, and
            // the original sender is passed on to the print call.
            if (lBrcdPrintAlert == true)
            {
                if (MessageBox.Show(this, "Barcode print for this transaction detail ?", "Alert Message!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    BarCodeCallPrint(sender);
                }
            }
            #endregion Barcode print


            #region Sucess Message
            string sMessage = "Inserted Successfully.\nSerial Number is " + ((PurcMst)bindingSource.Current).SerialNo.ToInt32().ToString();
            // Mode 2 switches the wording to "Updated". Both messages show the serial number as an
            // integer.
            if (nAddEditMode == 2)
            {
                sMessage = "Updated Successfully.\nSerial Number is " + ((PurcMst)bindingSource.Current).SerialNo.ToInt32().ToString();
            }
            MessageBox.Show(sMessage);
            #endregion
            #region delete empty rows
            // The condition has no PurcId filter, so it removes every PurcDet row in the current
            // database whose Rate, Pcs, PCase, Box, Amt and free quantities are all zero or null.
            string  sSQL1 = "Delete from " + GlobalVars.gCurDatabase + ".dbo.PurcDet  Where isnull(Rate,0) = 0 And isnull(Pcs,0) = 0 And isnull(PCase,0) = 0 And isnull(Box,0) = 0 And isnull(Amt,0) = 0 And isnull(FPcs,0) = 0 And isnull(FCase,0) = 0 And isnull(FBox,0) = 0";
            BaseClass.ExecuteSQL(sSQL1);
            #endregion
            #region Last Entry Dt
            using (DataTable dt = new DataTable())
            {
                // The account comes from the combo's selected value, not from accid, so in cash
                // mode the supplier's date is still the one updated.
                int acid = (cboAccId.SelectedValue).ToInt32();
                string Strname = "Select LastEntryDt from " + GlobalVars.gComDatabase + ".dbo.AccMst Where isnull(AccId,0) = " + acid.ToString();
                BaseClass.FillTable(dt, Strname);
                // LastEntryDt only moves forward. An entry dated earlier than the stored date
                // leaves it as is, and a missing account row skips the update.
                if (dt.Rows.Count > 0 && dt.Rows[0]["LastEntryDt"].ToDateTime() < txtSerialDt.Text.ToDateTime())
                {
                    // v2c with "D" formats the date text for the SQL statement, which targets the
                    // company database rather than the current one.
                    string  sSQL2 = "Update " + GlobalVars.gComDatabase + ".dbo.AccMst set LastEntryDt = " + BaseClass.v2c(txtSerialDt.Text.Tostring(), "D") + " Where isnull(AccId,0) = " + acid.ToString();
                    BaseClass.ExecuteSQL(sSQL2);
                }
            }

            #endregion

            #region Rate Approval Update
            // The rate approval column is refilled from the quantity and rate columns first, and
            // then written to PurcDet by PurcDetId, so the stored values match the grid.
            BaseClass.FillRateApp(ColRateApp, colPCase, ColBox, ColPcs, ColNetPcs, ColFCase, ColFPcs, ColFBox, ColMstRate);
            BaseClass.UpdateRateAppOnField(ColRateApp, grdPurc, "PurcDet", "PurcDetId");
            #endregion
            // Reloads the view last, so it reflects the saved invoice, its journal and the deleted
            // empty rows.
            FillViewTable();
        }

        #endregion   *********[ Event Handler ]************

    }
}
