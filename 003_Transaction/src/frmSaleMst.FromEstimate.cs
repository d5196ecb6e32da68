using System.Data;
using Liabrary;

namespace Transaction
{
    partial class frmSaleMst : Liabrary.frmNavigation

    {
        private bool ListFromEstimate()
        {
            string SaleId = "0,";
            bool IsRecPresent = true;
            string strSql;
            Liabrary.frmSelectionList frmSel;
            if (nAddEditMode == 2 && bindingSource.Current != null)
            {
                using (DataTable dtbl = new DataTable())
                {
                    strSql = "Select isnull(SaleDet.EstimateSaleDetId,0) EstimateSaleDetId from " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet where isnull(SaleDet.SaleId,0) = " + ((Models.SaleMst.SaleMst)bindingSource.Current).SaleId.ToInt32() + " group by isnull(SaleDet.EstimateSaleDetId,0)";
                    Liabrary.BaseClass.FillTable(dtbl, strSql);
                    foreach (DataRow dr in dtbl.Rows)
                        SaleId = SaleId + dr["EstimateSaleDetId"].ToInt32() + ",";
                }
            }
            SaleId = SaleId.Substring(0, SaleId.Length - 1);
            IsRecPresent = true;
            strSql = "Select case when  sum( case when isnull(SaleDet.EstimateSaleDetId,0) > 0 then 1 else 0 end ) > 0 then 1 else 0 end ColChk, isnull(SaleMst.InvNo,0) InvNo,convert(varchar(10),SaleMst.InvDt,3) InvDt,isnull(AccMst.AccName,'') AccName, isnull(sum(SaleDet.PCase),0) PCase,isnull(sum(SaleDet.Box),0) Box, isnull(sum(SaleDet.Pcs),0) Pcs, isnull(SaleMst.SaleId,0) SaleId From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet EstSaleDet on EstSaleDet.EstimateSaleDetId = SaleDet.SaleDetId left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleDet.ItemId where isnull(SaleMst.AccId,0) = " + cboAccId.SelectedValue.ToInt32() + " And isnull(SaleMst.Code,'') = 'DRCT'  And isnull(EstSaleDet.EstimateSaleDetId,0) In ( " + SaleId + ") group by isnull(SaleMst.SaleId,0),isnull(SaleMst.InvNo,0),convert(varchar(10),SaleMst.InvDt,3), isnull(AccMst.AccName,'')";
            frmSel = new Liabrary.frmSelectionList(strSql, this.Name, Code, cboFromOrdChl.Name);
            frmSel.ShowDialog();
            if (frmSel.Result != null && frmSel.Result.Count > 0)
            {
                string SalesIds = "";
                foreach (DataRowView dr in frmSel.Result)
                    SalesIds = SalesIds + dr["SaleId"].ToInt32() + ",";
                if (SalesIds.Trim() != "") SalesIds = SalesIds.Substring(0, SalesIds.Length - 1);
                // TM Data Import Part
                DataTable tsDataImport = new DataTable();
                string strSQLCommand;
                strSQLCommand = " Select isnull(SaleMst.InvNo,0) InvNo,convert(varchar(10),SaleMst.ChlDt,3) ChlDate,isnull(AccMst.AccName,'') AccName, isnull(SaleMst.TransportId,0) TransportId,isnull(SaleMst.Remarks,'') Remarks, convert(varchar(10),SaleMst.SDate,3) SDate,convert(varchar(10),SaleMst.EDate,3) EDate, isnull(ItemMst.ItemName,'') ItemName,isnull(SaleDet.PCase,0) PCase,isnull(SaleDet.PackPer,0) PackPer, isnull(SaleDet.Box,0) Box, isnull(SaleDet.Pcs,0) Pcs,isnull(SaleDet.FCase,0) FCase, isnull(SaleDet.FBox,0) FBox, isnull(SaleDet.FPcs,0) FPcs,isnull(SaleDet.Rate,0) Rate,isnull(SaleDet.MstRate,0) MstRate, isnull(SaleDet.RatePerUnit,0) RatePerUnit,isnull(SaleDet.Remarks,'') GridRemarks, isnull(SaleDet.RateApp,'') RateApp,isnull(SaleDet.Amt,0) Amt,isnull(SaleDet.DiscPer,0) DiscPer, isnull(SaleDet.DiscAmt,0) DiscAmt,isnull(SaleDet.Disc1Per,0) Disc1Per,isnull(SaleDet.Disc1Amt,0) Disc1Amt, isnull(SaleDet.Disc2Per,0) Disc2Per, isnull(SaleDet.Disc2Amt,0) Disc2Amt, isnull(SaleDet.VatPer,0) VatPer,isnull(SaleDet.VatAmt,0) VatAmt,isnull(SaleDet.CessPer,0) CessPer, isnull(SaleDet.CessAmt,0) CessAmt, isnull(SaleDet.SGstPer,0) SGstPer,isnull(SaleDet.SGstAmt,0) SGstAmt, isnull(SaleDet.CGstPer,0) CGstPer,isnull(SaleDet.CGstAmt,0) CGstAmt, isnull(SaleDet.IGstPer,0) IGstPer,isnull(SaleDet.IGstAmt,0) IGstAmt, isnull(SaleDet.GstGAmt,0) GstGAmt, isnull(SaleDet.gAmt,0) GAmt, isnull(SaleDet.ItemId,0) ItemId,isnull(SaleDet.AccId,0) AccId,isnull(SaleDet.SaleDetId,0) SaleDetId, isnull(SaleDet.EstimateSaleDetId,0) EstimateSaleDetId From " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleDet left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.SaleMst on SaleMst.SaleId = SaleDet.SaleId left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AccMst on AccMst.AccId = SaleMst.AccId left join " + Liabrary.GlobalVars.gCurDatabase + ".dbo.ItemMst on ItemMst.ItemId = SaleDet.ItemId where isnull(SaleMst.SaleId,0) in (" + SalesIds + ")";
                Liabrary.BaseClass.FillTable(tsDataImport, strSQLCommand);
                grdPurc.AllowUserToAddRows = false;
                int nRecs = grdPurc.Rows.Count;
                for (int i = nRecs; i >= 1; i--)
                {
                    if (grdPurc.Rows[i - 1].IsNewRow == false)
                    {
                        grdPurc.CurrentCell = grdPurc[0, i - 1];
                        SalemstService.DeleteSaleDet(((Models.SaleMst.SaleDet)bindingSourceDet.Current));
                        bindingSourceDet.RemoveCurrent();
                    }
                }
                bindingSourceDet.CurrencyManager.Refresh();
                int i1 = 0;
                bool EnableState = grdPurc.Enabled;
                grdPurc.Enabled = false;
                foreach (DataRow dr in tsDataImport.Rows)
                {
                    if (i1 == 0)
                    {
                        if (dr["TransportId"].ToInt32() > 0)
                        {
                            ((Models.SaleMst.SaleMst)bindingSource.Current).TransportId = dr["TransportId"].ToInt32();
                        }
                        if (dr["AccId"].ToInt32() > 0)
                        {
                            ((Models.SaleMst.SaleMst)bindingSource.Current).AccId = dr["AccId"].ToInt32();
                            cboAccId.SelectedValue = dr["AccId"].ToInt32();
                        }
                        ((Models.SaleMst.SaleMst)bindingSource.Current).Remarks = dr["Remarks"].Tostring().Trim();
                        ((Models.SaleMst.SaleMst)bindingSource.Current).SDate = dr["SDate"].ToDateTime();
                        ((Models.SaleMst.SaleMst)bindingSource.Current).EDate = dr["EDate"].ToDateTime();
                        txtSDate.Text = dr["SDate"].ToDateTime().ToString();
                        txtEDate.Text = dr["EDate"].ToDateTime().ToString();
                    }
                    bindingSourceDet.AddNew();
                    if (dr["ItemId"].ToInt32() > 0)
                    {
                        ((Models.SaleMst.SaleDet)bindingSourceDet.Current).ItemId = dr["ItemId"].ToInt32();
                    }
                    i1 = i1 + 1;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SrNo = i1;
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).PCase = dr["PCase"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).PackPer = dr["PackPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Box = dr["Box"].ToDouble();                        
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Pcs = dr["Pcs"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FCase = dr["FCase"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FBox = dr["FBox"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).FPcs = dr["FPcs"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Rate = dr["Rate"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).MstRate = dr["MstRate"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RatePerUnit = dr["RatePerUnit"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).RateApp = dr["RateApp"].Tostring().Trim();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Remarks = dr["GridRemarks"].Tostring().Trim();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Amt = dr["Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscPer = dr["DiscPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).DiscAmt = dr["DiscAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Per = dr["Disc1Per"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc1Amt = dr["Disc1Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc2Per = dr["Disc2Per"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).Disc2Amt = dr["Disc2Amt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).VatPer = dr["VatPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).VatAmt = dr["VatAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessPer = dr["CessPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CessAmt = dr["CessAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SGstPer = dr["SGstPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).SGstAmt = dr["SGstAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CGstPer = dr["CGstPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).CGstAmt = dr["CGstAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).IGstPer = dr["IGstPer"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).IGstAmt = dr["IGstAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GstGAmt = dr["GstGAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).GAmt = dr["gAmt"].ToDouble();
                    ((Models.SaleMst.SaleDet)bindingSourceDet.Current).EstimateSaleDetId = dr["SaleDetId"].ToInt32();
                }
                grdPurc.Enabled = EnableState;
                bindingSourceDet.EndEdit();
                UpdateValues();
                CallFooterTotal();
                tsDataImport.Dispose();
            }
            return IsRecPresent;
        }
    }
}
