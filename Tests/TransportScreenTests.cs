using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;
using Xunit;
using static Tests.ScreenTestHelpers;

namespace Tests
{
    /// <summary>
    /// The transport screens as frmMDI opens them (LR entry LRCH, LR load LOAD, LR unload ULOD,
    /// delivery load DLOD), against the SQL Server stand-in, on a company database made by this
    /// build's DDL.
    /// </summary>
    [Collection("Transport screens")]
    public class TransportScreenTests
    {
        const string ComDb = "TranScrTest";
        static readonly string SqlPort = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "1433";
        static readonly object SetupLock = new object();
        static bool lCompanyReady;
        static int nBranch, nOrigin, nDest, nConsignor, nConsignee, nItem, nUnit, nVehicle, nDriver, nBook;

        // Message boxes the screens showed (caption and text), answered by Answer.
        readonly List<string> Messages = new List<string>();
        Func<string, DialogResult> Answer = text => DialogResult.Yes;

        // How many rows a selection list picks (0: closes it with none, -1: all).
        int nPickRows = -1;

        static string Db => GlobalVars.gCurDatabase;

        // The common database and one company (CompId 1, year 2025-26) with its database made by
        // frmUpdateTables "C", and the masters the screens pick from.
        static void OpenTestCompany()
        {
            lock (SetupLock)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
                GlobalVars.connectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=master;User ID=sa;Password=General#2026;Encrypt=False";
                GlobalVars.gComDatabase = ComDb;
                GlobalVars.gComDatabaseWithPath = "C:\\GeneralData\\" + ComDb;
                GlobalVars.gCurrUserName = "Admin";
                if (!lCompanyReady)
                {
                    string cDbName = ComDb + "Yr2025Id1";
                    BaseClass.ExecuteSQL("Drop Database " + cDbName);
                    BaseClass.ExecuteSQL("Drop Database " + ComDb);
                    GENERAL.Program.CreateCommonTables();
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst On");
                    BaseClass.ExecuteSQL("Insert into " + ComDb + ".dbo.CompMst (CompId,CompName,FromDate,ToDate,DbName) Values (1,'TRANSPORT TEST CO','20250401','20260331','" + cDbName + "')");
                    BaseClass.ExecuteSQL("Set Identity_Insert " + ComDb + ".dbo.CompMst Off");
                    BaseClass.ExecuteSQL("Create Database " + cDbName);
                    GlobalVars.gCurDatabase = cDbName;
                    new frmUpdateTables("C").UpdateTables();
                    nBranch = Insert("HasteMst", "HasteName", "'SURAT'");
                    nOrigin = Insert("HasteMst", "HasteName", "'AHMEDABAD'");
                    nDest = Insert("HasteMst", "HasteName", "'MUMBAI'");
                    int nCity = Insert("CityMst", "CityName", "'AHMEDABAD'");
                    int nDCity = Insert("CityMst", "CityName", "'MUMBAI'");
                    nConsignor = Insert("AccMst", "AccName,AccType,IsActive,CityId,BlockNo,Street,MobNo", "'TR CONSIGNOR','SALES','Y'," + nCity + ",'12 MILL','RING ROAD','9800000001'");
                    nConsignee = Insert("AccMst", "AccName,AccType,IsActive,CityId,BlockNo", "'TR CONSIGNEE','SALES','Y'," + nDCity + ",'4 DOCK'");
                    nItem = Insert("ItemMst", "ItemName", "'YARN'");
                    nBook = Insert("AccMst", "AccName,AccType,IsActive", "'TRANSPORT BOOK','SALES BOOK','Y'");
                    nUnit = Insert("UnitMst", "UnitName", "'BALE'");
                    nDriver = Insert("DriverMst", "DriverName,LicNo", "'RAMESH','GJ05-123'");
                    nVehicle = Insert("VehicleMst", "VehicleNumber,Owner,DriverId", "'GJ05AB1234','SHREE ROADLINES'," + nDriver);
                    // Rate from Ahmedabad to Mumbai by weight: 2.50 a kg, hire 1.75 a kg.
                    Insert("RateMst", "sDate,oHasteId,DHasteId,ChargePer,Rate,HireRate", "'20250401'," + nOrigin + "," + nDest + ",'WT',2.5,1.75");
                    lCompanyReady = true;
                }
                GlobalVars.gnCompId = 1;
                GENERAL.Program.OpenCompany();
            }
        }

