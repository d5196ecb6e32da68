/*
 * Lets the user pick one or more print templates for the purchase return on screen, choose an
 * action for each, and carry it out. CallPrint loops over the templates, reads each one's default
 * copies and printer, and shows the print-option dialog seeded with the current record's serial
 * number and book. The dialog's Tag selects mail, e-invoice, e-way bill, or print/preview/PDF
 * output. GetPrintTable builds the data for mail and printing: one row per detail line, with
 * company, branch, party, delivery, totals, tax and add/less columns. It then fills per-return
 * sums into the "Sum" columns.
 */
using System;
using System.Windows.Forms;
using Liabrary;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace Transaction
{
    public partial class frmPurcRtnMst : frmNavigation
    {
        /// <summary>
        /// Cancelling, or a blank template name, returns from the whole method, so any templates
        /// still waiting in the list are skipped.
        /// </summary>
        private void CallPrint(object sender)
        {

            // One entry per template tied to this form and menu; each one gets its own option
            // dialog and its own action in turn.
            List<string> strPrintFile = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName);

            foreach (var PrintFile in strPrintFile)
            {

                // Settings row for this template; it may be null, and then the defaults below stay
                // in force.
                DataRow drExcelRow = BaseClass.GetFormExcelRow(this.Name, this.MenuName, PrintFile);

                // Defaults are one copy and an empty printer name.
                string PrinterName = "";
                int nCopy = 1;
                if (drExcelRow != null)
                {
                    // Both copies and printer are taken only when DefCopy is above zero, so a
                    // DefPrinter set with DefCopy 0 is ignored.
                    if (drExcelRow["DefCopy"].ToInt32() > 0)
                    {
                        nCopy = drExcelRow["DefCopy"].ToInt32();
                        PrinterName = drExcelRow["DefPrinter"].Tostring().Trim();
                    }
                }
                // A blank name returns from the method rather than skipping just this template.
                if (PrintFile == "") return;
                // The current record's serial number is both the From and To of the range the
                // dialog starts with, and its book is the default book.
                int nCurrent = ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).SerialNo.ToInt32()
                    , nCurBookId = ((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).BookId.ToInt32();
                // Restricts the dialog's book choices to accounts of type 'PUR RET BOOK'.
                string TxtFilter = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'PUR RET BOOK'";                
                frmPrintOption vPrintOption = new frmPrintOption(sender, nCurrent, nCurrent, "", cboTaxType.Text.Trim(), nCopy, nCurBookId, TxtFilter);
                vPrintOption.ShowDialog();
                // The dialog reports the chosen action through its Tag; empty or "Cancel" stops
                // all further work.
                if (vPrintOption.Tag.Tostring().Trim() == "" || vPrintOption.Tag.Tostring().Trim() == "Cancel") return;

                bool PrintPreview = false;
                if (vPrintOption.Tag.Tostring().Trim() == "Preview") { PrintPreview = true; }

                // Copies chosen in the dialog, which may differ from the template default passed
                // in.
                int nCopy1 = vPrintOption.nCopy, nFInvNo = vPrintOption.nFInvNo;

                // Data is built once for the chosen range, book and serial range before branching;
                // the mail and print paths use it, while the e-invoice and e-way bill forms get
                // the range and book directly.
                DataTable dtPrint = GetPrintTable(vPrintOption.nFInvNo, vPrintOption.nTInvNo, vPrintOption.cInvChr, vPrintOption.nBookId);

                if (vPrintOption.Tag.Tostring().Trim() == "Mail")
                {
                    // The mail status form receives the whole table, the template and "PurcRtnId"
                    // as the column that tells one return from another.
                    frmeMailStatus objfrmMail = new frmeMailStatus(dtPrint, PrintFile,"PurcRtnId");
                    objfrmMail.ShowDialog();
                }
                else if (vPrintOption.Tag.Tostring().Trim() == "eInvoice")
                {                    
                    // The e-invoice form gets the range, book, template, key column and this
                    // form's Code and Entry, which are also used to filter the print query.
                    frmeInvoiceBillStatus objfrmEb = new frmeInvoiceBillStatus(vPrintOption.nFInvNo, vPrintOption.nTInvNo, vPrintOption.cInvChr, vPrintOption.nBookId, PrintFile, "PurcRtnId", Code, Entry);
                    objfrmEb.ShowDialog();
                    // IsEInvGenrated is set only while adding a record; the Edit button is
                    // disabled after either e-document action, whatever the mode.
                    if (nAddEditMode == (int)enumObjOperation.objAdd) { IsEInvGenrated = true; }                    
                    ((ToolStripButton)bindingNavigator.Items["btnEdit"]).Enabled = false;
                }
                else if (vPrintOption.Tag.Tostring().Trim() == "eWayBill")
                {                    
                    // Same arguments as the e-invoice form.
                    frmeWayBillStatus objfrmEb = new frmeWayBillStatus(vPrintOption.nFInvNo, vPrintOption.nTInvNo, vPrintOption.cInvChr, vPrintOption.nBookId, PrintFile, "PurcRtnId", Code, Entry);
                    objfrmEb.ShowDialog();
                    ((ToolStripButton)bindingNavigator.Items["btnEdit"]).Enabled = false;
                }
                else if ((dtPrint.Rows.Count) > 0)
                {
                    string PdfName = "";                    
                    // PDF file name comes from the current record's Entry and the serial number
                    // text box.
                    PdfName = BaseClass.PDF_BillNoChr(((Models.PurcRtnMst.PurcRtnMst)bindingSource.Current).Entry.Tostring(), txtSerialNo.Text.Tostring().Trim(),"");

                    // Neither flag is set for plain print or preview, so OpenExcelPrint then
                    // prints or previews according to PrintPreview.
                    bool IsPDF = false, IsPDFWA = false;
                    string MobileNo = "";

                    // "PDF" is compared case-sensitively, but "PDFWA" is matched after
                    // upper-casing.
                    if (vPrintOption.Tag.Tostring().Trim() == "PDF") { IsPDF = true; }
                    else if (vPrintOption.Tag.Tostring().Trim().ToUpper() == "PDFWA")
                    {
                        IsPDFWA = true;
                        // The mobile number comes from the party combo's selected row, so it
                        // reflects the party shown on screen, not each return in the range.
                        DataRowView MyObject = (DataRowView)cboAccId.SelectedItem;
                        if (MyObject!=null)
                        {
                            MobileNo = MyObject["MobNo"].ToString().Trim();                        
                        }
                        else
                        {
                            // With no party selected, the method returns and any later templates
                            // are skipped.
                            MessageBox.Show("Mobile Number not found. ");
                            return;
                        }

                        // A number of exactly ten characters gets "91" prefixed, giving twelve;
                        // numbers of any other length are passed on unchanged.
                        if (MobileNo.ToString().Length == 10)
                        {
                           MobileNo = "91" + MobileNo;
                        }
                    }

                    // Hands the table, template, key column, preview flag, copies, printer, PDF
                    // flags, mobile number and file name to the shared print routine.
                    PrintExcelFile.OpenExcelPrint(dtPrint, PrintFile, "PurcRtnId", PrintPreview, nCopy1, false, "", PrinterName, true, IsPDF, IsPDFWA, false, false, MobileNo, PdfName);
                }
                else
                {
                    // Shown when the query found no rows for the chosen range, book, Entry and
                    // Code.
                    MessageBox.Show("Record Not Found", "Alert Message!");
                }
            }
        }
        /// <summary>
        /// Returns one row per detail line of each purchase return whose SerialNo lies between
        /// nFInvNo and nTInvNo inclusive and whose BookId, Entry and Code match. Master, party and
        /// total columns repeat on every line. A return with no detail lines still yields one row,
        /// because the detail join is a left join.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, int nBookId = 0)
        {
            string FldHeaderName = "", FldColWidth = "";
            List<string> arrFldMaster = new List<string>();

            // Fills the header and width SQL fragments and the list of fields to be summed for the
            // PurcRtnDet table; these strings are spliced straight into the select list.
            BaseClass.GetGSTString(ref FldHeaderName, ref FldColWidth, ref arrFldMaster, "PurcRtnDet");

            // Gathers placeholder columns, one set per distinct tax and cess rate pair, each set
            // ending in a comma.
            string colNameOverall = "";
            List<Tuple<string, int, double>> ColValueSumOnVal = new List<Tuple<string, int, double>>();
            // The temporary table is only needed to build the names and is disposed at the end of
            // the block.
            using (DataTable dt = new DataTable())
            {
                // Groups every PurcRtnDet row in the current database by return id, VatPer and
                // CessPer, not just the returns being printed; CessPer and its amount come back
                // under the aliases AVatPer and AVatAmt.
                string SQuery = "Select isnull(PurcRtnDet.PurcRtnId,0) PurcRtnId,isnull(VatPer,0) VatPer,isnull(sum(VatAmt),0) VatAmt, isnull(CessPer,0) AVatPer,isnull(sum(CessAmt),0) AVatAmt " +
                                   "From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnDet group by isnull(PurcRtnDet.PurcRtnId,0),isnull(VatPer,0),isnull(CessPer,0)";
                BaseClass.FillTable(dt, SQuery);

                foreach (DataRow dr in dt.Rows)
                {
                    // Names are built from the rate, for example a VatPer of 12 and a CessPer of 0
                    // give VatPer_12, VatAmt_12, AVatPer_0 and AVatAmt_0.
                    string VatPerName = "VatPer_" + dr["VatPer"].ToDouble().Tostring();
                    string VatAmtName = "VatAmt_" + dr["VatPer"].ToDouble().Tostring();
                    string AVatPerName = "AVatPer_" + dr["AVatPer"].ToDouble().Tostring();
                    string AVatAmtName = "AVatAmt_" + dr["AVatPer"].ToDouble().Tostring();

                    // Each column is selected as the constant 0.00; the brackets let the name
                    // carry characters such as a decimal point.
                    colNameOverall = colNameOverall + "0.00 as [" + VatPerName + "],0.00 as [" + VatAmtName + "],0.00 as [" + AVatPerName + "],0.00 as [" + AVatAmtName + "],";
                    // Each tuple pairs a placeholder column name with the return id and the
                    // grouped value for that rate.
                    ColValueSumOnVal.Add(new Tuple<string, int, double>(VatPerName, dr["PurcRtnId"].ToInt32(), dr["VatPer"].ToDouble()));
                    ColValueSumOnVal.Add(new Tuple<string, int, double>(VatAmtName, dr["PurcRtnId"].ToInt32(), dr["VatAmt"].ToDouble()));
                    ColValueSumOnVal.Add(new Tuple<string, int, double>(AVatPerName, dr["PurcRtnId"].ToInt32(), dr["AVatPer"].ToDouble()));
                    ColValueSumOnVal.Add(new Tuple<string, int, double>(AVatAmtName, dr["PurcRtnId"].ToInt32(), dr["AVatAmt"].ToDouble()));
                }
            }

            string widthOverAll = "";
            // Only visible add/less grid rows add columns, so hidden charges are absent from the
            // print data.
            foreach (DataGridViewRow dr1 in grdAdLs.Rows)
            {
                if (dr1.Visible)
                {
                    // The Left(8) prefix of the amount cell's Tag names the master columns, so a
                    // prefix P selects PCaption, PSign, PPerc and PAmt from PurcRtnMst.
                    string TagName = dr1.Cells["ColAmount"].Tag.Tostring().Trim().Left(8);
                    // Each fragment starts with a comma because it is appended after the last
                    // fixed column of the select list.
                    widthOverAll = widthOverAll + ",isnull(PurcRtnMst." + TagName + "Caption,'') as " + TagName + "Caption,isnull(PurcRtnMst." + TagName + "Sign,'') as " + TagName + "Sign,isnull(PurcRtnMst." + TagName + "Perc,0) as " + TagName + "Perc,isnull(PurcRtnMst." + TagName + "Amt,0) as " + TagName + "Amt";
                }
            }

            // Not disposed here, because it is returned to the caller.
            DataTable dt1 = new DataTable();

            // Company fields are inlined as literal text from GlobalVars, so they are the same on
            // every row. eInvoiceImg is read for each row's own return. NewGstNo is the party's
            // new GST number only when the serial date is on or after the party's NewGstDate,
            // otherwise empty. The placeholder, header and width
            // fragments must each be empty or end in a comma for the SQL to stay valid. SumDet
            // totals cases, boxes, pieces, amount and GST gross per return. Rows are ordered by
            // detail SrNo.
            string SQuery1 = "Select isnull(PurcRtnMst.PurcRtnId,0) PurcRtnId, '" + GlobalVars.gcCompName.Tostring().Replace("'", "''") + "' as CompanyName,'" + GlobalVars.gcCompAdd1.Tostring().Replace("'", "''") + "' as CompAdd1,'" + GlobalVars.gcCompAdd2.Tostring().Replace("'", "''") + "' as CompAdd2,'" + GlobalVars.gcCompAdd3.Tostring().Replace("'", "''") + "' as CompAdd3,'" + GlobalVars.gcCompCity.Tostring().Replace("'", "''") + "' as CompCity,'" + GlobalVars.gcCompState.Tostring().Replace("'", "''") + "' as CompState,'" + GlobalVars.gcCompRemarks.Tostring().Replace("'", "''") + "' as CompRemarks,'" + GlobalVars.gcCompCaption.Tostring().Replace("'", "''") + "' as CompCaption,'" + GlobalVars.gcCompCountry.Tostring().Replace("'", "''") + "' as CompCountry,'" + GlobalVars.gcCompBankName.Tostring().Replace("'", "''") + "' as CompBankName,'" + GlobalVars.gcCompBankBranch.Tostring().Replace("'", "''") + "' as CompBankBranch,'" + GlobalVars.gcCompBankAcNo + "' as CompBankAcNo,'" + GlobalVars.gcCompBankIFSC + "' as CompBankIFSC,'" + GlobalVars.gcCompPhoneNo + "' as CompPhone,'" + GlobalVars.gcCompCstNo + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',105) as CompCstDt,'" + GlobalVars.gcCompGstNo + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',105) as CompGstDt,'" + GlobalVars.gcCompNewGstNo + "' as NewCompGstNo, '" + GlobalVars.gcCompPinCode + "' as CompPinCode," + GlobalVars.FinYear + "as FinYear, '" + GlobalVars.FyStartDate.Date.ToString("yyyy") + "-" + GlobalVars.FyEndDate.Date.ToString("yyyy") + "' as InvYear,'" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FinStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EinStart, '" + GlobalVars.FyStartDate.Date.ToString("yy") + "' as FStart, '" + GlobalVars.FyEndDate.Date.ToString("yy") + "' as EStart,  convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',105) as NewCompGstDt,'" + GlobalVars.gcCompPAN + "' as CompPAN,isnull(UserMst.UserName,'') UserName, " +
                "( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompLogo, " +
                "( select CompStamp from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompStamp, " +
                "( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId + ") as CompCIN, " +
                "( select ImgMst.eInvoiceImg from " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst ImgMst where ImgMst.PurcRtnId = PurcRtnMst.PurcRtnId) as eInvoiceImg, " +
                             "isnull(PurcRtnMst.eInvoiceAckNo,'') eInvoiceAckNo,convert(varchar(10),PurcRtnMst.eInvoiceAckDt,105) eInvoiceAckDt,isnull(PurcRtnMst.eInvoiceIrn,'') eInvoiceIrn, " +
                             "isnull(PurcRtnMst.SerialNo,0) SerialNo,convert(varchar(10),PurcRtnMst.SerialDt,105) SerialDt, " +
                             "isnull(PurcRtnMst.DocNo,'') DocNo,convert(varchar(10),PurcRtnMst.DocDt,105) DocDt, " +
                             "isnull(BranchMst.BranchName, '') BranchName, isnull(BranchMst.BranchCode,'') BranchCode,isnull(BranchMst.BlockNo,'') BranchBlockNo, isnull(BranchMst.Street,'') BranchStreet,isnull(BranchCityMst.CityName,'') BranchCity, isnull(BranchStateMst.StateName,'') BranchState, " +
                             "isnull(BranchMst.MobNo,'') BranchMobNo, isnull(BranchMst.PhoneNo,'') BranchPhone,isnull(BranchMst.PinCode,'') BranchPinCode,isnull(BranchMst.eMail,'') BrancheMail, " +
                             "isnull(BranchMst.GstNo,'') BranchGstin,isnull(BranchMst.PAN,'') BranchPAN, isnull(BookMst.AccName,'') BookName,"+
                             "isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName,isnull(AccMst.AccName,'') AccName, isnull(StateMst.StateName,'') StateName,isnull(CountryMst.CountryName,'') CountryName, isnull(AccMst.AccId,0) AccId,isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo, " +
                             "case when convert(date,PurcRtnMst.SerialDt,106) >= convert(date,AccMst.NewGstDate,106) then isnull(AccMst.NewGstNo,'') else '' end NewGstNo, " +
                             "convert(varchar(10),AccMst.NewGstDate,105) NewGstDate, " +
                             "isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo,isnull(AccMst.Pan,'') AccPan, " +
                             "isnull(AccMst.ECCNo,'') EccNo,isnull(AccMst.RegNo,'') RegNo, isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, isnull(AgentMst.AccName,'') AgentName,isnull(PurcRtnMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName, " +
                             "isnull(DAccMst.AccName,'') DAccName, isnull(DAccMst.BlockNo,'') DAdd1, isnull(DAccMst.Street,'') DAdd2, isnull(DAccMst.LandMark,'') DLandMark, isnull(DAreaMst.AreaName,'') DAreaName,isnull(DCityMst.CityName,'') DCityName,isnull(DCityMst.Distance,0) DCityDistance, isnull(DStateMst.StateName,'') DStateName,isnull(DCountryMst.CountryName,'') DCountryName, " +
                             "isnull(AccMst.TinNo,'') DTinNo,isnull(AccMst.GstNo,'') DGstNo,isnull(AccMst.CstNo,'') DCstNo, isnull(DAccMst.PhoneNo,'') DAccPhoneNo,isnull(DAccMst.MobNo,'') DAccMobNo,isnull(DAccMst.Pan,'') DAccPan, isnull(DAccMst.PinCode,'') DPinCode,isnull(DAccMst.AccCode,'') DAccCode,isnull(DAccMst.AdharNo,'') DAdharNo, isnull(DAccMst.NewGstNo,'') DNewGstNo,convert(varchar(10),DAccMst.NewGstDate,3) DNewGstDate, " +
                             "isnull(PurcRtnMst.eBillNo,'') eBillNo,convert(varchar(10),PurcRtnMst.eBillDt,105) eBillDt, isnull(PurcRtnMst.LocalOgs,'') LocalOgs," +
                             "isnull(PurcRtnMst.TAmt,0) TAmt, isnull(PurcRtnMst.gAmt0,0) GAmt0, isnull(PurcRtnMst.gAmt4,0) GAmt4, isnull(PurcRtnMst.gAmt12,0) GAmt12, " +
                             "isnull(PurcRtnMst.Vat0Amt,0) Vat0Amt,  isnull(PurcRtnMst.Vat4Amt,0) Vat4Amt, isnull(PurcRtnMst.Vat12Amt,0) Vat12Amt, isnull(PurcRtnMst.Cess0Amt,0) Cess0Amt, " +
                             "isnull(PurcRtnMst.Cess4Amt,0) Cess4Amt, isnull(PurcRtnMst.Cess12Amt,0) Cess12Amt , isnull(PurcRtnMst.AddAmt,0) AddAmt,  " +
                             "isnull(PurcRtnMst.TDiscAmt,0) TDiscAmt,isnull(PurcRtnMst.TDisc1Amt,0) TDisc1Amt,(isnull(PurcRtnMst.TVatAmt,0) + isnull(PurcRtnMst.TCessAmt,0)) TVatAmt," +
                             "isnull(PurcRtnMst.TGAmt,0) TGAmt, " +
                             "isnull(PurcRtnMst.TSGstAmt,0) TSGstAmt,isnull(PurcRtnMst.TCGstAmt,0) TCGstAmt,isnull(PurcRtnMst.TIGstAmt,0) TIGstAmt, " +
                             "isnull(PurcRtnMst.TCSPer, 0) TCSPer,isnull(PurcRtnMst.TCSAmt, 0) TCSAmt,isnull(PurcRtnMst.FinalAmt, 0) FinalAmt, isnull(PurcRtnMst.NetAmt,0) NetAmt, " +
                             "isnull(PurcRtnMst.RndOffAmt,0) RndOffAmt, isnull(PurcRtnMst.AdjBills,'') AdjBills,isnull(PurcRtnMst.TDisc2Amt,0) TDisc2Amt, " +
                             "isnull(PurcRtnMst.LrNo,'') LrNo,convert(varchar(10),PurcRtnMst.LrDt,105) LrDt, " +
                             "isnull(PurcRtnMst.CurrencyRate,0) CurrencyRate,isnull(PurcRtnMst.CurrencyAmt,0) CurrencyAmt,isnull(CurrencyMst.CurrencyName,'') Currency, " +
                             "isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.HsnCode,'') HsnCode,isnull(ItemMst.ExciseCode,'') ExciseCode,isnull(UnitMst.UnitName,'') UnitName,  isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, " +
                             "isnull(PurcRtnDet.SrNo,0) SrNo,isnull(PurcRtnDet.SubString,'') SubString, isnull(ItemSubGrpMst.ItemSubGrpName,'') ManufName,isnull(LotMst.LotNo,'') BatchNo,isnull(PurcRtnDet.ExpDt,'') ExpDt, " +
                             "isnull(ItemMst.Remarks,'') ItmRemarks,isnull(ItemMst.RemarksTwo,'') ItmRemarksTwo, isnull(PurcRtnDet.IsRSP, '') IsRSP, isnull(PurcRtnDet.PCase,0) PCase,isnull(PurcRtnDet.Box,0) Box,isnull(PurcRtnDet.Pcs,0) Pcs,isnull(PurcRtnDet.NetPcs,0) NetPcs, " +
                             "isnull(PurcRtnDet.FCase,0) FCase,isnull(PurcRtnDet.FBox,0) FBox,isnull(PurcRtnDet.FPcs,0) FPcs, " +
                             "isnull(PurcRtnDet.Rate,0) Rate, isnull(PurcRtnDet.Mrp,0) Mrp,isnull(PurcRtnDet.NMrpPer,0) NMrpPer,isnull(PurcRtnDet.NMrp,0) NMrp, " +
                             "isnull(PurcRtnDet.MstRate,0) MstRate, isnull(PurcRtnDet.RatePerUnit,0) RatePerUnit,isnull(PurcRtnDet.VatGAmt,0) VatGAmt, " +
                             "isnull(PurcRtnDet.PackPer,0) PackPer, isnull(PurcRtnDet.RateApp,'') RateApp,isnull(PurcRtnDet.Amt,0) Amt, isnull(PurcRtnDet.AddPer,0) AddPer,isnull(PurcRtnDet.AddAmt,0) AddAmt, " +
                             "isnull(PurcRtnDet.DiscPer,0) DiscPer,isnull(PurcRtnDet.DiscAmt,0) DiscAmt, isnull(PurcRtnDet.Disc1Per,0) Disc1Per,isnull(PurcRtnDet.Disc1Amt,0) Disc1Amt, " +
                             "isnull(PurcRtnDet.Disc2Per,0) Disc2Per,isnull(PurcRtnDet.Disc2Amt,0) Disc2Amt, " +
                             "isnull(PurcRtnDet.VatPer,0) VatPer,isnull(PurcRtnDet.VatAmt,0) VatAmt,isnull(PurcRtnDet.CessPer,0) CessPer, " +
                             "isnull(PurcRtnDet.CessAmt,0) CessAmt,isnull(PurcRtnDet.GAmt,0) GAmt,isnull(PurcRtnDet.Remarks,'') GridRemarks,SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs, " +
                             "isnull(PurcRtnDet.SGstPer,0) SGstPer,isnull(PurcRtnDet.SGstAmt,0) SGstAmt, " +
                             "isnull(PurcRtnDet.CGstPer,0) CGstPer,isnull(PurcRtnDet.CGstAmt,0) CGstAmt, " +
                             "isnull(PurcRtnDet.IGstPer,0) IGstPer,isnull(PurcRtnDet.IGstAmt,0) IGstAmt, isnull(PurcRtnDet.GstGAmt,0) GstGAmt, " +
                             "isnull(PurcRtnDet.SGstPer,0) + isnull(PurcRtnDet.CGstPer,0)  TotItmGstPerc, " +
                             "isnull(PurcRtnDet.SGstAmt,0) + isnull(PurcRtnDet.CGstAmt,0)  TotItmGstAmt," + colNameOverall + FldHeaderName + FldColWidth + " " +
                             "SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs, SumDet.TotAmt,SumDet.TotGstGAmt, " +
                             " isnull(PurcRtnDet.VatPer,0) + isnull(PurcRtnDet.CessPer,0) TotItmVatPerc, " +
                             "isnull(PurcRtnDet.VatAmt,0) + isnull(PurcRtnDet.CessAmt,0) TotItmVatAmt " + widthOverAll + " " +
                    "From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst " +
                    "left join " + GlobalVars.gComDatabase + ".dbo.BranchMst on BranchMst.BranchId = PurcRtnMst.BranchId " +
                    "left join " + GlobalVars.gComDatabase + ".dbo.CityMst BranchCityMst on BranchCityMst.CityId = BranchMst.CityId " +
                    "left join " + GlobalVars.gComDatabase + ".dbo.StateMst BranchStateMst on BranchStateMst.StateId = BranchMst.StateId " +
                    "left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = PurcRtnMst.CrtBy " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnDet on PurcRtnDet.PurcRtnId = PurcRtnMst.PurcRtnId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst on CurrencyMst.CurrencyId = PurcRtnMst.CurrencyId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = PurcRtnMst.BookId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = PurcRtnMst.AccId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = PurcRtnMst.AgentId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = PurcRtnMst.DAccId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst DAreaMst on DAreaMst.AreaId = DAccMst.AreaId " +
                    "left join " + GlobalVars.gComDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = DAccMst.CityId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst DStateMst on DStateMst.StateId = DAccMst.StateId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst DCountryMst on DCountryMst.CountryId = DAccMst.CountryId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = PurcRtnDet.ItemId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.ItemSubGrpMst ItemSubGrpMst on ItemSubGrpMst.ItemSubGrpId = ItemMst.ItemSubGrpId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.LotMst LotMst on LotMst.LotId = PurcRtnDet.LotId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId " +
                    "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = PurcRtnMst.TransportId " +
                    "left join ( select sumDet.PurcRtnId,isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs, " +
                              " isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,isnull(Sum(SumDet.FPcs),0) TotFPcs,isnull(Sum(SumDet.Amt),0) TotAmt,isnull(Sum(SumDet.GstGAmt),0) TotGstGAmt " +
                              "From " + GlobalVars.gCurDatabase + ".dbo.PurcRtnDet SumDet " +
                              "left join " + GlobalVars.gCurDatabase + ".dbo.PurcRtnMst on PurcRtnMst.PurcRtnId = SumDet.PurcRtnId " +
                              "where SumDet.PurcRtnId = PurcRtnMst.PurcRtnId group by SumDet.PurcRtnId) " +
                              "SumDet on SumDet.PurcRtnId = PurcRtnMst.PurcRtnId where isnull(PurcRtnMst.SerialNo,0) between " + nFInvNo + " And " + nTInvNo + " And isnull(PurcRtnMst.Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(PurcRtnMst.Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(PurcRtnMst.BookId,0) = " + nBookId + " order by isnull(PurcRtnDet.SrNo,0)";
            // Runs the assembled query and loads the result into dt1.
            BaseClass.FillTable(dt1, SQuery1);

            // The company's new GST number is blanked on rows whose serial date falls before the
            // company's new GST date, mirroring the party rule applied in SQL.
            foreach (DataRow drDataRow in dt1.Rows)
            {
                if (drDataRow["SerialDt"].ToDateTime() < GlobalVars.gcCompNewGstDate.ToDateTime())
                {
                    drDataRow["NewCompGstNo"] = "";
                }
            }

            // Each collected per-rate value goes into its placeholder column on every line of
            // its return.
            foreach (Tuple<string, int, double> SetVal in ColValueSumOnVal)
            {
                dt1.DefaultView.RowFilter = "PurcRtnId = " + SetVal.Item2;
                foreach (DataRowView drv in dt1.DefaultView)
                {
                    drv[SetVal.Item1] = SetVal.Item3;
                }
            }

            // Distinct return ids in the result, so each return's sums are worked out separately.
            var GrpImei = from b in dt1.AsEnumerable()
                          group b by b.Field<int>("PurcRtnId") into g
                          select new { IdFldValue = g.Key };

            foreach (var drData in GrpImei)
            {
                int GrpIdFld = drData.IdFldValue.ToInt32();
                // Fields listed by GetGSTString; each one that exists in the result has its
                // per-return total written to the matching "Sum" column.
                foreach (string CommaReplace1 in arrFldMaster)
                {
                    string Replce = CommaReplace1.Tostring().Trim();
                    // The view filter limits the rows enumerated below to the current return.
                    dt1.DefaultView.RowFilter = "PurcRtnId = " + GrpIdFld;
                    foreach (DataRowView drv1 in dt1.DefaultView)
                    {
                        // Fields missing from the result are skipped; for those present, the "Sum"
                        // column must also exist, or the assignment throws.
                        if (dt1.Columns[Replce] != null)
                        {
                            // For example, a return 7 with two lines holding 10 and 15 in a field
                            // gets 25 in that field's "Sum" column on both lines.
                            double retVal = dt1.Compute("Sum([" + Replce + "])", "PurcRtnId = " + GrpIdFld).ToDouble();
                            drv1["Sum" + Replce] = retVal;
                        }
                    }
                }
            }

            // Clears the filter so callers see every row through the default view.
            dt1.DefaultView.RowFilter = null;
            
            return dt1;
        }
    }
}
