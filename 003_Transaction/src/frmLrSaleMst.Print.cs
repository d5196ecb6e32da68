/*
 * Fills the invoice's freight detail lines from the selected account's unbilled order balances,
 * builds the flat data table the invoice templates print from, and drives printing, preview, mail,
 * PDF export and messaging-app export through a print-option dialog. ListFromOrder queries open
 * order lines, shows them in a multi-select search list, clears every existing detail row and
 * rebuilds the lines from the picked rows. CallPrint reads the dialog's result from its Tag and
 * range fields, then calls GetPrintTable for that invoice range before handing the table to the
 * mail form or the template printer. The edit and mode handlers ask for confirmation before linked
 * or cash invoices are changed, and keep Status in step with the payment mode on the current
 * SaleMst record.
 */
using System;
using System.Data;
using Liabrary;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections.Generic;
using Transaction.Models;
using Transaction.Models.SaleMst;
using Transaction.Models.Services;
namespace Transaction
{
    public partial class frmLrSaleMst : frmNavigation
    {
        /// <summary>
        /// Always returns true. Each search-list column is given as "field, width, caption". When
        /// the user picks rows, every existing detail line is deleted and one line is added per
        /// picked order line, carrying its remaining balance, rate and amount.
        /// </summary>
        private bool ListFromOrder()
        {
            bool bSave = true;

            List<string> objList = new List<string>();
            objList.Add("OrdNo, 70, Ord.No");
            objList.Add("OrdChr, 50, Chr");
            objList.Add("OrdDate, 60, Ord.Date");
            objList.Add("ItemName, 120, Item");
            objList.Add("BalPCase, 50, BalCase");
            objList.Add("BalBox, 60, BalBox");
            objList.Add("BalPcs, 60, BalPcs");

            frmSearchList frmObj = new frmSearchList(FormStartPosition.CenterScreen);

            frmObj.LinkControl = cboFromOrdChl;
            frmObj.MultiSelect = true;
            frmObj.DisplayFields = objList;
            frmObj.RefreshData = true;
            frmObj.Width = 850;
            frmObj.Height = 300;
            // Selects order lines of the chosen account that have no challan link, with balance =
            // ordered quantity minus the sum already invoiced in SaleDet, for example 10 cases
            // ordered and 4 invoiced gives BalPCase 6. The having clause keeps a line while any of
            // its case, box or piece balances is above zero. The zero Packing column and the
            // ItemId, SaleOrdDetId, Rate and RateApp columns are not shown in the list but are
            // read from the picked rows below.
            frmObj.SQLQuery = "Select 0 Packing, isnull(SaleOrdMst.OrdNo,0) OrdNo,isnull(SaleOrdMst.OrdChr,'') OrdChr, "
                                            + "convert(varchar(10),SaleOrdMst.OrdDt,3) OrdDate,isnull(ItemMst.ItemName,'') ItemName, "
                                            + "round(isnull(SaleOrdDet.PCase,0) - isnull(Sum(SaleDet.PCase),0),0) BalPCase, "
                                            + "round( isnull(SaleOrdDet.Box,0) - isnull(Sum(SaleDet.Box),0),0) BalBox, "
                                            + "round( isnull(SaleOrdDet.Pcs,0) - isnull(sum(SaleDet.Pcs),0),3) BalPcs, "
                                            + "isnull(SaleOrdDet.Rate,0) Rate,isnull(SaleOrdDet.RateApp,'') RateApp, "
                                            + "isnull(SaleOrdDet.ItemId,0) ItemId, isnull(SaleOrdDet.SaleOrdDetId,0) SaleOrdDetId "
                                            + "From " + GlobalVars.gCurDatabase + ".dbo.SaleOrdDet "
                                            + "left join " + GlobalVars.gCurDatabase + ".dbo.SaleOrdMst on SaleOrdMst.SaleOrdId = SaleOrdDet.SaleOrdId "
                                            + "left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleOrdDetId = SaleOrdDet.SaleOrdDetId "
                                            + "left join " + GlobalVars.gCurDatabase + ".dbo.SaleChlnDet on SaleChlnDet.SaleOrdDetId = SaleOrdDet.SaleOrdDetId "
                                            + "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleOrdDet.ItemId "
                                            + "where isnull(SaleOrdMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + " And isnull(SaleChlnDet.SaleOrdDetId,0) = 0 "
                                            + "group by isnull(SaleOrdMst.OrdNo,0),isnull(SaleOrdMst.OrdChr,''), "
                                            + "convert(varchar(10),SaleOrdMst.OrdDt,3),isnull(ItemMst.ItemName,''), "
                                            + "isnull(SaleOrdDet.Rate,0),isnull(SaleOrdDet.RateApp,''),isnull(SaleOrdDet.ItemId,0), "
                                            + "isnull(SaleOrdDet.PCase,0),isnull(SaleOrdDet.Box,0),isnull(SaleOrdDet.Pcs,0), "
                                            + "isnull(SaleOrdDet.SaleOrdDetId,0) having ( round( isnull(SaleOrdDet.Pcs,0) - isnull(sum(SaleDet.Pcs),0),3) > 0  "
                                            + "or round( isnull(SaleOrdDet.PCase,0) - isnull(sum(SaleDet.PCase),0),3) > 0  "
                                            + "or round( isnull(SaleOrdDet.Box,0) - isnull(sum(SaleDet.Box),0),3) > 0 ) ";
            frmObj.ShowDialog();

            // A null or empty Result means the user picked nothing, and then the grid is left
            // untouched.
            if (frmObj.Result != null && frmObj.Result.Count > 0)
            {
                // Not set back to true later in this method, so the grid stays without an add row
                // after a fill.
                grdPurc.AllowUserToAddRows = false;

                // Walks from the last row up to the first, so removing a row never shifts the rows
                // still to be visited. Setting CurrentCell is what moves bindingSourceDet.Current
                // onto the row to delete, so DeleteSaleDet and RemoveCurrent act on that same row.
                int r = grdPurc.Rows.Count;
                for (int rCount = r; rCount >= 1; rCount--)
                {
                    if (!grdPurc.Rows[rCount - 1].IsNewRow)
                    {
                        grdPurc.CurrentCell = grdPurc[0, rCount - 1];
                        SalemstService.DeleteSaleDet(bindingSourceDet.Current as SaleDet);
                        bindingSourceDet.RemoveCurrent();
                    }
                }

                // Refresh lets the grid catch up with the removals before the new lines are added.
                bindingSourceDet.CurrencyManager.Refresh();
                int i = 0;

                // The grid's enabled state is saved, the grid is disabled while lines are added,
                // and the saved state is restored afterwards.
                bool bEnable = grdPurc.Enabled;
                grdPurc.Enabled = false;

                foreach (DataRowView dr in frmObj.Result)
                {
                    // AddNew makes the new SaleDet the current item, and every assignment below
                    // writes to that new line.
                    bindingSourceDet.AddNew();
                    // ItemId and SaleOrdDetId are set only when the row holds a positive value.
                    // Otherwise the new line keeps the default the SaleDet object was created
                    // with.
                    if (dr["ItemId"].ToInt32() > 0)
                    {
                        (bindingSourceDet.Current as SaleDet).ItemId = dr["ItemId"].ToInt32();
                    }
                    if (dr["SaleOrdDetId"].ToInt32() > 0)
                    {
                        (bindingSourceDet.Current as SaleDet).SaleOrdDetId = dr["SaleOrdDetId"].ToInt32();
                    }

                    (bindingSourceDet.Current as SaleDet).PCase = dr["BalPCase"].ToInt32();
                    (bindingSourceDet.Current as SaleDet).Box = dr["BalBox"].ToInt32();
                    (bindingSourceDet.Current as SaleDet).Pcs = dr["BalPcs"].ToDouble();
                    (bindingSourceDet.Current as SaleDet).Rate = dr["Rate"].ToDouble();
                    (bindingSourceDet.Current as SaleDet).RateApp = dr["RateApp"].Tostring().Trim();

                    // The amount is chosen by matching RateApp against the header text of the
                    // amount column or the pieces column, trimmed and case-insensitive. A RateApp
                    // that matches neither leaves the amount at 0.
                    double nAmt = 0;
                    if (dr["RateApp"].Tostring().Trim().ToUpper() == colAmt.HeaderText.Trim().ToUpper())
                    {
                        // Case basis: cases times rate, rounded to a whole number with halves away
                        // from zero. For example, 3 cases at 12.5 gives 37.5, which rounds to 38.
                        nAmt = Math.Round(dr["BalPCase"].ToInt32() * dr["Rate"].ToDouble(), 0, MidpointRounding.AwayFromZero);
                    }
                    else if (dr["RateApp"].Tostring().Trim().ToUpper() == ColPcs.HeaderText.Trim().ToUpper())
                    {
                        // Pieces basis: the piece balance, which may be fractional, times the
                        // rate, rounded the same way. For example, 2.5 pieces at 15 gives 37.5,
                        // which rounds to 38.
                        nAmt = Math.Round(dr["BalPcs"].ToDouble() * dr["Rate"].ToDouble(), 0, MidpointRounding.AwayFromZero);
                    }
                    (bindingSourceDet.Current as SaleDet).Amt = nAmt;
                    grdPurc_CellValidated(null, null);

                    i++;
                }
                grdPurc.Enabled = bEnable;
                // EndEdit commits the last added line before UpdateValues runs, so UpdateValues
                // sees every filled line.
                bindingSourceDet.EndEdit();
                UpdateValues();
            }
            frmObj.Dispose();
            return bSave;
        }

