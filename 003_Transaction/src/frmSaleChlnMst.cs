/*
 * Runs a sale challan entry form built on a navigation base form. The master record in
 * bindingSource drives bindingSourceDet, which holds its SaleChlnDet lines and feeds grdPurc.
 * bindingSourceSubDet holds each line's SaleChlnSubDet product numbers and feeds grdSubDet, a grid
 * created in code that floats over grdPurc. Loading wires this binding chain and gives the item
 * lookup columns a stock-balance query. SetSubGrid lays out the sub-grid and hooks its events, and
 * its F3 and F4 keys fill product numbers and write their count back into the current line's Pcs
 * cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Liabrary;
using Transaction.Models.Services;

namespace Transaction
{
    public partial class frmSaleChlnMst : Liabrary.frmNavigation
    {
        protected int nSearchId { get; set; }
        private DateTime LastDate;
        private int LastBookId;
        private int LastAccId;
        private int LastAgentId;
        private int LastTransportId;
        private int LastStationId;
        /// <summary>
        /// Detail and sub-detail sources are chained to bindingSource in the load handler, so they
        /// always follow the current master and detail row rather than holding data of their own.
        /// </summary>
        private readonly BindingSource bindingSourceDet = new BindingSource();
        private readonly BindingSource bindingSourceSubDet = new BindingSource();
        readonly ZalverioTextBox TextDrivMobNo = new ZalverioTextBox();
        /// <summary>
        /// Entry is set to "SCHL" on load, and Code comes from Param_NewInstance, where the value
        /// "OPEN" switches the form to opening-challan mode.
        /// </summary>
        private string Entry = "";
        private string Code = "";
        private List<Tuple<string, string, string>> aFormulas = new List<Tuple<string, string, string>>();
        protected SaleChlnMstService SaleChlnmstService = new SaleChlnMstService();
        protected DataTable TblSaleChlnMst = new DataTable();
        /// <summary>
        /// This instance is the DataSource of bindingSource, so the navigator and both child
        /// sources all start from it.
        /// </summary>
        protected Transaction.Models.SaleChlnMst.SaleChlnMst SaleChlnmst = new Transaction.Models.SaleChlnMst.SaleChlnMst();
        protected Transaction.Models.SaleChlnMst.SaleChlnDet SaleChlndet = new Transaction.Models.SaleChlnMst.SaleChlnDet();
        protected Transaction.Models.SaleChlnMst.SaleChlnSubDet SaleChlnsubDet = new Transaction.Models.SaleChlnMst.SaleChlnSubDet();
        /// <summary>
        /// grdSubDet is built in code rather than in the designer, so the load handler has to name
        /// it, add it to Controls and hide it.
        /// </summary>
        private readonly ZalverioDataGridView grdSubDet = new ZalverioDataGridView();

        /// <summary>
        /// The base-class flag is set before InitializeComponent, so it is already in place while
        /// the designer code runs.
        /// </summary>
        public frmSaleChlnMst()
        {
            lEntityCore = true;
            InitializeComponent();
        }
        private void frmSaleChlnMst_OnLoadNav(EventArgs e)
        {
            grdSubDet.Name = "grdSubDet";
            // The grid starts hidden and is only positioned and sized when SetSubGrid places it
            // over grdPurc.
            Controls.Add(grdSubDet);
            grdSubDet.Visible = false;
            FillControlCenterArray();
            grdPurc.Enabled = false;
            Entry = "SCHL";
            // The parameter is read through the Tostring extension, and only the exact value
            // "OPEN" renames the window.
            Code = Param_NewInstance.Tostring();
            if (Code == "OPEN")
            {
                this.Text = "Sale Challan Opening";
            }

            // Turning off auto-generation keeps grdPurc to its designer columns, even though the
            // bound SaleChlnDet objects expose more properties.
            grdPurc.AutoGenerateColumns = false;
            // The query returns every item with its rates, tax percentages and balances, where a
            // balance is opening stock plus inward movement minus outward movement. For pieces,
            // inward is production, purchase, purchase free, sale return and sale return free, and
            // outward is production consumption, sale, sale free, purchase return and purchase
            // return free. Box, case and net pieces use the same pattern without the production
            // terms. For example, OpPcs 10, PPcs 5 and SPcs 3 give a BalPcs of 12. Movements from
            // books whose name contains REJECTION are excluded, and the left joins with isnull
            // give items that have no movement or tax rows zero values.
            string sql = @"select A.ItemName,A.ItemCode,A.ItemGrpName, A.HSNCode,A.SaleRate,A.WSaleRate,A.PurchRate,A.RatePerUnit, 
                            A.BalPcs, A.BalBox, A.BalCase, A.NetBalPcs, A.NetBalFPcs, A.CashDisc,A.CreditDisc,A.PackPer, 
                            A.PcsPerBox,A.BoxPerCase,A.NetPcs,A.VatPer,A.CessPer,A.SGstPer,A.CGstPer,A.IGstPer,A.VatFDate, 
                            A.VatTDate,A.GstFDate, A.GstTDate,A.SpCessPer,A.MinStkWt MinStock, 
                            A.UnitId,A.Mrp,A.NMrpPer,A.NMrp,A.ItemId,A.ItemSubGrpId
                            from 
                            (select isnull(ItemMst.ItemCode,'') ItemCode,isnull(ItemMst.ItemName, '') ItemName, 
                            isnull(ItemMst.MinStkWt, 0) MinStkWt,isnull(ItemMst.HsnCode, '') HsnCode, 
                            isnull(ItemGrpMst.ItemGrpName, '') ItemGrpName, isnull(ItemMst.UnitId, 0) UnitId, 
                            isnull(ItemMst.SaleRate, 0) SaleRate,isnull(ItemMst.WSaleRate, 0) WSaleRate, 
                            isnull(ItemMst.RatePerUnit, 0) RatePerUnit,isnull(ItemMst.SpCessPer, 0) SpCessPer, 
                            (isnull(ItemMst.OpPcs, 0) + isnull(ItmStk.ProdPcs, 0) + isnull(ItmStk.PPcs, 0) + isnull(ItmStk.PFPcs, 0) + 
                            isnull(ItmStk.SrtnPcs, 0) + isnull(ItmStk.SrtnFPcs, 0) - 
                            (isnull(ItmStk.ProdConsPcs, 0) + isnull(ItmStk.SPcs, 0) + isnull(ItmStk.SFPcs, 0) + 
                            isnull(ItmStk.PrtnPcs, 0) + isnull(ItmStk.PrtnFPcs, 0))) as BalPcs, 
                            (isnull(ItemMst.OpBox, 0) + isnull(ItmStk.PBox, 0) + 
                            isnull(ItmStk.PFBox, 0) + isnull(ItmStk.SrtnBox, 0) + 
                            isnull(ItmStk.SrtnFBox, 0) - (isnull(ItmStk.SBox, 0) + 
                            isnull(ItmStk.SFBox, 0) + isnull(ItmStk.PrtnBox, 0) + 
                            isnull(ItmStk.PrtnFBox, 0))) as BalBox, 
                            (isnull(ItemMst.OpCase, 0) + isnull(ItmStk.PPCase, 0) + 
                            isnull(ItmStk.PFCase, 0) + isnull(ItmStk.SrtnPCase, 0) + 
                            isnull(ItmStk.SrtnFCase, 0) - (isnull(ItmStk.SPCase, 0) + 
                            isnull(ItmStk.SFCase, 0) + isnull(ItmStk.PrtnPCase, 0) + 
                            isnull(ItmStk.PrtnFCase, 0))) as BalCase, 
                            (isnull(ItemMst.OpNetPcs, 0)  + isnull(ItmStk.PNetPcs, 0) + 
                            isnull(ItmStk.PFNetPcs, 0) + isnull(ItmStk.SrtnNetPcs, 0) + 
                            isnull(ItmStk.SrtnFNetPcs, 0) - (isnull(ItmStk.SNetPcs, 0) + 
                            isnull(ItmStk.SFNetPcs, 0) + isnull(ItmStk.PrtnNetPcs, 0) + 
                            isnull(ItmStk.PrtnFNetPcs, 0))) NetBalPcs, 0.00 NetBalFPcs,
                            isnull(ItmStk.PNetPcs, 0) PNetPcs,isnull(ItmStk.SNetPcs, 0) SNetPcs, 
                            isnull(ItemMst.CashDisc, 0) CashDisc,isnull(ItemMst.CreditDisc, 0) CreditDisc, 
                            isnull(ItemMst.PackPer, 0) PackPer,isnull(ItemMst.PcsPerBox, 0) PcsPerBox, 
                            isnull(ItemMst.BoxPerCase, 0) BoxPerCase,isnull(ItemMst.NetPcs, 0) NetPcs, 
                            isnull(VatMst.VatPer, 0) VatPer,isnull(VatMst.CessPer, 0) CessPer, 
                            isnull(ItemMst.PurchRate, 0) PurchRate, isnull(ItemMst.Mrp, 0) Mrp, 
                            isnull(ItemMst.NMrpPer, 0) NMrpPer,isnull(ItemMst.NMrp, 0) NMrp, 
                            isnull(GstMst.SGstPer, 0) SGstPer,isnull(GstMst.CGstPer, 0) CGstPer, 
                            isnull(GstMst.IGstPer, 0) IGstPer,VatMst.FDate VatFDate, VatMst.TDate VatTDate, 
                            GstMst.FDate GstFDate, GstMst.TDate GstTDate, isnull(ItemMst.ItemId, 0) ItemId, 
                            isnull(ItemMst.ItemSubGrpId, 0) ItemSubGrpId 
                            From CurrDb.ItemMst left join CurrDb.VatMst on VatMst.VatId = ItemMst.VatId
                            left join CurrDb.GstMst on GstMst.GstId = ItemMst.GstId
                            left join CurrDb.ItemGrpMst on ItemGrpMst.ItemGrpId = ItemMst.ItemGrpId
                            left join 
                            ( select isnull(ItemId,0) ItemId, 
                            isnull(sum(PPcs),0) PPcs,isnull(sum(PFPcs),0) PFPcs, 
                            isnull(sum(ProdPcs),0) ProdPcs, isnull(sum(ProdConsPcs),0) ProdConsPcs, 
                            isnull(sum(SrtnPcs),0) SrtnPcs, isnull(sum(SrtnFPcs),0) SrtnFPcs,
                            isnull(sum(SPcs),0) SPcs,isnull(sum(SFPcs),0) SFPcs, 
                            isnull(sum(PrtnPcs),0) PrtnPcs,isnull(sum(PrtnFPcs),0) PrtnFPcs,
                            isnull(sum(PBox),0) PBox,isnull(sum(PFBox),0) PFBox, 
                            isnull(sum(SrtnBox),0) SrtnBox,isnull(sum(SrtnFBox),0) SrtnFBox,
                            isnull(sum(SBox),0) SBox,isnull(sum(SFBox),0) SFBox, 
                            isnull(sum(PrtnBox),0) PrtnBox,isnull(sum(PrtnFBox),0) PrtnFBox,
                            isnull(sum(PPCase),0) PPCase,isnull(sum(PFCase),0) PFCase, 
                            isnull(sum(SrtnPCase),0) SrtnPCase,isnull(sum(SrtnFCase),0) SrtnFCase,
                            isnull(sum(SPCase),0) SPCase,isnull(sum(SFCase),0) SFCase, 
                            isnull(sum(PrtnPCase),0) PrtnPCase,isnull(sum(PrtnFCase),0) PrtnFCase, 
                            isnull(sum(SrtnNetPcs),0) SrtnNetPcs,isnull(sum(SrtnFNetPcs),0) SrtnFNetPcs,
                            isnull(sum(SNetPcs),0) SNetPcs,isnull(sum(SFNetPcs),0) SFNetPcs, 
                            isnull(sum(PrtnNetPcs),0) PrtnNetPcs, isnull(sum(PrtnFNetPcs),0) PrtnFNetPcs, 
                            isnull(sum(PNetPcs),0) PNetPcs,isnull(sum(PFNetPcs),0) PFNetPcs
                            From CurrDb.View_ItemStockSumm 
                            Where isnull(View_ItemStockSumm.BookName,'') Not like '%REJECTION%' group by isnull(ItemId,0) 
                            ) ItmStk on ItmStk.ItemId = ItemMst.ItemId 
                            ) as A order by isnull(A.ItemName,'')";
            // Both lookup columns share the same list instance, so a query added to one is seen by
            // the other.
            List<string> queries = new List<string> { sql };
            ColItemId.SQLQuery = queries;
            ColItemCode.SQLQuery = queries;
            bindingNavigator.KeyDown += bindingNavigator_KeyDown;
            // Positions are reset before the sources are bound, so navigation starts with no
            // current record until data is loaded.
            bindingSource.Position = -1;
            bindingSourceDet.Position = -1;
            bindingSource.DataSource = SaleChlnmst;
            bindingNavigator.BindingSource = bindingSource;
            // Binding to bindingSource with DataMember "SaleChlnDet" makes the detail list switch
            // whenever the current master record changes.
            bindingSourceDet.DataSource = bindingSource;
            bindingSourceDet.DataMember = "SaleChlnDet";
            grdPurc.DataSource = bindingSourceDet;
            // Any exception from binding the sub-detail member is swallowed, which leaves
            // bindingSourceSubDet without a data source.
            try
            {
                bindingSourceSubDet.DataSource = bindingSourceDet;
                bindingSourceSubDet.DataMember = "SaleChlnSubDet";

            }
            catch (Exception)
            {
                // ignored
            }
            FillViewTable();
        }
        /// <summary>
        /// Shows only the seven product-number columns, orders and sizes them, and places the grid
        /// over grdPurc. It also subscribes the four grid handlers, and because += adds a new
        /// subscription on every call, each call makes those handlers run once more per event.
        /// </summary>
        private void SetSubGrid()
        {
            foreach (DataGridViewColumn col in grdSubDet.Columns)
            {
                // Any column outside this fixed set of names is hidden, so extra properties on
                // SaleChlnSubDet never appear in the grid.
                if (col.Name == "SrNo" || col.Name == "ProdNo" || col.Name == "Remarks" || col.Name == "EngineNo" ||
                    col.Name == "ChasisNo" || col.Name == "Colour" || col.Name == "KeyNo")
                {
                    col.Visible = true;
                }
                else
                {
                    col.Visible = false;
                }
            }

            grdSubDet.DataSource = bindingSourceSubDet;
            // These lookups use the column name as an index, so they throw if the bound type has
            // no property with that name.
            grdSubDet.Columns["ProdNo"].DisplayIndex = 0;
            grdSubDet.Columns["SrNo"].DisplayIndex = 1;
            grdSubDet.Columns["Remarks"].DisplayIndex = 2;
            grdSubDet.Columns["EngineNo"].DisplayIndex = 3;
            grdSubDet.Columns["ChasisNo"].DisplayIndex = 4;
            grdSubDet.Columns["Colour"].DisplayIndex = 5;
            grdSubDet.Columns["KeyNo"].DisplayIndex = 6;

            grdSubDet.Columns["SrNo"].Width = 40;
            grdSubDet.Columns["ProdNo"].Width = 140;
            grdSubDet.Columns["EngineNo"].Width = 140;
            grdSubDet.Columns["ChasisNo"].Width = 140;
            grdSubDet.Columns["Colour"].Width = 140;
            grdSubDet.Columns["KeyNo"].Width = 140;
            grdSubDet.Columns["SrNo"].ReadOnly = true;
            grdSubDet.Visible = false;
            // w is the extra width for the four vehicle columns, for example 4 × 140 = 560, which
            // makes the grid 350 + 560 = 910 pixels wide.
            int w = grdSubDet.Columns["EngineNo"].Width + grdSubDet.Columns["ChasisNo"].Width +
                    grdSubDet.Columns["Colour"].Width + grdSubDet.Columns["KeyNo"].Width;
            // When lVisibleSubGridFields is false, the four vehicle columns are hidden and locked,
            // and w drops to 0 so the grid shrinks to 350 pixels.
            if (!lVisibleSubGridFields)
            {
                w = 0;
                grdSubDet.Columns["EngineNo"].Visible = false;
                grdSubDet.Columns["ChasisNo"].Visible = false;
                grdSubDet.Columns["Colour"].Visible = false;
                grdSubDet.Columns["KeyNo"].Visible = false;
                grdSubDet.Columns["EngineNo"].ReadOnly = true;
                grdSubDet.Columns["ChasisNo"].ReadOnly = true;
                grdSubDet.Columns["Colour"].ReadOnly = true;
                grdSubDet.Columns["KeyNo"].ReadOnly = true;
            }

            grdSubDet.Top = grdPurc.Top;
            // The 100-pixel offset from grdPurc's left edge leaves that grid's first columns
            // visible beside the overlay.
            grdSubDet.Left = grdPurc.Left + 100;
            grdSubDet.Width = 350 + w;
            grdSubDet.Height = 200;
            grdSubDet.KeyPress += grdSubDet_KeyPress;
            grdSubDet.KeyDown += GrdSubDet_KeyDown;
            grdSubDet.CellValidated += grdSubDet_CellValidated;
            grdSubDet.RowEnter += grdSubDet_RowEnter;
        }

        /// <summary>
        /// F3 pastes product numbers from the clipboard, and F4 generates them. Both write SrNo and
        /// ProdNo into sub-grid rows and then set the current grdPurc line's Pcs cell to the number
        /// of rows whose SrNo is above zero.
        /// </summary>
        private void GrdSubDet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (grdSubDet.CurrentRow != null)
                {
                    var dataObject = (DataObject)Clipboard.GetDataObject();
                    if (dataObject.GetDataPresent(DataFormats.Text))
                    {
                        // Trimming the CR and LF characters drops any trailing blank lines, so
                        // "A\r\nB\r\n" splits into two entries. Text that uses LF alone stays a
                        // single entry.
                        string rows = dataObject.GetData(DataFormats.Text).ToString().TrimEnd(
                            "\r\n".ToCharArray());
                        string[] arrRows = Regex.Split(rows, "\r\n");
                        var rowindex = grdSubDet.CurrentRow.Index;
                        foreach (string arrcol in arrRows)
                        {
                            // AddNew makes the new item Current, so the cast a few lines below
                            // writes ProdNo into that new object as well as into the cell at
                            // rowindex.
                            bindingSourceSubDet.AddNew();
                            grdSubDet.Rows[rowindex].Cells["SrNo"].Value = rowindex + 1;
                            grdSubDet.CurrentCell = grdSubDet["ProdNo", rowindex];
                            grdSubDet.Rows[rowindex].Cells["ProdNo"].Value = arrcol.Tostring().Trim();
                            ((Transaction.Models.SaleChlnMst.SaleChlnSubDet)bindingSourceSubDet.Current).ProdNo = arrcol.Tostring().Trim();
                            rowindex++;
                        }
                        var iCount = grdSubDet.Rows.Cast<DataGridViewRow>()
                            .Where(p => (p.Cells["SrNo"].Value).ToInt32() > 0).Count();
                        grdPurc.CurrentRow.Cells[ColPcs.Name].Value = iCount.ToDouble();
                        grdSubDet.Focus();
                        // The clipboard is cleared so a second F3 press does not paste the same
                        // numbers again.
                        Clipboard.Clear();
                    }
                }
            }
            else if (e.KeyCode == Keys.F4) // Generate ProdNo Automatically
            {
                // Generation runs only when the current line's Pcs is above zero and no sub-grid
                // row has a SrNo yet, so existing numbers are never overwritten.
                if (grdSubDet.CurrentRow != null)
                {
                    if (grdPurc.CurrentRow != null)
                        if (grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToDouble() > 0)
                        {
                            var iCount = grdSubDet.Rows.Cast<DataGridViewRow>()
                                .Where(p => (p.Cells["SrNo"].Value).ToInt32() > 0).Count();
                            if (iCount == 0)
                            {
                                var rowindex = grdSubDet.CurrentRow.Index;
                                string gridScreen = "";
                                // The screen part of the number is used only when the ScreenId
                                // column is shown, and it is taken upper-cased from the cell's
                                // displayed text.
                                if (grdPurc.Columns[ColScreenId.Name].Visible)
                                {
                                    gridScreen = grdPurc.CurrentRow.Cells[ColScreenId.Name].EditedFormattedValue.Tostring()
                                        .Trim()
                                        .ToUpper();
                                }

                                string Partycode = "";
                                if (cboAccId.SelectedItem is DataRowView acc)
                                {
                                    Partycode = acc["AccCode"].Tostring().Trim();
                                }

                                string compsymbol = "";
                                // The company symbol is read from CompMst in the common database
                                // for gnCompId. If no row is found, the symbol stays empty and its
                                // segment is left out.
                                using (DataTable dt = new DataTable())
                                {
                                    string sSql = "Select isnull(CompSymbol,'') CompSymbol from " + GlobalVars.gComDatabase +
                                                  ".dbo.CompMst where isnull( CompId,0) = " + GlobalVars.gnCompId;
                                    BaseClass.FillTable(dt, sSql);
                                    if (dt.Rows.Count > 0)
                                    {
                                        compsymbol = dt.Rows[0]["CompSymbol"].Tostring().Trim();
                                    }

                                }
                                // gridcount is captured before the loop, so rows that already
                                // exist are reused and a new row is added only once rowindex
                                // passes that count.
                                var gridcount = grdSubDet.Rows.Count;
                                // The loop runs Pcs.ToInt32() times, so a Pcs of 3 produces three
                                // product numbers.
                                for (int i = 0;
                                    i < grdPurc.CurrentRow.Cells[ColPcs.Name].Value.ToInt32();
                                    i++)
                                {
                                    if (rowindex >= gridcount)
                                    {
                                        bindingSourceSubDet.AddNew();
                                    }

                                    grdSubDet.CurrentCell = grdSubDet["ProdNo", rowindex];
                                    grdSubDet.Rows[rowindex].Cells["SrNo"].Value = rowindex + 1;

                                    // The month abbreviation follows the current culture's "MMM"
                                    // format for the challan date.
                                    var monthname = txtChlDt.Text.ToDateTime().ToString("MMM");
                                    var fromto = GlobalVars.FyStartDate.Year.Tostring().Trim().Right(2) + "-" +
                                                 GlobalVars.FyEndDate.Year.Tostring().Trim().Right(2);
                                    var asno = "";
                                    // Challan numbers shorter than five digits are left-padded
                                    // with zeros, so 42 becomes "00042", while longer numbers are
                                    // kept as they are.
                                    if (txtChlNo.Text.ToInt32().Tostring().Trim().Length < 5)
                                    {
                                        asno = txtChlNo.Text.ToInt32().Tostring().Trim().PadLeft(5, '0');
                                    }
                                    else
                                    {
                                        asno = txtChlNo.Text.ToInt32().Tostring().Trim();
                                    }

                                    // Empty segments are skipped along with their slash. With
                                    // symbol "AB", party code "P01", no screen, a March challan
                                    // 42, year parts 23 and 24, and row 0, the result is
                                    // "AB/P01/Mar/00042/23-24/1".
                                    string prodnoset = compsymbol;
                                    if (prodnoset != "")
                                    {
                                        prodnoset += "/";
                                    }

                                    if (Partycode != "")
                                    {
                                        prodnoset = prodnoset + Partycode + "/";
                                    }

                                    if (gridScreen != "")
                                    {
                                        prodnoset = prodnoset + gridScreen + "/";
                                    }

                                    // The trailing sequence is the 1-based row position, so
                                    // numbering starts from the row that was current when F4 was
                                    // pressed.
                                    var asm = rowindex + 1;
                                    prodnoset = prodnoset + monthname + "/" + asno + "/" + fromto + "/" +
                                                asm.Tostring()
                                                    .Trim();
                                    grdSubDet.Rows[rowindex].Cells["ProdNo"].Value = prodnoset;
                                    ((Transaction.Models.SaleChlnMst.SaleChlnSubDet)bindingSourceSubDet.Current).ProdNo = prodnoset;
                                    rowindex++;
                                }

                                // The count is taken again after generation and written back to
                                // Pcs, so the line quantity matches the numbered rows.
                                iCount = grdSubDet.Rows.Cast<DataGridViewRow>()
                                    .Where(p => (p.Cells["SrNo"].Value).ToInt32() > 0).Count();

                                grdPurc.CurrentRow.Cells[ColPcs.Name].Value = iCount.ToDouble();
                                grdSubDet.Focus();
                            }
                        }
                }
            }
        }

    }
}