        // Answers every dialog the code under test shows (message boxes by Answer, their text kept
        // in Messages; selection lists by nPickRows).
        Timer StartAnswering() => ScreenTestHelpers.StartAnswering(Messages, t => Answer(t), () => nPickRows);

        /// <summary>
        /// LR entry (LRCH) from the menu: an LR is added and saved with its number, freight worked
        /// out from the rate list (by weight), found again, its charged weight changed (hire follows),
        /// printed and deleted; an LR dated before the year gets its message and is not saved.
        /// </summary>
        [Fact]
        public void LrEntryAddFindEditDelete()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst");
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLrEntry");
                Assert.Equal("frmLrMst", frm.Name);
                Assert.Equal("LRCH", ((frmNavigation)frm).Param_NewInstance);

                Click(frm, "btnAdd");
                Pick(frm, "cboHasteId", nBranch);
                Type(frm, "txtChlDt", "10/06/2025");
                Pick(frm, "cboOHasteId", nOrigin);
                Pick(frm, "cboDHasteId", nDest);
                Pick(frm, "cboAccId", nConsignor);
                Pick(frm, "cboDAccId", nConsignee);
                Pick(frm, "cboItemId", nItem);
                Pick(frm, "cboUnitId", nUnit);
                Type(frm, "txtPcs", "10");
                Type(frm, "txtWt", "1000");
                Type(frm, "txtQty", "1000");
                Click(frm, "btnSave");

                DataTable lr = Rows("Select SaleChlnId,ChlNo,Entry,Code,NetAmt,TGAmt,HireAmt,fromAcc,CurrencyRate from " + Db + ".dbo.SaleChlnMst where Code = 'LRCH'");
                Assert.Equal(1, lr.Rows.Count);
                int nId = Extension.ToInt32(lr.Rows[0]["SaleChlnId"]);
                Assert.Equal(1, Extension.ToInt32(lr.Rows[0]["ChlNo"]));
                Assert.Equal("LRCH", Extension.Tostring(lr.Rows[0]["Entry"]));
                Assert.Equal("TR CONSIGNOR", Extension.Tostring(lr.Rows[0]["fromAcc"]));
                Assert.Equal(2.5, Extension.ToDouble(lr.Rows[0]["CurrencyRate"]));
                Assert.Equal(1750d, Extension.ToDouble(lr.Rows[0]["HireAmt"]));

                // Found again through View's list.
                Click(frm, "btnAdd");
                Click(frm, "btnCancel");
                Click(frm, "btnView");
                Assert.Equal(1, Extension.ToInt32(Ctl<TextBox>(frm, "txtChlNo").Text));
                Assert.Equal(nConsignor, Extension.ToInt32(Ctl<ComboBox>(frm, "cboAccId").SelectedValue));

                Click(frm, "btnEdit");
                Type(frm, "txtQty", "1200");
                Type(frm, "txtRemarks", "FRAGILE");
                Click(frm, "btnSave");
                DataTable edited = Rows("Select Remarks,Qty,HireAmt,TGAmt from " + Db + ".dbo.SaleChlnMst where SaleChlnId = " + nId);
                Assert.Equal("FRAGILE", Extension.Tostring(edited.Rows[0]["Remarks"]));
                Assert.Equal(1200d, Extension.ToDouble(edited.Rows[0]["Qty"]));
                Assert.Equal(2100d, Extension.ToDouble(edited.Rows[0]["HireAmt"]));
                // Gross: freight 3000, the hire just worked out (not the one before) and its rate.
                Assert.Equal(5101.75, Extension.ToDouble(edited.Rows[0]["TGAmt"]));