        private void cboFromOrdChl_Enter(object sender, EventArgs e)
        {
            // A blank source box is filled with "Direct" as soon as it gets focus.
            if (cboFromOrdChl.Text.Trim() == "")
            {
                cboFromOrdChl.Text = "Direct";
            }
        }

        private void frmLrSaleMst_Print_Click(object sender, CancelEventArgs e)
        {
            // Hands the button's sender to CallPrint. e.Cancel is never set here.
            CallPrint(sender);
            return;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// A'B becomes A''B. A null becomes an empty string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per detail line of every SaleMst whose InvNo is between nFInvNo and
        /// nTInvNo and whose InvChr, Entry, Code and TaxType match. With the default cTaxType of
        /// "", only invoices whose TaxType is null or empty are returned. Header, company and total
        /// values repeat on every row of an invoice.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, string cInvChr, string cTaxType = "")
        {
            string cCols = "";
            // Each visible row of grdAdLs adds four columns named after the ColAmount cell's Tag
            // cut with Left(8). For example, a Tag of Freight adds FreightCaption, FreightSign,
            // FreightPerc and FreightAmt from the matching SaleMst columns. A hidden row adds
            // nothing, and an invisible grid row whose matching SaleMst columns do not exist is
            // never referenced.
            foreach (DataGridViewRow dr in grdAdLs.Rows)
            {
                if (dr.Visible)
                {
                    string Caption = dr.Cells["ColAmount"].Tag.Tostring().Trim().Left(8);
                    cCols = cCols + ",isnull(SaleMst." + Caption + "Caption,'') as " + Caption + "Caption,"
                                + "isnull(SaleMst." + Caption + "Sign,'') as " + Caption + "Sign,"
                                + "isnull(SaleMst." + Caption + "Perc,0) as " + Caption + "Perc,"
                                + "isnull(SaleMst." + Caption + "Amt,0) as " + Caption + "Amt";
                }
            }

            DataTable dt = new DataTable();

            string cQry = "";
            // Company settings are written into the query as quoted literal columns through
            // SqlText, so every row carries the company heading. The logo and CIN are read from
            // CompMst in the common database for the current company id.
            cQry = "Select isnull(SaleMst.SaleId,0) SaleId, '" + SqlText(GlobalVars.gcCompName) + "' as CompanyName,"
                    + "'" + SqlText(GlobalVars.gcCompAdd1) + "' as CompAdd1,'" + SqlText(GlobalVars.gCurrUserName) + "' UserName,"
                    + "'" + SqlText(GlobalVars.gcCompAdd2) + "' as CompAdd2,'" + SqlText(GlobalVars.gcCompAdd3) + "' as CompAdd3,"
                    + "'" + SqlText(GlobalVars.gcCompCity) + "' as CompCity,'" + SqlText(GlobalVars.gcCompState) + "' as CompState,"
                    + "'" + SqlText(GlobalVars.gcCompRemarks) + "' as CompRemarks,'" + SqlText(GlobalVars.gcCompCaption) + "' as CompCaption,"
                    + "'" + SqlText(GlobalVars.gcCompMobNo) + "' as CompMobNo,"
                    + "'" + SqlText(GlobalVars.gcCompCountry) + "' as CompCountry,'" + SqlText(GlobalVars.gcCompBankName) + "' as CompBankName,"
                    + "'" + SqlText(GlobalVars.gcCompBankBranch) + "' as CompBankBranch,'" + SqlText(GlobalVars.gcCompBankAcNo) + "' as CompBankAcNo,"
                    + "'" + SqlText(GlobalVars.gcCompBankIFSC) + "' as CompBankIFSC,'" + SqlText(GlobalVars.gcCompPhoneNo) + "' as CompPhone,"
                    + "'" + SqlText(GlobalVars.gcCompCstNo) + "' as CompCstNo, convert(varchar(10),'" + GlobalVars.gcCompCstDate.ToDateTime().ToShortDateString() + "',3) as CompCstDt,"
                    + "'" + SqlText(GlobalVars.gcCompGstNo) + "' as CompGstNo, convert(varchar(10),'" + GlobalVars.gcCompGstDate.ToDateTime().ToShortDateString() + "',3) as CompGstDt,"
                    + "'" + SqlText(GlobalVars.gcCompNewGstNo) + "' as NewCompGstNo, convert(varchar(10),'" + GlobalVars.gcCompNewGstDate.ToDateTime().ToShortDateString() + "',3) as NewCompGstDt,"
                    + "'" + SqlText(GlobalVars.gcCompExFileNo) + "' as CompExFileNo,'" + SqlText(GlobalVars.gcCompExIECNo) + "' as CompExIECNo,"
                    + "'" + SqlText(GlobalVars.gcCompExRCMCNo) + "' as CompExRCMCNo,'" + SqlText(GlobalVars.gcCompPAN) + "' as CompPAN,"
                    + "( select CompLogo from " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompLogo, "
                    + "( select isnull(CIN,'') From  " + GlobalVars.gComDatabase + ".dbo.CompMst where compMst.CompId = " + GlobalVars.gnCompId.ToString() + ") as CompCIN, "
                    + "isnull(SaleMst.InvNo,0) InvNo,isnull(SaleMst.InvChr,'') InvChr,"
                    + "convert(varchar(10),SaleMst.InvDt,3) InvDt,"
                    + "isnull(BookMst.AccName,'') BookName,isnull(AccMst.AccName,'') AccName, "
                    + "isnull(AccMst.BlockNo,'') Add1, isnull(AccMst.Street,'') Add2, isnull(AccMst.LandMark,'') LandMark, "
                    + "isnull(AreaMst.AreaName,'') AreaName,isnull(CityMst.CityName,'') CityName, isnull(StateMst.StateName,'') StateName,"
                    + "isnull(CountryMst.CountryName,'') CountryName, "
                    + "isnull(AccMst.TinNo,'') TinNo,isnull(AccMst.GstNo,'') GstNo,isnull(AccMst.CstNo,'') CstNo, "
                    + "isnull(AccMst.NewGstNo,'') NewGstNo,"
                    + "convert(varchar(10),AccMst.NewGstDate,3) NewGstDate, "
                    + "isnull(AccMst.PhoneNo,'') AccPhoneNo,isnull(AccMst.MobNo,'') AccMobNo, "
                    + "isnull(AccMst.IFSC,'') IFSC,isnull(AccMst.ECCNo,'') EccNo,isnull(AccMst.RegNo,'') RegNo,isnull(AccMst.Range,'') Range, "
                    + "isnull(AccMst.CollRate,'') CollRate,isnull(AccMst.CollAdd,'') CollAdd,isnull(AccMst.Division,'') Division, "
                    + "isnull(AccMst.eMail,'') eMail, isnull(AgentMst.PhoneNo,'') AgntPhoneNo,isnull(AgentMst.MobNo,'') AgntMobNo, "
                    + "isnull(AgentMst.AccName,'') AgentName,isnull(SaleMst.TaxType,'') TaxType,"
                    + "isnull(SaleMst.DueDays,0) DueDays,convert(varchar(10),SaleMst.DueDate,3) DueDate,"
                    + "convert(varchar(10),SaleMst.SDate,3) SDate,convert(varchar(10),SaleMst.EDate,3) EDate, "
                    + "isnull(SaleMst.Remarks,'') Remarks,isnull(TransportMst.TransportName,'') TransportName,isnull(SaleMst.Mode,'') Mode, "
                    + "isnull(SaleMst.CurrencyRate,0) CurrencyRate,isnull(SaleMst.CurrencyAmt,0) CurrencyAmt,isnull(CurrencyMst.CurrencyName,'') Currency, "
                    + "isnull(SaleMst.RdUrd,'') RdUrd,isnull(SaleMst.LocalOgs,'') LocalOgs, "
                    + "isnull(SaleMst.LrNo,'') MLrNo,convert(varchar(10),SaleMst.LrDt,3) MLrDt,isnull(SaleMst.TAmt,0) TAmt, "
                    + "isnull(SaleMst.TDiscAmt,0) TDiscAmt,isnull(SaleMst.TDisc1Amt,0) TDisc1Amt,(isnull(SaleMst.TVatAmt,0) + "
                    + "isnull(SaleMst.TCessAmt,0)) TVatAmt,isnull(SaleMst.TGAmt,0) TGAmt, "
                    + "isnull(SaleMst.CstPer,0) CstPer,isnull(SaleMst.CstAmt,0) CstAmt,isnull(SaleMst.OrdNo,'') OrdNo, "
                    + "convert(varchar(10),SaleMst.OrdDt,3) OrdDt,isnull(SaleMst.ChlNo,'') ChlNo,convert(varchar(10),SaleMst.ChlDt,3) ChlDt, "
                    + "isnull(SaleMst.LessPer,0) LessPer,isnull(SaleMst.LessAmt,0) LessAmt,isnull(SaleMst.AddPer,0) AddPer, "
                    + "isnull(SaleMst.AddAmt,0) AddAmt,isnull(SaleMst.NetAmt,0) NetAmt, "
                    + "isnull(SaleDet.TVatAmt,0) LoadingAmt,isnull(SaleDet.HireRate,0) HireRate, "
                    + "isnull(SaleDet.HireAmt,0) HireAmt,"
                    + "isnull(SaleDet.AddAmt,0) ExDelivery, "
                    + "isnull(SaleDet.TDiscAmt,0) Detention,isnull(SaleDet.TDisc1Amt,0) UnionChrg, "
                    + "isnull(SaleMst.RndOffAmt,0) RndOffAmt, isnull(SaleMst.gAmt0,0) gAmt0,isnull(SaleMst.gAmt4,0) gAmt4, "
                    + "isnull(SaleMst.gAmt12,0) gAmt12,isnull(SaleMst.Vat0Amt,0) Vat0Amt,isnull(SaleMst.Vat4Amt,0) Vat4Amt,"
                    + "isnull(SaleMst.Vat12Amt,0) Vat12Amt, "
                    + "isnull(SaleMst.Cess0Amt,0) Cess0Amt,isnull(SaleMst.Cess4Amt,0) Cess4Amt,isnull(SaleMst.Cess12Amt,0) Cess12Amt, "
                    + "isnull(ItemMst.ItemName,'') ItemName,isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemGrpMst.ItemGrpName,'') ItemGrpName, "
                    + "isnull(ItemMst.HSNCode,'') HSNCode,isnull(ItemMst.ExciseCode,'') ExciseCode,isnull(UnitMst.UnitName,'') UnitName, "
                    + "isnull(SaleDet.Wt,0) Wt,isnull(SaleDet.Qty,0) Qty,isnull(SaleDet.LocalOgs,'') FreightType, "
                    + "isnull(SaleDet.LrNo,0) GridLrNo,  convert(varchar(10),SaleDet.ScmFDate,3) GridLrDate, "
                    + "ltrim(isnull(SaleDet.ChlChr,'')) +  isnull(GridVehicleMst.VehicleNumber, '') GridVehicleNo, "
                    + "isnull(PrefixMst.PrefixName, '') PrefixName, "
                    + "ltrim(convert(varchar(20),isnull(SaleDet.ChlNo,0))) + ltrim( convert(varchar(10),SaleDet.ChlDt,3)) OrdChl,"
                    + "isnull(SaleDet.ChlNo,0) LrNo,SaleDet.ChlDt LrDt,  "
                    + "isnull(ConsinerMst.AccName,'') Consiner,isnull(ConsineeMst.AccName,'') Consinee, "
                    + "isnull(oHasteMst.HasteName,'') Origin,isnull(DHasteMst.HasteName,'') Destination, "
                    + "isnull(GCityMst.CityName,'') CityName,isnull(DCityMst.CityName,'') DCityName, "
                    + "isnull(VehicleMst.VehicleNumber,'') VehicleNo, isnull(BranchMst.HasteName,'') Branch, "
                    + "isnull(SaleDet.SrNo,0) SrNo, isnull(SaleDet.PCase,0) PCase,isnull(SaleDet.Box,0) Box,isnull(SaleDet.Pcs,0) Pcs, "
                    + "isnull(SaleDet.FCase,0) FCase,isnull(SaleDet.FBox,0) FBox,isnull(SaleDet.FPcs,0) FPcs, "
                    + "isnull(SaleDet.Rate,0) Rate,isnull(SaleDet.Mrp,0) Mrp,isnull(SaleDet.Remarks,'') GridRemarks, "
                    + "isnull(SaleDet.RateApp,'') RateApp,isnull(SaleDet.Amt,0) Amt, "
                    + "isnull(SaleDet.DiscPer,0) DiscPer, "
                    + "isnull(SaleDet.DiscAmt,0) DiscAmt,isnull(SaleDet.Disc1Per,0) Disc1Per,isnull(SaleDet.Disc1Amt,0) Disc1Amt, "
                    + "isnull(SaleDet.VatPer,0) VatPer,isnull(SaleDet.VatAmt,0) VatAmt,isnull(SaleDet.CessPer,0) CessPer, "
                    + "isnull(SaleDet.SGstPer,0) SGstPer,isnull(SaleDet.SGstAmt,0) SGstAmt, "
                    + "isnull(SaleDet.CGstPer,0) CGstPer,isnull(SaleDet.CGstAmt,0) CGstAmt, "
                    + "isnull(SaleDet.IGstPer,0) IGstPer,isnull(SaleDet.IGstAmt,0) IGstAmt, "
                    + "isnull(SaleDet.GstGAmt,0) GstGAmt, "
                    + "isnull(SaleDet.SGstPer,0) + isnull(SaleDet.CGstPer,0)  TotItmGstPerc, "
                    + "isnull(SaleDet.SGstAmt,0) + isnull(SaleDet.CGstAmt,0)  TotItmGstAmt, "
                    + "isnull(SaleDet.GAmt,0) GAmt,SumDet.TotPCase,SumDet.TotBox,SumDet.TotPcs, "
                    + "SumDet.TotWt,SumDet.TotQty, SumDet.TotFCase,SumDet.TotFBox,SumDet.TotFPcs, SumDet.TotAmt, "
                    + "isnull(SaleDet.VatPer,0) + isnull(SaleDet.CessPer,0) TotItmVatPerc, "
                    + "isnull(SaleDet.VatAmt,0) + isnull(SaleDet.CessAmt,0) TotItmVatAmt"
                    + cCols
                    + " From " + GlobalVars.gCurDatabase + ".dbo.SaleMst "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.SaleDet on SaleDet.SaleId = SaleMst.SaleId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.CurrencyMst on CurrencyMst.CurrencyId = SaleMst.CurrencyId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst BookMst on BookMst.AccId = SaleMst.BookId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AccMst  on AccMst.AccId = SaleMst.AccId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst AgentMst on AgentMst.AccId = SaleMst.AgentId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.ItemMst ItemMst on ItemMst.ItemId = SaleDet.ItemId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.UnitMst UnitMst on UnitMst.UnitId = ItemMst.UnitId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst as GridVehicleMst on GridVehicleMst.VehicleId = SaleDet.VehicleId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.PrefixMst as PrefixMst on PrefixMst.PrefixId = SaleDet.PrefixId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.ItemGrpMst ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.AreaMst AreaMst on AreaMst.AreaId = AccMst.AreaId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst CityMst on CityMst.CityId = AccMst.CityId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.StateMst StateMst on StateMst.StateId = AccMst.StateId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.CountryMst CountryMst on CountryMst.CountryId = AccMst.CountryId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.TransportMst TransportMst on TransportMst.TransportId = SaleMst.TransportId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst ConsinerMst on ConsinerMst.AccId = SaleDet.AccId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.AccMst ConsineeMst on ConsineeMst.AccId = SaleDet.DAccId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst oHasteMst on oHasteMst.HasteId = SaleDet.oHasteId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst DHasteMst on DHasteMst.HasteId = SaleDet.DHasteId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.HasteMst BranchMst on BranchMst.HasteId = SaleDet.HasteId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst GCityMst on GCityMst.CityId = SaleDet.CityId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.CityMst DCityMst on DCityMst.CityId = SaleDet.DCityId "
                    + "left join " + GlobalVars.gCurDatabase + ".dbo.VehicleMst VehicleMst on VehicleMst.VehicleId = SaleDet.VehicleId "
                    + "left join ( select sumDet.SaleId,"
                    + "isnull(sum(SumDet.PCase),0) TotPCase,isnull(Sum(SumDet.Box),0) TotBox,isnull(Sum(SumDet.Pcs),0) TotPcs,"
                    + "                   isnull(sum(SumDet.FCase),0) TotFCase,isnull(Sum(SumDet.FBox),0) TotFBox,"
                    + "isnull(Sum(SumDet.FPcs),0) TotFPcs,"
                    + "              isnull(Sum(SumDet.Wt),0) TotWt,isnull(Sum(SumDet.Qty),0) TotQty, isnull(Sum(SumDet.Amt),0) TotAmt"
                    + "              From " + GlobalVars.gCurDatabase + ".dbo.SaleDet SumDet "
                    + "              left join " + GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SumDet.SaleId"
                    + "              where SumDet.SaleId = SaleMst.SaleId group by SumDet.SaleId)"
                    + "              SumDet on SumDet.SaleId = SaleMst.SaleId"
                    + " where isnull(SaleMst.InvNo,0) between " + nFInvNo.ToString() + " And " + nTInvNo.ToString() + " "
                    + "And isnull(SaleMst.InvChr,'') = " + cInvChr.v2c("C") + " "
                    + "And isnull(SaleMst.Entry,'') = " + Entry.v2c("C") + " "
                    + "And isnull(SaleMst.Code,'') = " + Code.v2c("C") + " "
                    + "And isnull(SaleMst.TaxType,'') = " + cTaxType.v2c("C") + " "
                    + "order by isnull(SaleMst.InvNo,0),isnull(Saledet.SrNo,0)";

            // FillTable runs the query and loads the result into dt. An empty range returns a
            // table with columns and no rows.
            BaseClass.FillTable(dt, cQry);

            return dt;
        }

        /// <summary>
        /// For each print file name for this form and menu, the per-file settings supply a default
        /// copy count and printer only when DefCopy is above 0. Otherwise one copy is printed on an
        /// empty printer name. Any return inside the loop ends the whole run, so the remaining file
        /// names are skipped.
        /// </summary>
        private void CallPrint(object sender)
        {
            // Never changes, so the bulk-print branch always runs.
            bool CallBulkPrint = true;
            List<string> AryFileName = BaseClass.GetPrintFileName(sender, this.Name, this.MenuName, 0, 0);
            foreach (string cFileName in AryFileName)
            {
                DataRow DF = BaseClass.GetFormExcelRow(this.Name, this.MenuName, cFileName);
                string cPrinterName = "";
                int nNoCopy = 1;
                if (DF != null && DF["DefCopy"].ToInt32() > 0)
                {
                    nNoCopy = DF["DefCopy"].ToInt32(); ;
                    cPrinterName = DF["DefPrinter"].Tostring().Trim();
                }
                if (CallBulkPrint)
                {
                    // An empty file name ends printing at once, before any dialog is shown.
                    if (cFileName == "") return;

                    // The dialog opens with the current invoice as both ends of the range. The
                    // filter passed in limits the book choice to accounts of type SALES BOOK.
                    int FInvNo = ((SaleMst)bindingSource.Current).InvNo.ToInt32();
                    string InvChr = ((SaleMst)bindingSource.Current).InvChr.Tostring().Trim();
                    int BookId = ((SaleMst)bindingSource.Current).BookId.ToInt32();
                    string checkTrans = " Where 1 = 1 And isnull(AccMst.AccType,'') = 'SALES BOOK'";
                    frmPrintOption frmObj = new frmPrintOption(sender, FInvNo, FInvNo, InvChr, "", nNoCopy, BookId, checkTrans);
                    frmObj.ShowDialog();

                    // The dialog reports its outcome in Tag. An empty Tag or Cancel stops printing
                    // for all file names.
                    if (frmObj.Tag.Tostring().Trim() == "" || frmObj.Tag.Tostring().Trim() == "Cancel")
                    {
                        frmObj.Dispose();
                        return;
                    }

                    bool bPreview = false;
                    if (frmObj.Tag.Tostring().Trim() == "Preview")
                    {
                        bPreview = true;
                    }
                    // The copy count and invoice range come from the dialog, not from the current
                    // record, so the user may print a wider range than the open invoice.
                    int PrintNoCopy = frmObj.nCopy;
                    int FInvNo1 = frmObj.nFInvNo;
                    int TInvNo1 = frmObj.nTInvNo;
                    string InvChr1 = frmObj.cInvChr;
                    // No tax type is passed, so only invoices with an empty TaxType are loaded.
                    DataTable dt = GetPrintTable(frmObj.nFInvNo, frmObj.nTInvNo, frmObj.cInvChr);

                    // Mail opens the mail-status form with the table keyed by SaleId, even when
                    // the table has no rows.
                    if (frmObj.Tag.Tostring().Trim() == "Mail")
                    {
                        frmeMailStatus frmMail = new frmeMailStatus(dt, cFileName, "SaleId");
                        frmMail.ShowDialog();
                        frmMail.Dispose();
                    }
                    else if (dt.Rows.Count > 0)
                    {
                        string cFilePath = "";
                        // The PDF file path is built from the current record's Entry and the
                        // invoice number and character text boxes, not from the range chosen in
                        // the dialog.
                        cFilePath = BaseClass.PDF_BillNoChr(((SaleMst)bindingSource.Current).Entry.Tostring(),
                                                            txtInvNo.Text.Trim(), txtInvChr.Text.Trim());

                        bool wPDFExport = false;
                        bool wAppPDFExport = false;
                        string cMobileNo1 = "";
                        // PDF is matched exactly as written, while PDFWA is matched in any case.
                        // Both export flags are false for plain print and preview.
                        if (frmObj.Tag.Tostring().Trim() == "PDF")
                        {
                            wPDFExport = true;
                        }
                        else if (frmObj.Tag.Tostring().Trim().ToUpper() == "PDFWA")
                        {
                            wAppPDFExport = true;
                            // The mobile number comes from the MobNo column of the selected
                            // account row. With no account selected, a message is shown and
                            // printing stops.
                            DataRowView objView = (DataRowView)cboAccId.SelectedItem;
                            if (objView != null)
                            {
                                cMobileNo1 = objView["MobNo"].ToString().Trim();
                            }
                            else
                            {
                                MessageBox.Show("Mobile Number not found. ");
                                frmObj.Dispose();
                                return;
                            }
                            // A 10-digit number gets "91" put in front, for example 9876543210
                            // becomes 919876543210. Numbers of any other length are passed on as
                            // they are.
                            if (cMobileNo1.Length == 10.ToInt32())
                            {
                                cMobileNo1 = "91" + cMobileNo1;
                            }
                        }
                        // Passes the table keyed by SaleId, the preview flag, the copy count, the
                        // printer and the export flags to the template printer, together with the
                        // mobile number and PDF path built above.
                        PrintExcelFile.OpenExcelPrint(dt, cFileName, "SaleId", bPreview,
                            PrintNoCopy, false, "", cPrinterName, true, wPDFExport, wAppPDFExport, false, false, cMobileNo1, cFilePath);

                    }
                    else
                    {
                        // Shown when the chosen range returns no rows for print, preview or
                        // export.
                        MessageBox.Show("Record Not Found", "Alert Message!");
                    }
                    frmObj.Dispose();
                }
            }
        }

        private void txtInvNo_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs before editing starts, and setting e.Cancel stops the edit. FindRelatedData decides
        /// whether the invoice is linked elsewhere. A linked invoice needs a Yes answer, and the
        /// account and book boxes are then locked for the edit.
        /// </summary>
        private void frmLrSaleMst_EditBefore_Click(object sender, CancelEventArgs e)
        {
            if (bindingSource.Current != null && BaseClass.FindRelatedData(((SaleMst)bindingSource.Current).SaleId.ToInt32(), "SALEMST", Entry, Code))
            {
                if (MessageBox.Show(this, "Are you sure modify this Invoice ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    cboAccId.Enabled = cboBookId.Enabled = false;
                }
            }

            else if (!e.Cancel && bindingSource.Current != null && cboMode.Text.Trim().ToUpper() == "CASH")
            {
                // Reached only when the invoice has no related data, so a linked cash invoice gets
                // just the first question. Answering No cancels the edit.
                if (MessageBox.Show(this, "This invoice has been closed. Modify this ?", "Alert Box", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void cboCashCredit_Validated(object sender, EventArgs e)
        {
            // Acts only when nAddEditMode is 1. Cash sets Status to "C" and any other mode sets it
            // to "P", on both the status box and the current SaleMst record. Other modes leave
            // Status unchanged.
            if (nAddEditMode == 1 && cboMode.Text.Trim().ToUpper() == "CASH")
            {
                cboStatus.Text = "C";
                ((SaleMst)bindingSource.Current).Status = "C";
            }
            else 
            {
                if (nAddEditMode == 1)
                {
                    cboStatus.Text = "P";
                    ((SaleMst)bindingSource.Current).Status = "P";
                }
            }
        }

        private void frmLrSaleMst_Shown(object sender, EventArgs e)
        {
        }
    }
}
