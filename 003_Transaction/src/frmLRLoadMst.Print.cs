/*
 * Lets users enter, check, print and delete vehicle load records, where one load (LRLoadMst) lists
 * many consignment notes (SaleChlnMst) through LRLoadDet rows. Validation handlers suggest the
 * next serial number, reject a serial already used within the same Entry and Code, keep the date
 * inside the financial year, and copy the owner and driver from the chosen vehicle. The edit hook
 * refuses changes once an AdjBillMst row for the load shows a received amount, and the delete is
 * refused while its LR is billed. After a delete, the delete hook refreshes the view and removes
 * LRLoadDet rows left without a master. Printing builds
 * one flat table of company, load, consignment and total columns and hands it to the mail or
 * Excel/PDF print helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.LRLoadMst;
using Transaction.Models.Services;
using Transaction.Models;

namespace Transaction
{
    public partial class frmLRLoadMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Doubles each single quote so the text can be placed inside a quoted SQL literal; for
        /// example O'Neil becomes O''Neil. A null value becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Builds and runs one SELECT that returns a row for each LRLoadDet line of every load
        /// whose ChlNo lies between nFChlNo and nTChlNo inclusive and whose ChlChr, Entry and Code
        /// match. Company header values and per-load totals are repeated on every row so the print
        /// template can read them from any row. The join to SaleChlnDet and ItemMst can return more
        /// than one row for a consignment that has several detail lines.
        /// </summary>
        private DataTable GetPrintTable(int nFChlNo, int nTChlNo, string cInvChr, string cTaxType = "")
        {
            string cFields = "";
            // Adds four columns (Caption, Sign, Perc, Amt) for each add/less row that is visible
            // in grdAdLs, so hidden rows add nothing to the output.
            foreach (DataGridViewRow row in grdAdLs.Rows)
            {
                if (row.Visible)
                {
                    // Uses the first eight characters of the amount cell's Tag as the LRLoadMst
                    // column prefix; for a Tag of AddLess1 the query gains AddLess1Caption,
                    // AddLess1Sign, AddLess1Perc and AddLess1Amt.
                    string cColName = (row.Cells["ColAmount"].Tag).Tostring().Trim().Left(8);
                    cFields = cFields + ",isnull(LRLoadMst." + cColName + "Caption,'') as " + cColName + "Caption" +
                        ",isnull(LRLoadMst." + cColName + "Sign,'') as " + cColName + "Sign" +
                        ",isnull(LRLoadMst." + cColName + "Perc,0) as " + cColName + "Perc" +
                        ",isnull(LRLoadMst." + cColName + "Amt,0) as " + cColName + "Amt";
                }
            }

            DataTable dt = new DataTable();
            // Company details come from GlobalVars and are inserted as literal values, so every
            // row has the same header. The logo and CIN are read by subqueries on CompMst in the
            // common database for the current company id.
            string cSql = "Select isnull(LRLoadMst.LRLoadId,0) LRLoadId" +
                ", '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName" +
                ",'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1" +
                 ",'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2" +
                  ",'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3" +
                  ",'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity" +
                  ",'" + SqlText(GlobalVars.gcCompState) + "' as CompState" +
                  ",'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks" +
                    ",'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption" +
                    ",'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry" +
                    ",'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName" +
                    ",'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch" +
                  ",'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo" +
                  ",'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC" +
                   ",'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone" +
                   ",'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo" +
                   ",convert(varchar(10),'" + (GlobalVars.gcCompCstDate).ToDateTime().ToShortDateString() + "',3) as CompCstDt" +
                    ",'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo" +
                    ",isnull(UserMst.UserName,'') UserName" +
                    ",convert(varchar(10),'" + (GlobalVars.gcCompGstDate).ToDateTime().ToShortDateString() + "',3) as CompGstDt" +
                    ",'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo" +
                    ",convert(varchar(10),'" + (GlobalVars.gcCompNewGstDate).ToDateTime().ToShortDateString() + "',3) as NewCompGstDt" +
                    ",'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN" +
                  ",( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo" +
                 ",( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN" +

                ",isnull(LRLoadMst.ChlNo,0) SerialNo" +
                ",isnull(LRLoadMst.ChlChr,'') SerialChr" +
                ",convert(varchar(10),LRLoadMst.ChlDt,3) SerialDt" +
                ",isnull(LRLoadMst.HireAmt,0) HireAmt" +
                ",isnull(HasteMst.HasteName,0) FromBranch" +
                ",isnull(THasteMst.HasteName,0) ToBranch" +
                ",isnull(VehicleMst.VehicleNumber,'') VehicleNo" +
                ",isnull(VehicleMst.Owner,'') Owner" +
                ",isnull(GridTransportMst.TransportName,'') GridTransportName" +
                ",isnull(DelivaryMst.PrefixName,'') GridDelivaryAt" +
                ",isnull(SaleChlnMst.InvNo,'') InvNo" +
                ",isnull(DriverMst.DriverName,'') Driver" +
                ",isnull(DriverMst.LicNo,'') License" +
                ",isnull(SaleChlnMst.ChlNo,0) LrNo" +
                ",isnull(SaleChlnMst.ChlChr,'') LrChr" +
                ",convert(varchar(10),SaleChlnMst.ChlDt,3) LrDt" +
                ",isnull(SaleChlnMst.OrderNo,'') OrderNo" +
                ",isnull(SaleChlnMst.InvNo,'') InvNo" +
                ",isnull(SaleChlnMst.OwnerRisk,'') OwnerRisk" +
                ",isnull(SaleChlnMst.TaxType,'') TaxType" +
                ",isnull(SupplierMst.AccName,'') SupplierName" +
                ",isnull(BookMst.AccName,'') BookName" +
                ",isnull(AccMst.AccName,'') AccName" +
                ",isnull(SaleChlnMst.ContactNo,'') ContactNo" +
                ",isnull(DAccMst.AccName,'') Destination" +
                ",isnull(DAccMst.BlockNo,'') DBlockNo" +
                ",isnull(DAccMst.Street,'') DStreet" +
                ",isnull(AreaMst.AreaName,'') AreaName" +
                ",isnull(GridVehicleMst.VehicleNumber,'') GridVehicleNo" +
                ",isnull(StateMst.StateName,'') StateName" +
                ",isnull(CountryMst.CountryName,'') CountryName" +
                ",isnull(SaleChlnMst.FromAcc,'') OriginName" +
                ",isnull(SaleChlnMst.Add1,'') OriginAddress" +
                ",isnull(SaleChlnMst.Add2,'') OriginStreet" +
                ",isnull(SaleChlnMst.Add3,'') OriginLandMark" +
                ",isnull(SaleChlnMst.ToAcc,'') DestinationName" +
                ",isnull(SaleChlnMst.DAdd1,'') DestinationAddress" +
                ",isnull(SaleChlnMst.DAdd2,'') DestinationStreet" +
                ",isnull(SaleChlnMst.DAdd3,'') DestinationLandMark" +
                ",isnull(SaleChlnMst.DContactNo,'') DContactNo" +
                ",isnull(AccMst.TinNo,'') TinNo" +
                ",isnull(AccMst.GstNo,'') GstNo" +
                ",isnull(AccMst.NewGstNo,'') NewGstNo" +
                ",convert(varchar(10),AccMst.NewGstDate,3) NewGstDate" +
                ",isnull(AccMst.PhoneNo,'') AccPhoneNo" +
                ",isnull(AccMst.MobNo,'') AccMobNo" +
                ",isnull(AgentMst.PhoneNo,'') AgntPhoneNo" +
                ",isnull(AgentMst.MobNo,'') AgntMobNo" +
                ",isnull(AgentMst.AccName,'') AgentName" +
                ",isnull(TransportMst.TransportName,'') TransportName" +
                ",isnull(SaleChlnMst.LocalOgs,'') LocalOgs" +
                ",isnull(SaleChlnMst.LrNo,'') BagSrNo" +
                ",convert(varchar(10),SaleChlnMst.LrDt,3) LrDt" +
                ",isnull(SaleChlnMst.TAmt,0) InvoiceValue" +
                ",isnull(SaleChlnMst.TGAmt,0) GrossAmt" +
                ",isnull(CurrencyMst.CurrencyName,'') CurrencyName" +
                ",isnull(SaleChlnMst.CurrencyAmt,0) DeclareValue" +
                ",isnull(ItemMst.ItemName,'') Product" +
                ",isnull(ItemMst.ItemCode,'') ItemCode" +
                ",isnull(ItemGrpName,'') ItemGrpName" +
                ",isnull(UnitMst.UnitName,'') PackingType" +
                ",isnull(SaleChlnMst.Pcs,0) NoOfPack" +

                ",isnull(SaleChlnMst.Wt,0) NetWt" +
                ",isnull(SaleChlnMst.Qty,0) ChargedWt" +
                ",isnull(SaleChlnMst.OrderNo,'') Dimension" +
                ",isnull(SaleChlnMst.RdUrd,'') ChargeType" +
                ",isnull(SaleChlnMst.LocalOgs,'') FreightType" +
                ",isnull(SaleChlnMst.DeliveryAt,'') DelivaryAt" +
                ",isnull(SaleChlnMst.Mode,'') PaymentMode" +
                ",isnull(SaleChlnMst.TDiscAmt,0) LrCharge" +
                ",isnull(SaleChlnMst.TDisc1Amt,0) OtherCharge" +
                ",(isnull(SaleChlnMst.TVatAmt,0) + isnull(SaleChlnMst.TCessAmt,0)) Hamali" +

                ",isnull(SaleChlnMst.CurrencyRate,0) Rate" +
                ",isnull(SaleChlnMst.LessAmt,0) LessAmt" +
                ",isnull(SaleChlnMst.AddAmt,0) AddAmt" +
                ",isnull(SaleChlnMst.CstPer,0) ServiceTaxPerc" +
                ",isnull(SaleChlnMst.CstAmt,0) ServiceTaxAmt" +
                ",isnull(SaleChlnMst.Remarks,'') GridRemarks" +
                ",isnull(LrLoadDet.SrNo,0) SrNo" +
                ",isnull(LrLoadMst.Remarks,'') Remarks" +
                ",isnull(SaleChlnMst.TGAmt,0) GrossAmt" +
                ",isnull(SaleChlnMst.TDSPer, 0) TDSPer" +
                ",isnull(SaleChlnMst.TDSAmt, 0) TDSAmt" +
                ",isnull(SaleChlnMst.NetAmt,0) NetAmt" +
                ",isnull(SaleChlnMst.PaybleAmt, 0) PaybleAmt" +

                ",isnull(SumDet.TotNoOfPack,0) TotNoOfPack" +
                ",isnull(SumDet.TotNetWt,0) TotNetWt" +
                ",isnull(SumDet.TotChargedWt,0) TotChargedWt" +
                ",isnull(SumDet.TotLRCharge,0) TotLRCharge" +
                ",isnull(SumDet.TotOtherCharge,0) TotOtherCharge" +
                ",isnull(SumDet.TotHamali,0) TotHamali" +
                ",isnull(SumDet.TotLessAmt,0) TotLessAmt" +
                ",isnull(SumDet.TotAddAmt,0) TotAddAmt" +
                ",isnull(SumDet.TotNetAmt,0) TotNetAmt" +
                ",isnull(SumDet.TotServiceTaxAmt,0) TotServiceTaxAmt" + cFields +

               " From " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst" +
                " left join " + GlobalVars.gComDatabase + ".dbo.UserMst on UserMst.UserId = LRLoadMst.CrtBy" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet on LRLoadDet.LrLoadId = LRLoadMst.LrLoadId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst on SaleChlnMst.SaleChlnId = LRLoadDet.SaleChlnId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst on HasteMst.HasteId = LRLoadMst.HasteId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst THasteMst on THasteMst.HasteId = LRLoadMst.THasteId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst on VehicleMst.VehicleId = LRLoadMst.VehicleId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst as GridVehicleMst on GridVehicleMst.VehicleId = SaleChlnMst.VehicleId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.PrefixMst DelivaryMst on DelivaryMst.PrefixId = SaleChlnMst.PrefixId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst GridTransportMst on GridTransportMst.TransportId = SaleChlnMst.TransportId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.DriverMst on DriverMst.DriverId = LRLoadMst.DriverId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet on SaleChlnDet.SaleChlnId = SaleChlnMst.SaleChlnId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleChlnMst.BookId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleChlnMst.AccId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst SupplierMst  on SupplierMst.AccId = LRLoadMst.AccId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst DAccMst  on DAccMst.AccId = SaleChlnMst.DAccId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleChlnMst.AgentId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst CurrencyMst on CurrencyMst.CurrencyId = SaleChlnMst.CurrencyId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleChlnDet.ItemId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = SaleChlnMst.UnitId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = SaleChlnMst.CityId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = SaleChlnMst.DCityId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId" +
                " left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleChlnMst.TransportId" +
                " left join ( select LRLoadDet.LrLoadId,isnull(sum(SumDet.Wt),0) TotNetWt,isnull(sum(SumDet.Qty),0) TotChargedWt," +
                " isnull(Sum(SumDet.TDiscAmt),0) TotLRCharge,isnull(sum(SumDet.TDisc1Amt),0) TotOtherCharge," +
                " (isnull(Sum(SumDet.TVatAmt),0) + isnull(Sum(SumDet.TCessAmt),0)) TotHamali," +
                " isnull(sum(SumDet.LessAmt),0) TotLessAmt,isnull(sum(SumDet.CstAmt),0) TotServiceTaxAmt," +
                " isnull(sum(SumDet.AddAmt),0) TotAddAmt,isnull(sum(SumDet.NetAmt),0) TotNetAmt," +
                " isnull(Sum(SumDet.Pcs),0) TotNoOfPack " +
                " From " + GlobalVars.gCurDatabase + ".dbo.SaleChlnMst SumDet " +
                " left join " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet on LRLoadDet.SaleChlnId = SumDet.SaleChlnId" +
                " group by LRLoadDet.LRLoadId)" +
                " SumDet on SumDet.LRLoadId = LRLoadMst.LRLoadId" +
                " where isnull(LRLoadMst.ChlNo,0) between " + nFChlNo.ToString() + " And " + nTChlNo.ToString() +
                " And isnull(LRLoadMst.ChlChr,'') = " + BaseClass.v2c(cInvChr, "C") +
                " And isnull(LRLoadMst.Entry,'') = " + BaseClass.v2c(Entry, "C") +
                " And isnull(LRLoadMst.Code,'') = " + BaseClass.v2c(Code, "C") + " order by isnull(LrLoadDet.SrNo,0) ";
            // Missing joined rows appear as empty strings or zeros because of the isnull wrappers,
            // except for the date columns formatted with convert.
            BaseClass.FillTable(dt, cSql);
            return dt;
        }

        /// <summary>
        /// Prints once for each template name that GetPrintFileName returns for the clicked button.
        /// For each template, this method loads its default copies and printer, asks for options
        /// and then mails or prints the table from GetPrintTable.
        /// </summary>
        private void CallPrint(object sender)
        {
            List<string> arrFiles = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName);
            foreach (string cFileName in arrFiles)
            {
                DataRow drEx = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cFileName);
                string cDefPrinterName = "";
                int nDefCopies = 1;
                // The saved printer name is used only when a default copy count above zero is
                // stored; otherwise the method uses one copy and an empty printer name.
                if (drEx != null)
                {
                    if (drEx["DefCopy"].ToInt32() > 0)
                    {
                        nDefCopies = drEx["DefCopy"].ToInt32();
                        cDefPrinterName = drEx["DefPrinter"].Tostring().Trim();
                    }
                }
                // An empty template name ends the whole loop, not only the current pass.
                if (cFileName == "") return;
                // The current load's ChlNo is passed as both the start and the end of the range,
                // so the dialog opens set to this single load.
                int nInvNo = ((Models.LRLoadMst.LRLoadMst)(bindingSource.Current)).ChlNo.ToInt32();
                string cTaxType = "";
                frmPrintOption PO = new frmPrintOption(sender, nInvNo, nInvNo, "", "", nDefCopies, 0, cTaxType);
                PO.ShowDialog();
                // Closing the dialog without a choice, or choosing Cancel, stops printing for
                // every remaining template as well.
                if (PO.Tag.Tostring().Trim() == "" || PO.Tag.Tostring().Trim() == "Cancel")
                {
                    PO.Dispose();
                    return;
                }
                bool bPreview = false;
                if (PO.Tag.Tostring().Trim() == "Preview")
                {
                    bPreview = true;
                }
                int nPrintCopy = PO.nCopy;
                int nFirstInvNo = PO.nFInvNo;
                // The table uses the range and prefix the user picked in the dialog, which may
                // cover other loads than the one on screen.
                DataTable dt = GetPrintTable(PO.nFInvNo, PO.nTInvNo, PO.cInvChr, PO.cTaxType);
                if (PO.Tag.Tostring().Trim() == "Mail")
                {
                    // In mail mode the table goes to the mail status form keyed by LRLoadId, and
                    // the empty-table check below is not applied.
                    frmeMailStatus frmMail = new frmeMailStatus(dt, cFileName, "LRLoadId");
                    frmMail.ShowDialog();
                    frmMail.Dispose();
                }
                else
                {
                    if (dt.Rows.Count > 0)
                    {
                        string cOutFileName = "";
                        // The output file name is built from the current load's Entry and the
                        // serial number in txtChlNo.
                        cOutFileName = BaseClass.PDF_BillNoChr(((Models.LRLoadMst.LRLoadMst)(bindingSource.Current)).Entry.Tostring(), txtChlNo.Text.Tostring().Trim(), "");
                        bool bPDF = false;
                        bool bPDFWA = false;
                        string cMobileNo = "";
                        if (PO.Tag.Tostring().Trim() == "PDF")
                        {
                            bPDF = true;
                        }
                        else if (PO.Tag.Tostring().Trim().ToUpper() == "PDFWA")
                        {
                            bPDFWA = true;
                            // For the WhatsApp-style PDF, the mobile number comes from the MobNo
                            // column of the selected destination branch; if no branch is selected,
                            // the method shows a message and stops printing.
                            DataRowView drv = (DataRowView)cboTHasteId.SelectedItem;
                            if (drv != null)
                            {
                                cMobileNo = drv["MobNo"].ToString().Trim();
                            }
                            else
                            {
                                MessageBox.Show("Mobile Number not found. ");
                                PO.Dispose();
                                return;
                            }
                            // A number of exactly ten characters gets 91 put in front of it, which
                            // makes it twelve characters; other lengths are passed on unchanged.
                            if (cMobileNo.Length.ToInt32() == 10)
                            {
                                cMobileNo = "91" + cMobileNo;
                            }
                        }
                        PrintExcelFile.OpenExcelPrint(dt, cFileName, "LRLoadId", bPreview, nPrintCopy, false, "", cDefPrinterName, true, bPDF, bPDFWA, false, false, cMobileNo, cOutFileName);
                    }
                    else
                    {
                        MessageBox.Show("Record Not Found", "Alert Message!");
                    }
                }
                PO.Dispose();
            }
        }



        /// <summary>
        /// Rejects a serial number that another load already uses under the same Entry and Code.
        /// Setting e.Cancel keeps focus in the box until the number is changed.
        /// </summary>
        private void txtSerialNo_Validating(object sender, CancelEventArgs e)
        {
            // Does nothing while the Save or Cancel toolbar button is in its checked state; the
            // other handlers below use the same guard.
            if (((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) return;
            int nCode = ((ZalverioTextBox)sender).Text.ToInt32();

            // Checks only when txtChlNo has focus and holds a number above zero, so a blank or
            // zero number is never flagged.
            if (txtChlNo.Focused && txtChlNo.Text.ToInt32() > 0)
            {
                // The current record's own LRLoadId is excluded, so leaving the box on an existing
                // load with its unchanged number does not report a duplicate.
                string cWhereClause = " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C") + " And isnull(LRLoadId,0) <> " + ((LRLoadMst)(bindingSource.Current)).LRLoadId.ToInt32().ToString();
                object cExist = BaseClass.FindByPrimKey("LRLoadMst", "ChlNo", txtChlNo.Text.ToInt32(), GlobalVars.gCurDatabase, cWhereClause);
                if (cExist != null)
                {
                    MessageBox.Show("This number alreay Exists", "Bluefield Traders : Alert box");
                    e.Cancel = true;
                    return;
                }
            }
        }



        /// <summary>
        /// Cancels the switch to edit mode when the first AdjBillMst row recorded for this load,
        /// Entry and Code has RecAmt above zero. Only that first row is checked; with no rows,
        /// editing is allowed.
        /// </summary>
        private void frmLRLoadMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            using (DataTable dt = new DataTable())
            {
                string cSql = "Select isnull(AdjBillMst.AdjBillId,0) AdJBillId,isnull(AdjBillMst.RecAmt,0) RecAmt from " + GlobalVars.gCurDatabase + ".dbo.AdjBillMst " +
                   " where AdjBillMst.RecordId = " + ((Models.LRLoadMst.LRLoadMst)bindingSource.Current).LRLoadId.ToInt32().ToString() +
                    " And isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                BaseClass.FillTable(dt, cSql);
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["RecAmt"].ToDouble() > 0)
                    {
                        MessageBox.Show("Amount Received against this bill\n Modification not possible", "Alert window");
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a message and moves focus back to txtChlDt when the date lies outside
        /// FyStartDate..FyEndDate; both ends count as inside. Validated cannot cancel, so the date
        /// is still stored.
        /// </summary>
        private void txtSerialDt_Validated(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) return;
            if (txtChlDt.Text.ToDateTime() < GlobalVars.FyStartDate || txtChlDt.Text.ToDateTime() > GlobalVars.FyEndDate)
            {

                MessageBox.Show(this, "Serial Date must be within financical date range \nBetween : " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                txtChlDt.Focus();
                return;
            }
        }

        /// <summary>
        /// In add mode, when the serial is still zero, fills in the number from GetMaxNumber
        /// counted over loads with the same Entry and Code. The number is written both to the text
        /// box and to the bound LRLoadMst object, so the model holds it without waiting for the
        /// binding to push it.
        /// </summary>
        private void txtSerialNo_Enter(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) return;
            if (bindingSource.Current == null) return;
            if (nAddEditMode == eAddEditMode.ADD_MODE && txtChlNo.Text.ToInt32() == 0)
            {
                string cWhereClause = " Where isnull(Entry,'') = " + BaseClass.v2c(Entry, "C") + " And isnull(Code,'') = " + BaseClass.v2c(Code, "C");
                int nCode = BaseClass.GetMaxNumber("LRLoadMst", "ChlNo", cWhereClause);
                txtChlNo.Text = nCode.Tostring();
                ((Models.LRLoadMst.LRLoadMst)(bindingSource.Current)).ChlNo = nCode;
            }
        }

        private void grdPurc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #region Event Procedures

        /// <summary>
        /// Copies the Owner from the selected vehicle row and reloads the driver list from
        /// DriverMst sorted by name. Only when the user has focus on the vehicle box, so moving
        /// between records does not overwrite the stored values.
        /// </summary>
        private void cboVehicleId_Validated(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) return;
            if (cboVehicleId.Focused)
            {
                DataRowView drv = cboVehicleId.SelectedItem as DataRowView;
                if (drv != null)
                {
                    TextOwner.Text = drv["Owner"].Tostring().Trim();
                    DataTable dt = new DataTable();
                    string cSql = "select  isnull(DriverMst.DriverName,'') DriverName,isnull(DriverMst.LicNo,'') LicNo, isnull(DriverMst.DriverId,0)  DriverId from " + GlobalVars.gCurDatabase + ".dbo.DriverMst order by isnull(DriverName,'')";
                    BaseClass.FillTable(dt, cSql);
                    cboDriverId.DataSource = dt;
                    cboDriverId.DisplayMember = "DriverName";
                    cboDriverId.ValueMember = "DriverId";
                    // Selects the vehicle's driver only when the vehicle has a DriverId above zero
                    // and it differs from the driver selected now. The id is also written to the
                    // model so the change is saved even if the combo binding does not push it.
                    if (drv["DriverId"].ToInt32() > 0 && drv["DriverId"].ToInt32() != cboDriverId.SelectedValue.ToInt32())
                    {
                        cboDriverId.SelectedValue = drv["DriverId"].ToInt32();
                        ((LRLoadMst)(bindingSource.Current)).DriverId = drv["DriverId"].ToInt32();
                    }
                }
            }
        }
        /// <summary>
        /// Before the load is deleted: when a SaleMst bill is linked to the SaleChlnId of the
        /// load's current line, it reports the bill number and the load stays.
        /// </summary>
        private void frmLRLoadMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null)
            {
                // The SaleChlnId is read from the line current in the load's grid.
                int nSaleChlnId = (bindingSourceDet.Current as LRLoadDet)?.SaleChlnId.ToInt32() ?? 0;
                using (DataTable dt = new DataTable())
                {
                    string cSql = "select isnull(SaleMst.InvNo,0) InvNo from " + GlobalVars.gCurDatabase + ".dbo.SaleMst" +
                        " left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleId = SaleMst.SaleId Where isnull(SaleDet.SaleChlnId,0) = " + nSaleChlnId.ToString();
                    BaseClass.FillTable(dt, cSql);
                    if (dt.Rows.Count > 0)
                    {
                        // Reports only the first matching bill number.
                        MessageBox.Show(this, "Bill number : " + dt.Rows[0]["InvNo"].ToInt32().ToString() + " Generated", "Deletion not possible");
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the load through the service on a worker thread, then reloads the view and
        /// removes orphaned LRLoadDet rows.
        /// </summary>
        private async void frmLRLoadMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) return;
            await Task.Run(() => LRLoadmstService.Delete(LRLoadmst.LRLoadId.ToInt32()));
            FillViewTable();
            using (DataTable dt = new DataTable())
            {
                // Selects every LRLoadDet row whose LRLoadId no longer matches a master row in
                // LRLoadMst. This covers rows left by this delete and any earlier ones. A null
                // LRLoadId is read as 0, so such rows are picked too unless a master with id 0
                // exists.
                string cSql = "Select isnull(LRLoadDet.LRLoadDetId,0) LRLoadDetId From " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet where isnull(LRLoadDet.LRLoadId,0) not in " +
                    "   (Select isnull(LRLoadMst.LRLoadId,0) from " + GlobalVars.gCurDatabase + ".dbo.LRLoadMst)";
                BaseClass.FillTable(dt, cSql);
                // Deletes the rows one statement at a time by LRLoadDetId; with no orphans the
                // loop does nothing.
                foreach (DataRow Row in dt.Rows)
                {
                    int nLRLoadDetId = Row["LRLoadDetId"].ToInt32();
                    string cDelSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo.LRLoadDet where isnull(LRLoadDetId,0) = " + nLRLoadDetId.ToString();
                    BaseClass.ExecuteSQL(cDelSql);
                }
            }
        }

        /// <summary>
        /// When the user leaves the source box with CHALLAN chosen (the text is trimmed and
        /// compared in upper case), this handler marks the load as built from challans and calls
        /// ListFromChallan. Any other choice does nothing.
        /// </summary>
        private void cboFromOrdChl_Validated(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnSave"]).Checked == true || ((System.Windows.Forms.ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked == true) return;
            if (cboFromOrdChl.Focused == false) return;
            if (cboFromOrdChl.Enabled && cboFromOrdChl.Text.Trim().ToUpper() == "CHALLAN")
            {
                ((LRLoadMst)((BindingSource)bindingSource).Current).FromChl = "CHALLAN";
                ListFromChallan();
            }
        }
        #endregion
    }
}