                string cPrinter = SetPrintTemplate("frmLrMst", "mnuLrEntry", "SaleChlnId", "LrNo", "AccName", "Origin", "Destination", "RAmt", "NetAmt");
                Click(frm, "btnPrint");
                Pump(1000);
                Assert.Equal("1|TR CONSIGNOR|AHMEDABAD|MUMBAI|3000|" + Extension.ToDouble(BaseClass.ExecScalar("Select NetAmt from " + Db + ".dbo.SaleChlnMst where SaleChlnId = " + nId)), PrintedText(cPrinter, "frmLrMst"));

                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select SaleChlnId from " + Db + ".dbo.SaleChlnMst where SaleChlnId = " + nId).Rows.Count);

                // An LR dated before the financial year is refused, and cancelling saves nothing.
                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "10/03/2025");
                Assert.Contains(Messages, m => m.Contains("Date must be with in financial year"));
                Click(frm, "btnCancel");
                Assert.Equal(0, Rows("Select SaleChlnId from " + Db + ".dbo.SaleChlnMst where Code = 'LRCH'").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// LR entry from the consignor's order: F5 in the order box lists the open order lines; the
        /// picked line gives the LR its packages, weight and invoice value and is saved against
        /// it; with the order taken, F5 says no order is pending.
        /// </summary>
        [Fact]
        public void LrEntryFromConsignorOrder()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst");
            int nOrd = Insert("SaleOrdMst", "OrdNo,OrdDt,AccId", "5,'20250605'," + nConsignor);
            int nOrdDet = Insert("SaleOrdDet", "SaleOrdId,ItemId,Pcs,Box,PCase", nOrd + "," + nItem + ",10,250,5000");
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLrEntry");
                Click(frm, "btnAdd");
                Pick(frm, "cboHasteId", nBranch);
                Type(frm, "txtChlDt", "10/06/2025");
                Pick(frm, "cboOHasteId", nOrigin);
                Pick(frm, "cboDHasteId", nDest);
                Pick(frm, "cboAccId", nConsignor);
                Pick(frm, "cboDAccId", nConsignee);
                PressF5(frm, "txtOrderNo");
                Click(frm, "btnSave");
                DataTable lr = Rows("Select SaleOrdDetId,OrderNo,ItemId,Pcs,Wt,TAmt from " + Db + ".dbo.SaleChlnMst where Code = 'LRCH'");
                Assert.Equal(1, lr.Rows.Count);
                Assert.Equal(nOrdDet, Extension.ToInt32(lr.Rows[0]["SaleOrdDetId"]));
                Assert.Equal("5", Extension.Tostring(lr.Rows[0]["OrderNo"]));
                Assert.Equal(nItem, Extension.ToInt32(lr.Rows[0]["ItemId"]));
                Assert.Equal(new[] { 10d, 250d, 5000d }, new[] { "Pcs", "Wt", "TAmt" }.Select(c => Extension.ToDouble(lr.Rows[0][c])));

                Click(frm, "btnAdd");
                Pick(frm, "cboAccId", nConsignor);
                PressF5(frm, "txtOrderNo");
                Assert.Contains(Messages, m => m.Contains("No Order pending for this Origin"));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        static void PressF5(Form frm, string cName)
        {
            Control ctl = Ctl<Control>(frm, cName);
            ctl.Focus();
            Pump(50);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { new KeyEventArgs(Keys.F5) });
            Pump(500);
        }
    
        static int NewLr(int nNo, double nNetAmt)
        {
            return Insert("SaleChlnMst", "Entry,Code,ChlNo,ChlChr,ChlDt,HasteId,OHasteId,DHasteId,AccId,DAccId,fromAcc,ToAcc,ItemId,UnitId,Pcs,Wt,Qty,TAmt,NetAmt,VehicleId",
                "'LRCH','LRCH'," + nNo + ",'','20250610'," + nBranch + "," + nOrigin + "," + nDest + "," + nConsignor + "," + nConsignee + ",'TR CONSIGNOR','TR CONSIGNEE'," + nItem + "," + nUnit + ",5,500,500,25000," + nNetAmt + "," + nVehicle);
        }

        /// <summary>
        /// LR load (LOAD) from the menu: a load of two LRs picked from the challan list is saved
        /// with its lines, book and TDS, found again, changed to one LR, printed and deleted with
        /// its lines; a load dated outside the year gets its message and is not saved.
        /// </summary>
        [Fact]
        public void LrLoadTwoLrsAddFindEditDelete()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadMst");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst");
            int nLr1 = NewLr(101, 1250), nLr2 = NewLr(102, 800);
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLRLoad");
                Assert.Equal("frmLRLoadMst", frm.Name);
                Assert.Equal("LOAD", ((frmNavigation)frm).Param_NewInstance);

                Click(frm, "btnAdd");
                Pick(frm, "cboHasteId", nOrigin);
                Pick(frm, "cboTHasteId", nDest);
                Type(frm, "txtChlDt", "11/06/2025");
                Pick(frm, "cboVehicleId", nVehicle);
                Pick(frm, "cboBookId", nBook);
                Type(frm, "txtNetAmt", "10025");
                Type(frm, "txtTDSPer", "2");
                nPickRows = -1;
                ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromOrdChl");
                cboFrom.Focus();
                cboFrom.Text = "CHALLAN";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                Assert.Equal(2, Ctl<DataGridView>(frm, "grdPurc").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Click(frm, "btnSave");

                DataTable load = Rows("Select LRLoadId,ChlNo,Entry,Code,HasteId,THasteId,VehicleId,BookId,TDSPer,TDSAmt from " + Db + ".dbo.LRLoadMst");
                Assert.Equal(1, load.Rows.Count);
                int nId = Extension.ToInt32(load.Rows[0]["LRLoadId"]);
                Assert.Equal(1, Extension.ToInt32(load.Rows[0]["ChlNo"]));
                Assert.Equal("LOAD", Extension.Tostring(load.Rows[0]["Code"]));
                Assert.Equal(nVehicle, Extension.ToInt32(load.Rows[0]["VehicleId"]));
                Assert.Equal(nBook, Extension.ToInt32(load.Rows[0]["BookId"]));
                Assert.Equal(2d, Extension.ToDouble(load.Rows[0]["TDSPer"]));
                Assert.Equal(201d, Extension.ToDouble(load.Rows[0]["TDSAmt"]));
                string cLines = "Select SaleChlnId,SrNo from " + Db + ".dbo.LRLoadDet where LRLoadId = " + nId + " order by SrNo";
                Assert.Equal(new[] { nLr1, nLr2 }, Rows(cLines).AsEnumerable().Select(r => Extension.ToInt32(r["SaleChlnId"])).ToArray());

                // Found again through View's list.
                Click(frm, "btnAdd");
                Click(frm, "btnCancel");
                Click(frm, "btnView");
                Assert.Equal(1, Extension.ToInt32(Ctl<TextBox>(frm, "txtChlNo").Text));
                Assert.Equal(nBook, Extension.ToInt32(Ctl<ComboBox>(frm, "cboBookId").SelectedValue));
                Assert.Equal("2.00", Ctl<TextBox>(frm, "txtTDSPer").Text);
                // Its lines show their LRs' numbers (looked up as the grid takes its rows).
                Assert.Equal(new[] { 101, 102 }, Ctl<DataGridView>(frm, "grdPurc").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Extension.ToInt32(r.Cells["ColChlNo"].Value)));

                // Changed: the challan list picked again, now only the first LR.
                Click(frm, "btnEdit");
                nPickRows = 1;
                cboFrom.Focus();
                cboFrom.Text = "CHALLAN";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                Click(frm, "btnSave");
                Assert.Equal(new[] { nLr1 }, Rows(cLines).AsEnumerable().Select(r => Extension.ToInt32(r["SaleChlnId"])).ToArray());

                string cPrinter = SetPrintTemplate("frmLRLoadMst", "mnuLRLoad", "LRLoadId", "SerialNo", "VehicleNo");
                Click(frm, "btnPrint");
                Pump(1000);
                Assert.Equal("1|GJ05AB1234", PrintedText(cPrinter, "frmLRLoadMst"));

                // While its LR is billed the load is not deleted, and the bill is named.
                Insert("SaleDet", "SaleId,SaleChlnId", Insert("SaleMst", "InvNo", "9") + "," + nLr1);
                Click(frm, "btnDelete");
                Assert.Contains(Messages, m => m.Contains("Bill number : 9 Generated"));
                Assert.Equal(1, Rows("Select LRLoadId from " + Db + ".dbo.LRLoadMst").Rows.Count);
                BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleDet where SaleChlnId = " + nLr1);
                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select LRLoadId from " + Db + ".dbo.LRLoadMst").Rows.Count);
                Assert.Equal(0, Rows("Select LRLoadDetId from " + Db + ".dbo.LRLoadDet").Rows.Count);

                // A load dated before the financial year gets its message; cancelling saves nothing.
                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "10/03/2025");
                Assert.Contains(Messages, m => m.Contains("Serial Date must be within financical date range"));
                Click(frm, "btnCancel");
                Assert.Equal(0, Rows("Select LRLoadId from " + Db + ".dbo.LRLoadMst").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }
    
        static int[] Lines(string cSql)
        {
            return Rows(cSql).AsEnumerable().Select(r => Extension.ToInt32(r["SaleChlnId"])).ToArray();
        }

        /// <summary>
        /// LR unload (ULOD) from the menu: an LR typed twice is refused; two LRs typed by number are
        /// unloaded and saved with their lines, found again, a line changed, printed and deleted.
        /// </summary>
        [Fact]
        public void LrUnloadTwoLrsAddFindEditDelete()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRUnLoadDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRUnLoadMst");
            int nLr1 = NewLr(201, 1250), nLr2 = NewLr(202, 800), nLr3 = NewLr(203, 640);
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLRUnLoad");
                Assert.Equal("frmLRUnLoadMst", frm.Name);
                Assert.Equal("ULOD", ((frmNavigation)frm).Param_NewInstance);

                // The same LR typed on a second line is refused; cancelling saves nothing.
                Click(frm, "btnAdd");
                Pick(frm, "cboHasteId", nBranch);
                GridType(Ctl<DataGridView>(frm, "grdPurc"), 0, "ColChlNo", "201");
                GridType(Ctl<DataGridView>(frm, "grdPurc"), 1, "ColChlNo", "201");
                Assert.Contains(Messages, m => m.Contains("This LR Already Found In Current Transaction"));
                Click(frm, "btnCancel");
                Assert.Equal(0, Rows("Select LRUnLoadId from " + Db + ".dbo.LRUnLoadMst").Rows.Count);

                Click(frm, "btnAdd");
                Pick(frm, "cboHasteId", nBranch);
                Pick(frm, "cboTHasteId", nDest);
                Type(frm, "txtChlDt", "12/06/2025");
                Pick(frm, "cboVehicleId", nVehicle);
                GridType(Ctl<DataGridView>(frm, "grdPurc"), 0, "ColChlNo", "201");
                GridType(Ctl<DataGridView>(frm, "grdPurc"), 1, "ColChlNo", "202");
                Click(frm, "btnSave");

                DataTable unload = Rows("Select LRUnLoadId,ChlNo,Code,HasteId,THasteId from " + Db + ".dbo.LRUnLoadMst");
                Assert.Equal(1, unload.Rows.Count);
                int nId = Extension.ToInt32(unload.Rows[0]["LRUnLoadId"]);
                Assert.Equal("ULOD", Extension.Tostring(unload.Rows[0]["Code"]));
                Assert.Equal(nDest, Extension.ToInt32(unload.Rows[0]["THasteId"]));
                string cLines = "Select SaleChlnId from " + Db + ".dbo.LRUnLoadDet where LRUnLoadId = " + nId + " order by SrNo";
                Assert.Equal(new[] { nLr1, nLr2 }, Lines(cLines));

                Click(frm, "btnView");
                Assert.Equal(Extension.ToInt32(unload.Rows[0]["ChlNo"]), Extension.ToInt32(Ctl<TextBox>(frm, "txtChlNo").Text));

                // Changed: unloaded at another branch, and the second line is another LR.
                Click(frm, "btnEdit");
                Pick(frm, "cboTHasteId", nOrigin);
                GridType(Ctl<DataGridView>(frm, "grdPurc"), 1, "ColChlNo", "203");
                Click(frm, "btnSave");
                Assert.Equal(nOrigin, Extension.ToInt32(BaseClass.ExecScalar("Select THasteId from " + Db + ".dbo.LRUnLoadMst where LRUnLoadId = " + nId)));
                Assert.Equal(new[] { nLr1, nLr3 }, Lines(cLines));

                string cPrinter = SetPrintTemplate("frmLRUnLoadMst", "mnuLRUnLoad", "LRUnLoadId", "SerialNo", "LrNo");
                Click(frm, "btnPrint");
                Pump(1000);
                Assert.StartsWith(unload.Rows[0]["ChlNo"] + "|201", PrintedText(cPrinter, "frmLRUnLoadMst"));

                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select LRUnLoadId from " + Db + ".dbo.LRUnLoadMst").Rows.Count);
                Assert.Equal(0, Rows("Select LRUnLoadDetId from " + Db + ".dbo.LRUnLoadDet").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Delivery load (DLOD) from the menu: two LRs picked from the challan list are loaded for
        /// delivery with their amounts, found again, changed to an LR invoice (stamped with the
        /// load), sent to the sale register to print, deleted; an out-of-year date gets its message.
        /// </summary>
        [Fact]
        public void DeliveryLoadTwoLrsAddFindEditDelete()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadMst");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst");
            int nLr1 = NewLr(301, 1250), nLr2 = NewLr(302, 800);
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleMst");
            int nSale = Insert("SaleMst", "Entry,Code,InvNo,InvChr,InvDt,AccId,NetAmt", "'SALE','LSAL',7,'','20250612'," + nConsignee + ",1500");
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuDeliveryLoad");
                Assert.Equal("frmDeliveryLoadMst", frm.Name);
                Assert.Equal("DLOD", ((frmNavigation)frm).Param_NewInstance);

                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "13/06/2025");
                nPickRows = -1;
                ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromChl");
                cboFrom.Focus();
                cboFrom.Text = "Challan";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                Assert.Equal(2, Ctl<DataGridView>(frm, "grdPurc").Rows.Count);
                Pick(frm, "cboVehicleId", nVehicle);
                Click(frm, "btnSave");

                DataTable load = Rows("Select LRLoadId,ChlNo,Code,VehicleId from " + Db + ".dbo.LRLoadMst");
                Assert.Equal(1, load.Rows.Count);
                int nId = Extension.ToInt32(load.Rows[0]["LRLoadId"]);
                Assert.Equal("DLOD", Extension.Tostring(load.Rows[0]["Code"]));
                Assert.Equal(nVehicle, Extension.ToInt32(load.Rows[0]["VehicleId"]));
                DataTable lines = Rows("Select SaleChlnId,Amt from " + Db + ".dbo.LRLoadDet where LRLoadId = " + nId + " order by SaleChlnId");
                Assert.Equal(new[] { nLr1, nLr2 }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["SaleChlnId"])).ToArray());
                Assert.Equal(new[] { 1250d, 800d }, lines.AsEnumerable().Select(r => Extension.ToDouble(r["Amt"])).ToArray());

                Click(frm, "btnView");
                Assert.Equal(Extension.ToInt32(load.Rows[0]["ChlNo"]), Extension.ToInt32(Ctl<TextBox>(frm, "txtChlNo").Text));

                // Changed: loaded from the LR invoices instead; the invoice is stamped with the load.
                Click(frm, "btnEdit");
                cboFrom.Focus();
                cboFrom.Text = "Invoice";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                Click(frm, "btnSave");
                lines = Rows("Select SaleId,Amt from " + Db + ".dbo.LRLoadDet where LRLoadId = " + nId);
                Assert.Equal(new[] { nSale }, lines.AsEnumerable().Select(r => Extension.ToInt32(r["SaleId"])).ToArray());
                Assert.Equal(1500d, Extension.ToDouble(lines.Rows[0]["Amt"]));
                Assert.Equal(Extension.ToInt32(load.Rows[0]["ChlNo"]), Extension.ToInt32(BaseClass.ExecScalar("Select DelvLoadNo from " + Db + ".dbo.SaleMst where SaleId = " + nSale)));

                // Its print path sends the user to the sale register (a report not in this source).
                SetPrintTemplate("frmDeliveryLoadMst", "mnuDeliveryLoad", "LRLoadId", "SerialNo");
                Click(frm, "btnPrint");
                Assert.Contains(Messages, m => m.Contains("Delivery Load list provide in Sale Register Report."));

                Click(frm, "btnDelete");
                Pump(500);
                Assert.Equal(0, Rows("Select LRLoadId from " + Db + ".dbo.LRLoadMst").Rows.Count);
                Assert.Equal(0, Rows("Select LRLoadDetId from " + Db + ".dbo.LRLoadDet").Rows.Count);
                Assert.Equal(0, Extension.ToInt32(BaseClass.ExecScalar("Select isnull(DelvLoadNo,0) from " + Db + ".dbo.SaleMst where SaleId = " + nSale)));

                // A sheet dated before the financial year gets its message; cancelling saves nothing.
                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "10/03/2025");
                Assert.Contains(Messages, m => m.Contains("Serial Date must be within financical date range"));
                Click(frm, "btnCancel");
                Assert.Equal(0, Rows("Select LRLoadId from " + Db + ".dbo.LRLoadMst").Rows.Count);
                frm.Close();
            }
            answering.Stop();
        }
    
        /// <summary>
        /// LR load opened after a delivery load was loaded from an LR invoice: the delivery load
        /// keeps its line (the LR load's clean-up took every line without an LR).
        /// </summary>
        [Fact]
        public void LrLoadOpenedLeavesDeliveryLoadLines()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadMst");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleMst");
            int nSale = Insert("SaleMst", "Entry,Code,InvNo,InvChr,InvDt,AccId,NetAmt", "'SALE','LSAL',8,'','20250612'," + nConsignee + ",900");
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuDeliveryLoad");
                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "13/06/2025");
                nPickRows = -1;
                ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromChl");
                cboFrom.Focus();
                cboFrom.Text = "Invoice";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                Click(frm, "btnSave");
                frm.Close();
                OpenFromMdiMenu(mdi, "mnuLRLoad").Close();
                Assert.Equal(nSale, Extension.ToInt32(BaseClass.ExecScalar("Select SaleId from " + Db + ".dbo.LRLoadDet")));
            }
            answering.Stop();
        }
    
        /// <summary>
        /// LR freight: the rate is charged on the charged weight (WT), the packages (PCS), once
        /// (FIX) or on the invoice value (AMT), each rounded to the rupee; the tax percent is
        /// charged on the gross and the net amount is rounded to the rupee.
        /// </summary>
        [Theory]
        [InlineData("WT", 2450d, 2744d)]
        [InlineData("PCS", 24d, 27d)]
        [InlineData("FIX", 2d, 2d)]
        [InlineData("AMT", 49000d, 54880d)]
        public void LrFreightByChargeBasisWithTaxAndRoundOff(string cBasis, double nFreight, double nNet)
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmLrMst", "LRCH", "mnuLrEntry");
                Click(frm, "btnAdd");
                Ctl<ComboBox>(frm, "cboRdUrd").Text = cBasis;
                Type(frm, "txtPcs", "10");
                Type(frm, "txtQty", "1000");
                Type(frm, "txtTAmt", "20000");
                Type(frm, "txtCurrencyRate", "2.45");
                Type(frm, "txtCstPer", "12");
                Assert.Equal(nFreight, Extension.ToDouble(Ctl<TextBox>(frm, "txtRAmt").Text));
                Assert.Equal(nNet, Extension.ToDouble(Ctl<TextBox>(frm, "txtNetAmt").Text));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// LR load payment: TDS worked out from its percent on the net amount (rounded to the
        /// rupee, halves up) unless an amount is given, and the payable is net less TDS.
        /// </summary>
        [Fact]
        public void LrLoadTdsFromPercentUnlessGivenAndPayable()
        {
            OpenTestCompany();
            Timer answering = StartAnswering();
            using (var mdi = new Form { IsMdiContainer = true })
            {
                mdi.Show();
                Form frm = OpenFromMenu(mdi, "Transaction.frmLRLoadMst", "LOAD", "mnuLRLoad");
                Click(frm, "btnAdd");
                MethodInfo updateValues = frm.GetType().GetMethod("UpdateValues", BindingFlags.NonPublic | BindingFlags.Instance);

                Ctl<TextBox>(frm, "txtNetAmt").Text = "10025";
                Ctl<TextBox>(frm, "txtTDSPer").Text = "2";
                Ctl<TextBox>(frm, "txtTDSAmt").Text = "";
                updateValues.Invoke(frm, null);
                Assert.Equal(201d, Extension.ToDouble(Ctl<TextBox>(frm, "txtTDSAmt").Text));
                Assert.Equal(9824d, Extension.ToDouble(Ctl<TextBox>(frm, "txtPaybleAmt").Text));

                Ctl<TextBox>(frm, "txtTDSAmt").Text = "150";
                updateValues.Invoke(frm, null);
                Assert.Equal(150d, Extension.ToDouble(Ctl<TextBox>(frm, "txtTDSAmt").Text));
                Assert.Equal(9875d, Extension.ToDouble(Ctl<TextBox>(frm, "txtPaybleAmt").Text));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// Delivery load edited to a number another sheet has: answering Yes to 'Generate New
        /// Number ?' saves it with the next number, not with the other sheet's.
        /// </summary>
        [Fact]
        public void DeliveryLoadEditedToTakenNumberGetsNextNumber()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadMst");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst");
            NewLr(401, 700);
            int nOther = Insert("LRLoadMst", "Entry,Code,ChlNo,ChlChr,ChlDt", "'DLOD','DLOD',1,'','20250611'");
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuDeliveryLoad");
                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "13/06/2025");
                nPickRows = -1;
                ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromChl");
                cboFrom.Focus();
                cboFrom.Text = "Challan";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                Click(frm, "btnSave");
                string cSheet = "Select ChlNo from " + Db + ".dbo.LRLoadMst where LRLoadId <> " + nOther;
                Assert.Equal(2, Extension.ToInt32(BaseClass.ExecScalar(cSheet)));

                Click(frm, "btnEdit");
                Type(frm, "txtChlNo", "1");
                Click(frm, "btnSave");
                Assert.Contains(Messages, m => m.Contains("Generate New Number"));
                Assert.Equal(3, Extension.ToInt32(BaseClass.ExecScalar(cSheet)));
                frm.Close();
            }
            answering.Stop();
        }

        /// <summary>
        /// An LR load of one LR picked from the challan list (the grid then has no new line), that
        /// line deleted: the footer's totals drop to nothing.
        /// </summary>
        [Fact]
        public void LrLoadWithItsOnlyLineDeletedShowsNoTotals()
        {
            OpenTestCompany();
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadDet");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.LRLoadMst");
            BaseClass.ExecuteSQL("Delete from " + Db + ".dbo.SaleChlnMst");
            NewLr(103, 1250);
            Timer answering = StartAnswering();
            using (var mdi = new GENERAL.frmMDI { Tag = "Y" })
            {
                mdi.Show();
                Pump();
                Form frm = OpenFromMdiMenu(mdi, "mnuLRLoad");
                Click(frm, "btnAdd");
                Type(frm, "txtChlDt", "12/06/2025");
                nPickRows = -1;
                ComboBox cboFrom = Ctl<ComboBox>(frm, "cboFromOrdChl");
                cboFrom.Focus();
                cboFrom.Text = "CHALLAN";
                frm.SelectNextControl(cboFrom, true, true, true, true);
                Pump(500);
                var grd = (ZalverioDataGridView)Ctl<DataGridView>(frm, "grdPurc");
                Assert.Equal(1, grd.Rows.Count);
                Assert.NotEqual(0d, Extension.ToDouble(grd.Footer.Rows[0].Cells[grd.Columns["ColPcs"].Index].Value));
                grd.CurrentCell = grd["ColPcs", 0];
                typeof(DataGridView).GetMethod("OnUserDeletingRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grd, new object[] { new DataGridViewRowCancelEventArgs(grd.Rows[0]) });
                Pump(500);
                Assert.Equal(0, grd.Rows.Count);
                Assert.Equal(0d, Extension.ToDouble(grd.Footer.Rows[0].Cells[grd.Columns["ColPcs"].Index].Value));
                Click(frm, "btnCancel");
                frm.Close();
            }
            answering.Stop();
        }
    }
}
