using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmSaleChlnMst : Liabrary.frmNavigation
    {
        /// <summary>
        /// Item Code and Item Name columns both bind ItemId, so editing either sets the item.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle21 = new DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaleChlnMst));
            var dataGridViewCellStyle20 = new DataGridViewCellStyle();
            var dataGridViewCellStyle22 = new DataGridViewCellStyle();
            var dataGridViewCellStyle23 = new DataGridViewCellStyle();
            var dataGridViewCellStyle24 = new DataGridViewCellStyle();
            var dataGridViewCellStyle25 = new DataGridViewCellStyle();
            var dataGridViewCellStyle26 = new DataGridViewCellStyle();
            var dataGridViewCellStyle27 = new DataGridViewCellStyle();
            var dataGridViewCellStyle28 = new DataGridViewCellStyle();
            var dataGridViewCellStyle35 = new DataGridViewCellStyle();
            var dataGridViewCellStyle36 = new DataGridViewCellStyle();
            var dataGridViewCellStyle37 = new DataGridViewCellStyle();
            var dataGridViewCellStyle38 = new DataGridViewCellStyle();
            var dataGridViewCellStyle29 = new DataGridViewCellStyle();
            var dataGridViewCellStyle30 = new DataGridViewCellStyle();
            var dataGridViewCellStyle31 = new DataGridViewCellStyle();
            var dataGridViewCellStyle32 = new DataGridViewCellStyle();
            var dataGridViewCellStyle33 = new DataGridViewCellStyle();
            var dataGridViewCellStyle34 = new DataGridViewCellStyle();
            var dataGridViewCellStyle39 = new DataGridViewCellStyle();
            var dataGridViewCellStyle40 = new DataGridViewCellStyle();
            var dataGridViewCellStyle41 = new DataGridViewCellStyle();
            var dataGridViewCellStyle42 = new DataGridViewCellStyle();
            var dataGridViewCellStyle43 = new DataGridViewCellStyle();
            var dataGridViewCellStyle44 = new DataGridViewCellStyle();
            var dataGridViewCellStyle45 = new DataGridViewCellStyle();
            var dataGridViewCellStyle46 = new DataGridViewCellStyle();
            var dataGridViewCellStyle47 = new DataGridViewCellStyle();
            var dataGridViewCellStyle48 = new DataGridViewCellStyle();
            var dataGridViewCellStyle49 = new DataGridViewCellStyle();
            var dataGridViewCellStyle51 = new DataGridViewCellStyle();
            var dataGridViewCellStyle52 = new DataGridViewCellStyle();
            var dataGridViewCellStyle53 = new DataGridViewCellStyle();
            var dataGridViewCellStyle54 = new DataGridViewCellStyle();
            var dataGridViewCellStyle55 = new DataGridViewCellStyle();
            var dataGridViewCellStyle50 = new DataGridViewCellStyle();
            var dataGridViewCellStyle56 = new DataGridViewCellStyle();
            var dataGridViewCellStyle57 = new DataGridViewCellStyle();
            var dataGridViewCellStyle58 = new DataGridViewCellStyle();
            zalverioLabel1 = new Liabrary.ZalverioLabel(components);
            zalverioLabel2 = new Liabrary.ZalverioLabel(components);
            cboAccId = new Liabrary.ZalverioMultiCombo(components);
            txtRemarks = new Liabrary.ZalverioTextBox(components);
            zalverioLabel3 = new Liabrary.ZalverioLabel(components);
            grdPurc = new Liabrary.ZalverioDataGridView(components);
            cboAgentId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel4 = new Liabrary.ZalverioLabel(components);
            zalverioLabel7 = new Liabrary.ZalverioLabel(components);
            txtChlDt = new Liabrary.ZalverioMaskTextBox(components);
            txtChlNo = new Liabrary.ZalverioTextBox(components);
            zalverioLabel8 = new Liabrary.ZalverioLabel(components);
            cboBookId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel11 = new Liabrary.ZalverioLabel(components);
            zalverioLabel17 = new Liabrary.ZalverioLabel(components);
            TextAddress = new Liabrary.ZalverioTextBox(components);
            zalverioLabel18 = new Liabrary.ZalverioLabel(components);
            cboAreaId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel5 = new Liabrary.ZalverioLabel(components);
            cboFromOrdChl = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel27 = new Liabrary.ZalverioLabel(components);
            cboRdUrd = new Liabrary.ZalverioMultiCombo(components);
            cboLocalOgs = new Liabrary.ZalverioMultiCombo(components);
            cboTransportId = new Liabrary.ZalverioMultiCombo(components);
            cboDAccId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel36 = new Liabrary.ZalverioLabel(components);
            cboTaxType = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel19 = new Liabrary.ZalverioLabel(components);
            txtChlChr = new Liabrary.ZalverioTextBox(components);
            zalverioLabel35 = new Liabrary.ZalverioLabel(components);
            txtLrDt = new Liabrary.ZalverioMaskTextBox(components);
            txtLrNo = new Liabrary.ZalverioTextBox(components);
            zalverioLabel25 = new Liabrary.ZalverioLabel(components);
            txtOrderNo = new Liabrary.ZalverioTextBox(components);
            zalverioLabel6 = new Liabrary.ZalverioLabel(components);
            cboStationId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel9 = new Liabrary.ZalverioLabel(components);
            cboVehicleId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel10 = new Liabrary.ZalverioLabel(components);
            cboTStationId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel13 = new Liabrary.ZalverioLabel(components);
            cboHasteId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel14 = new Liabrary.ZalverioLabel(components);
            txtCurrencyRate = new Liabrary.ZalverioTextBox(components);
            lblCurrencyRate = new Liabrary.ZalverioLabel(components);
            cboCurrencyId = new Liabrary.ZalverioMultiCombo(components);
            lblCurrency = new Liabrary.ZalverioLabel(components);
            txtCurrencyAmt = new Liabrary.ZalverioTextBox(components);
            lblCurrencyAmt = new Liabrary.ZalverioLabel(components);
            zalverioLabel45 = new Liabrary.ZalverioLabel(components);
            cboDriverId = new Liabrary.ZalverioMultiCombo(components);
            zalverioLabel12 = new Liabrary.ZalverioLabel(components);
            txtChlTime = new Liabrary.ZalverioMaskTextBox(components);
            txtContainerNo = new Liabrary.ZalverioTextBox(components);
            zalverioLabel15 = new Liabrary.ZalverioLabel(components);
            txtContainerSealNo = new Liabrary.ZalverioTextBox(components);
            zalverioLabel16 = new Liabrary.ZalverioLabel(components);
            txtDimension = new Liabrary.ZalverioTextBox(components);
            zalverioLabel20 = new Liabrary.ZalverioLabel(components);
            txteBillNo = new Liabrary.ZalverioTextBox(components);
            zalverioLabel33 = new Liabrary.ZalverioLabel(components);
            zalverioLabel32 = new Liabrary.ZalverioLabel(components);
            txteBillDt = new Liabrary.ZalverioMaskTextBox(components);
            textFreePcs = new Liabrary.ZalverioTextBox(components);
            lblFreePcs = new Liabrary.ZalverioLabel(components);
            txtNetAmt = new Liabrary.ZalverioTextBox(components);
            zalverioLabel21 = new Liabrary.ZalverioLabel(components);
            ColSrNo = new Liabrary.ZalverioTextBoxColumn();
            ColItemCode = new Liabrary.ZalverioComboColumn();
            ColItemId = new Liabrary.ZalverioComboColumn();
            ColScreenId = new Liabrary.ZalverioComboColumn();
            ColItemSubGrpId = new Liabrary.ZalverioComboColumn();
            ColLotId = new Liabrary.ZalverioComboColumn();
            ColExpDt = new Liabrary.ZalverioTextBoxColumn();
            ColPkgDt = new Liabrary.ZalverioTextBoxColumn();
            colPCase = new Liabrary.ZalverioTextBoxColumn();
            ColBox = new Liabrary.ZalverioTextBoxColumn();
            ColPcs = new Liabrary.ZalverioTextBoxColumn();
            ColNetPcs = new Liabrary.ZalverioTextBoxColumn();
            ColFCase = new Liabrary.ZalverioTextBoxColumn();
            ColFBox = new Liabrary.ZalverioTextBoxColumn();
            ColFPcs = new Liabrary.ZalverioTextBoxColumn();
            ColFNetPcs = new Liabrary.ZalverioTextBoxColumn();
            ColMstRate = new Liabrary.ZalverioTextBoxColumn();
            ColPackPer = new Liabrary.ZalverioTextBoxColumn();
            ColRate = new Liabrary.ZalverioTextBoxColumn();
            ColPRate = new Liabrary.ZalverioTextBoxColumn();
            ColMrp = new Liabrary.ZalverioTextBoxColumn();
            ColNMrpPer = new Liabrary.ZalverioTextBoxColumn();
            ColNMrp = new Liabrary.ZalverioTextBoxColumn();
            ColRateApp = new Liabrary.ZalverioComboColumn();
            ColType = new Liabrary.ZalverioTextBoxColumn();
            colAmt = new Liabrary.ZalverioTextBoxColumn();
            ColPTR = new Liabrary.ZalverioTextBoxColumn();
            ColPTS = new Liabrary.ZalverioTextBoxColumn();
            ColDiscPer = new Liabrary.ZalverioTextBoxColumn();
            ColDiscAmt = new Liabrary.ZalverioTextBoxColumn();
            ColDisc1Per = new Liabrary.ZalverioTextBoxColumn();
            ColDisc1Amt = new Liabrary.ZalverioTextBoxColumn();
            ColDisc2Per = new Liabrary.ZalverioTextBoxColumn();
            ColDisc2Amt = new Liabrary.ZalverioTextBoxColumn();
            ColVatPer = new Liabrary.ZalverioTextBoxColumn();
            ColVatAmt = new Liabrary.ZalverioTextBoxColumn();
            ColCessPer = new Liabrary.ZalverioTextBoxColumn();
            ColCessAmt = new Liabrary.ZalverioTextBoxColumn();
            ColSGstPer = new Liabrary.ZalverioTextBoxColumn();
            ColSGstAmt = new Liabrary.ZalverioTextBoxColumn();
            ColCGstPer = new Liabrary.ZalverioTextBoxColumn();
            ColCGstAmt = new Liabrary.ZalverioTextBoxColumn();
            ColIGstPer = new Liabrary.ZalverioTextBoxColumn();
            ColIGstAmt = new Liabrary.ZalverioTextBoxColumn();
            ColGAmt = new Liabrary.ZalverioTextBoxColumn();
            ColRemarks = new Liabrary.ZalverioTextBoxColumn();
            ColGstGAmt = new Liabrary.ZalverioTextBoxColumn();
            ColFSGstPer = new Liabrary.ZalverioTextBoxColumn();
            ColFSGstAmt = new Liabrary.ZalverioTextBoxColumn();
            ColFCGstPer = new Liabrary.ZalverioTextBoxColumn();
            ColFCGstAmt = new Liabrary.ZalverioTextBoxColumn();
            ColFIGstPer = new Liabrary.ZalverioTextBoxColumn();
            ColFIGstAmt = new Liabrary.ZalverioTextBoxColumn();
            ColFGstGAmt = new Liabrary.ZalverioTextBoxColumn();
            ColVatGAmt = new Liabrary.ZalverioTextBoxColumn();
            ColRatePerUnit = new Liabrary.ZalverioTextBoxColumn();
            ColSchemeItemDetId = new Liabrary.ZalverioTextBoxColumn();
            ColItemGrpId = new Liabrary.ZalverioTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdPurc)).BeginInit();
            SuspendLayout();
            // 
            // zalverioLabel1
            // 
            zalverioLabel1.AutoSize = true;
            zalverioLabel1.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel1.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel1.Location = new System.Drawing.Point(51, 9);
            zalverioLabel1.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel1.Name = "zalverioLabel1";
            zalverioLabel1.Size = new System.Drawing.Size(60, 17);
            zalverioLabel1.TabIndex = 5;
            zalverioLabel1.Text = "Book  :";
            // 
            // zalverioLabel2
            // 
            zalverioLabel2.AutoSize = true;
            zalverioLabel2.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel2.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel2.Location = new System.Drawing.Point(22, 75);
            zalverioLabel2.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel2.Name = "zalverioLabel2";
            zalverioLabel2.Size = new System.Drawing.Size(88, 17);
            zalverioLabel2.TabIndex = 7;
            zalverioLabel2.Text = "Customer :";
            // 
            // cboAccId
            // 
            cboAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboAccId.BackColor = System.Drawing.Color.White;
            cboAccId.ColsToDisp = 1;
            cboAccId.Database = Liabrary.enumDatabase.CurrDb;
            cboAccId.DisplayMember = "AccName";
            cboAccId.DrawMode = DrawMode.OwnerDrawVariable;
            cboAccId.EntityName = "AccMst";
            cboAccId.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboAccId.FormattingEnabled = true;
            cboAccId.FormName_WithDll = "Liabrary.frmAccount";
            cboAccId.Location = new System.Drawing.Point(118, 68);
            cboAccId.Margin = new Padding(4);
            cboAccId.Name = "cboAccId";
            cboAccId.Size = new System.Drawing.Size(305, 28);
            cboAccId.SQLQuery.Add("select  AM.AccName,  AM.BlockNo, AM.Street, AM.LandMark, CM.CityName, ");
            cboAccId.SQLQuery.Add("isnull(AgentMst.AccName,'') AgentName,isnull(CategoryMst.CategoryName,'') Category,");
            cboAccId.SQLQuery.Add("isnull(TransportMst.TransportName,'') TransportName,isnull(StationMst.CityName,'') Station,");
            cboAccId.SQLQuery.Add("isnull(AcGrpMst.AcGrpName,'') AcGrpName,isnull(AM.AgentId,0) AgentId,");
            cboAccId.SQLQuery.Add("AM.AccId, isnull(AM.CategoryId,0) CategoryId, isnull(AM.TransportId,0) TransportId,");
            cboAccId.SQLQuery.Add("isnull(AM.NewGstNo,'') NewGstNo, isnull(AM.AcGrpId,0) AcGrpId,isnull(AM.StationId,0) StationId,");
            cboAccId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr, isnull(AM.MobNo,'') MobNo,");
            cboAccId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit, isnull(AM.CrLimit,0) CrLimit, isnull(AM.BlackList,'') BlackList,");
            cboAccId.SQLQuery.Add("isnull(AM.DiscPer,0) DiscPer,isnull(AM.Interest,0) Interest,");
            cboAccId.SQLQuery.Add("isnull(AM.IsDnd,'') IsDnd, isnull(AM.AccType,'') AccType,isnull(AM.CategoryType,'') CategoryType,");
            cboAccId.SQLQuery.Add("isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range");
            cboAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            cboAccId.SQLQuery.Add("left join CurrDb.AcGrpMst on AcGrpMst.AcGrpId = AM.AcGrpId");
            cboAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            cboAccId.SQLQuery.Add("left join CurrDb.AccMst AgentMst on AgentMst.AccId = AM.AgentId");
            cboAccId.SQLQuery.Add("left join CurrDb.CategoryMst on CategoryMst.CategoryId = AM.CategoryId");
            cboAccId.SQLQuery.Add("left join CurrDb.TransportMst on TransportMst.TransportId = AM.TransportId");
            cboAccId.SQLQuery.Add("left join CurrDb.CityMst StationMst on StationMst.CityId = AM.StationId");
            cboAccId.SQLQuery.Add("left join CurrDb.StateMst StateMst on StateMst.StateId = AM.StateId");
            cboAccId.SQLQuery.Add("where AM.AccType In ('COMMON','SALES','PURCHASE','CASH')");
            cboAccId.SQLQuery.Add("order by AM.AccName");
            cboAccId.TabIndex = 3;
            cboAccId.Tag = "CUSTOMER";
            cboAccId.ValueMember = "AccId";
            cboAccId.SelectedIndexChanged += new System.EventHandler(cboAccId_SelectedIndexChanged);
            cboAccId.Enter += new System.EventHandler(cboAccId_Enter);
            cboAccId.KeyUp += new KeyEventHandler(cboAccId_KeyUp);
            cboAccId.Validating += new System.ComponentModel.CancelEventHandler(cboAccId_Validating);
            cboAccId.Validated += new System.EventHandler(cboAccId_Validated);
            // 
            // txtRemarks
            // 
            txtRemarks.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            txtRemarks.BackColor = System.Drawing.Color.White;
            txtRemarks.Charactercasing = CharacterCasing.Upper;
            txtRemarks.CharacterCasing = CharacterCasing.Upper;
            txtRemarks.DataType = Liabrary.enumDataType.Text;
            txtRemarks.DisplayFormat = "";
            txtRemarks.Font = new System.Drawing.Font("Verdana", 9.75F);
            txtRemarks.Location = new System.Drawing.Point(570, 591);
            txtRemarks.Margin = new Padding(4);
            txtRemarks.MaxLength = 50;
            txtRemarks.Name = "txtRemarks";
            txtRemarks.Size = new System.Drawing.Size(311, 27);
            txtRemarks.TabIndex = 31;
            txtRemarks.ToolTip = "";
            txtRemarks.KeyDown += new KeyEventHandler(txtRemarks_KeyDown);
            // 
            // zalverioLabel3
            // 
            zalverioLabel3.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            zalverioLabel3.AutoSize = true;
            zalverioLabel3.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel3.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel3.Location = new System.Drawing.Point(478, 598);
            zalverioLabel3.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel3.Name = "zalverioLabel3";
            zalverioLabel3.Size = new System.Drawing.Size(80, 17);
            zalverioLabel3.TabIndex = 11;
            zalverioLabel3.Text = "Remarks :";
            // 
            // grdPurc
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Gainsboro;
            grdPurc.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            grdPurc.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            grdPurc.BackgroundColor = System.Drawing.Color.White;
            grdPurc.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 8.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            grdPurc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            grdPurc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdPurc.Columns.AddRange(new DataGridViewColumn[] {this.ColSrNo, this.ColItemCode, this.ColItemId, this.ColScreenId, this.ColItemSubGrpId, this.ColLotId, this.ColExpDt, 
            this.ColPkgDt, this.colPCase, this.ColBox, this.ColPcs, this.ColNetPcs, this.ColFCase, this.ColFBox, this.ColFPcs, this.ColFNetPcs, this.ColMstRate, 
            this.ColPackPer, this.ColRate, this.ColPRate, this.ColMrp, this.ColNMrpPer, this.ColNMrp, this.ColRateApp, this.ColType, this.colAmt, this.ColPTR, 
            this.ColPTS, this.ColDiscPer, this.ColDiscAmt, this.ColDisc1Per, this.ColDisc1Amt, this.ColDisc2Per, this.ColDisc2Amt, this.ColVatPer, 
            this.ColVatAmt, this.ColCessPer, this.ColCessAmt, this.ColSGstPer, this.ColSGstAmt, this.ColCGstPer, this.ColCGstAmt, this.ColIGstPer, 
            this.ColIGstAmt, this.ColGAmt, this.ColRemarks, this.ColGstGAmt, this.ColFSGstPer, this.ColFSGstAmt, this.ColFCGstPer, this.ColFCGstAmt, 
            this.ColFIGstPer, this.ColFIGstAmt, this.ColFGstGAmt, this.ColVatGAmt, this.ColRatePerUnit, this.ColSchemeItemDetId, this.ColItemGrpId});
            grdPurc.ColumnToSkip = -1;
            grdPurc.EnableHeadersVisualStyles = false;
            grdPurc.Fields_TO_Display = (List<string>)(resources.GetObject("grdPurc.Fields_TO_Display"));
            grdPurc.Fields_TO_SubDisplay = (List<string>)(resources.GetObject("grdPurc.Fields_TO_SubDisplay"));
            grdPurc.Fields_TO_Update = (List<string>)(resources.GetObject("grdPurc.Fields_TO_Update"));
            grdPurc.FooterTotal = false;
            grdPurc.GridColor = System.Drawing.Color.Blue;
            grdPurc.Location = new System.Drawing.Point(12, 167);
            grdPurc.Margin = new Padding(4);
            grdPurc.Method_For_List = "";
            grdPurc.Method_For_SubList = "";
            grdPurc.Name = "grdPurc";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            grdPurc.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            grdPurc.RowHeadersWidth = 30;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            grdPurc.RowsDefaultCellStyle = dataGridViewCellStyle5;
            grdPurc.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            grdPurc.SelectionList_Width = 0;
            grdPurc.Size = new System.Drawing.Size(1138, 196);
            grdPurc.SubParameters = (List<object>)(resources.GetObject("grdPurc.SubParameters"));
            grdPurc.TabIndex = 17;
            grdPurc.TabOnEnterKey = true;
            grdPurc.CellEnter += new DataGridViewCellEventHandler(grdPurc_CellEnter);
            grdPurc.CellFormatting += new DataGridViewCellFormattingEventHandler(grdPurc_CellFormatting);
            grdPurc.CellValidated += new DataGridViewCellEventHandler(grdPurc_CellValidated);
            grdPurc.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(grdPurc_EditingControlShowing);
            grdPurc.UserDeletingRow += new DataGridViewRowCancelEventHandler(grdPurc_UserDeletingRow);
            grdPurc.KeyDown += new KeyEventHandler(grdPurc_KeyDown);
            grdPurc.KeyPress += new KeyPressEventHandler(grdPurc_KeyPress);
            // 
            // cboAgentId
            // 
            cboAgentId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboAgentId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboAgentId.BackColor = System.Drawing.Color.White;
            cboAgentId.ColsToDisp = 1;
            cboAgentId.Database = Liabrary.enumDatabase.CurrDb;
            cboAgentId.DisplayMember = "AgentName";
            cboAgentId.DrawMode = DrawMode.OwnerDrawVariable;
            cboAgentId.EntityName = "AccMst";
            cboAgentId.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboAgentId.FormattingEnabled = true;
            cboAgentId.FormName_WithDll = "Liabrary.frmAgentMst";
            cboAgentId.Location = new System.Drawing.Point(118, 133);
            cboAgentId.Margin = new Padding(4);
            cboAgentId.Name = "cboAgentId";
            cboAgentId.Size = new System.Drawing.Size(305, 28);
            cboAgentId.SQLQuery.Add("select  AccName as AgentName, isnull(AccMst.MobNo,'') MobNo,");
            cboAgentId.SQLQuery.Add("isnull(AccMst.IsDnd,'') IsDnd, AccId AgentId");
            cboAgentId.SQLQuery.Add("from CurrDb.AccMst");
            cboAgentId.SQLQuery.Add("where AccType = 'AGENT'");
            cboAgentId.SQLQuery.Add("order by AccName");
            cboAgentId.TabIndex = 5;
            cboAgentId.ValueMember = "AgentId";
            // 
            // zalverioLabel4
            // 
            zalverioLabel4.AutoSize = true;
            zalverioLabel4.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel4.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel4.Location = new System.Drawing.Point(51, 139);
            zalverioLabel4.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel4.Name = "zalverioLabel4";
            zalverioLabel4.Size = new System.Drawing.Size(61, 17);
            zalverioLabel4.TabIndex = 14;
            zalverioLabel4.Text = "Agent :";
            // 
            // zalverioLabel7
            // 
            zalverioLabel7.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            zalverioLabel7.AutoSize = true;
            zalverioLabel7.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel7.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel7.Location = new System.Drawing.Point(975, 43);
            zalverioLabel7.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel7.Name = "zalverioLabel7";
            zalverioLabel7.Size = new System.Drawing.Size(52, 17);
            zalverioLabel7.TabIndex = 7;
            zalverioLabel7.Text = "&Date :";
            // 
            // txtChlDt
            // 
            txtChlDt.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            txtChlDt.BackColor = System.Drawing.Color.White;
            txtChlDt.DataType = Liabrary.enumDataType.Date;
            txtChlDt.DisplayFormat = "dd/MM/yyyy";
            txtChlDt.Font = new System.Drawing.Font("Consolas", 9.75F);
            txtChlDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            txtChlDt.Location = new System.Drawing.Point(1034, 38);
            txtChlDt.Margin = new Padding(4);
            txtChlDt.Mask = "00/00/0000";
            txtChlDt.Mendatory = true;
            txtChlDt.Name = "txtChlDt";
            txtChlDt.Size = new System.Drawing.Size(116, 27);
            txtChlDt.TabIndex = 12;
            txtChlDt.Enter += new System.EventHandler(txtChlDt_Enter);
            txtChlDt.Validating += new System.ComponentModel.CancelEventHandler(txtChlDt_Validating);
            // 
            // txtChlNo
            // 
            txtChlNo.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            txtChlNo.BackColor = System.Drawing.Color.White;
            txtChlNo.Charactercasing = CharacterCasing.Upper;
            txtChlNo.CharacterCasing = CharacterCasing.Upper;
            txtChlNo.DataType = Liabrary.enumDataType.Numeric;
            txtChlNo.DisplayFormat = "N0";
            txtChlNo.Font = new System.Drawing.Font("Consolas", 9.75F);
            txtChlNo.Location = new System.Drawing.Point(885, 38);
            txtChlNo.Margin = new Padding(4);
            txtChlNo.MaxLength = 20;
            txtChlNo.Name = "txtChlNo";
            txtChlNo.Size = new System.Drawing.Size(80, 27);
            txtChlNo.TabIndex = 11;
            txtChlNo.TextAlign = HorizontalAlignment.Right;
            txtChlNo.ToolTip = "";
            txtChlNo.Enter += new System.EventHandler(txtChlNo_Enter);
            txtChlNo.Validating += new System.ComponentModel.CancelEventHandler(txtChlNo_Validating);
            // 
            // zalverioLabel8
            // 
            zalverioLabel8.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            zalverioLabel8.AutoSize = true;
            zalverioLabel8.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel8.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel8.Location = new System.Drawing.Point(741, 44);
            zalverioLabel8.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel8.Name = "zalverioLabel8";
            zalverioLabel8.Size = new System.Drawing.Size(98, 17);
            zalverioLabel8.TabIndex = 5;
            zalverioLabel8.Text = "Challan No. :";
            // 
            // cboBookId
            // 
            cboBookId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboBookId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboBookId.BackColor = System.Drawing.Color.White;
            cboBookId.ColsToDisp = 1;
            cboBookId.Database = Liabrary.enumDatabase.CurrDb;
            cboBookId.DisplayMember = "BookName";
            cboBookId.DrawMode = DrawMode.OwnerDrawVariable;
            cboBookId.EntityName = "AccMst";
            cboBookId.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboBookId.FormattingEnabled = true;
            cboBookId.FormName_WithDll = "Liabrary.frmAccount";
            cboBookId.Location = new System.Drawing.Point(118, 3);
            cboBookId.Margin = new Padding(4);
            cboBookId.Name = "cboBookId";
            cboBookId.Size = new System.Drawing.Size(305, 28);
            cboBookId.SQLQuery.Add("select  AM.AccName as BookName,AM.AccId as BookId,");
            cboBookId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,'') CurCrDr,");
            cboBookId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,");
            cboBookId.SQLQuery.Add("isnull(AM.BookChr,'') BookChr,isnull(AM.TaxType,'') TaxType");
            cboBookId.SQLQuery.Add("from CurrDb.AccMst AM");
            cboBookId.SQLQuery.Add("where AM.AccType = 'SALES BOOK'");
            cboBookId.SQLQuery.Add("order by AM.AccName");
            cboBookId.TabIndex = 1;
            cboBookId.Tag = "SALES BOOK";
            cboBookId.ValueMember = "BookId";
            cboBookId.Validated += new System.EventHandler(cboBookId_Validated);
            // 
            // zalverioLabel11
            // 
            zalverioLabel11.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel11.AutoSize = true;
            zalverioLabel11.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel11.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel11.Location = new System.Drawing.Point(48, 501);
            zalverioLabel11.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel11.Name = "zalverioLabel11";
            zalverioLabel11.Size = new System.Drawing.Size(88, 17);
            zalverioLabel11.TabIndex = 37;
            zalverioLabel11.Text = "Local/Ogs :";
            // 
            // zalverioLabel17
            // 
            zalverioLabel17.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel17.AutoSize = true;
            zalverioLabel17.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel17.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel17.Location = new System.Drawing.Point(50, 403);
            zalverioLabel17.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel17.Name = "zalverioLabel17";
            zalverioLabel17.Size = new System.Drawing.Size(88, 17);
            zalverioLabel17.TabIndex = 36;
            zalverioLabel17.Text = "Transport :";
            // 
            // TextAddress
            // 
            TextAddress.BackColor = System.Drawing.Color.White;
            TextAddress.Charactercasing = CharacterCasing.Upper;
            TextAddress.CharacterCasing = CharacterCasing.Upper;
            TextAddress.DataType = Liabrary.enumDataType.Text;
            TextAddress.DisplayFormat = "";
            TextAddress.Enabled = false;
            TextAddress.Font = new System.Drawing.Font("Consolas", 9.75F);
            TextAddress.Location = new System.Drawing.Point(432, 68);
            TextAddress.Margin = new Padding(4);
            TextAddress.MaxLength = 10;
            TextAddress.Multiline = true;
            TextAddress.Name = "TextAddress";
            TextAddress.Size = new System.Drawing.Size(304, 63);
            TextAddress.TabIndex = 40;
            TextAddress.TabStop = false;
            TextAddress.ToolTip = "";
            // 
            // zalverioLabel18
            // 
            zalverioLabel18.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel18.AutoSize = true;
            zalverioLabel18.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel18.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel18.Location = new System.Drawing.Point(238, 501);
            zalverioLabel18.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel18.Name = "zalverioLabel18";
            zalverioLabel18.Size = new System.Drawing.Size(74, 17);
            zalverioLabel18.TabIndex = 42;
            zalverioLabel18.Text = "SubType ";
            // 
            // cboAreaId
            // 
            cboAreaId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboAreaId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboAreaId.BackColor = System.Drawing.Color.White;
            cboAreaId.ColsToDisp = 1;
            cboAreaId.Database = Liabrary.enumDatabase.CurrDb;
            cboAreaId.DisplayMember = "AreaName";
            cboAreaId.DrawMode = DrawMode.OwnerDrawVariable;
            cboAreaId.EntityName = "AreaMst";
            cboAreaId.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboAreaId.FormattingEnabled = true;
            cboAreaId.FormName_WithDll = "Liabrary.frmAreaMst";
            cboAreaId.Location = new System.Drawing.Point(118, 35);
            cboAreaId.Margin = new Padding(4);
            cboAreaId.Name = "cboAreaId";
            cboAreaId.Size = new System.Drawing.Size(305, 28);
            cboAreaId.SQLQuery.Add("select  AreaName as AreaName,  AreaId AreaId");
            cboAreaId.SQLQuery.Add("from CurrDb.AreaMst");
            cboAreaId.SQLQuery.Add("order by AreaName");
            cboAreaId.TabIndex = 2;
            cboAreaId.ValueMember = "AreaId";
            cboAreaId.Validated += new System.EventHandler(cboAreaId_Validated);
            // 
            // zalverioLabel5
            // 
            zalverioLabel5.AutoSize = true;
            zalverioLabel5.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel5.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel5.Location = new System.Drawing.Point(59, 43);
            zalverioLabel5.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel5.Name = "zalverioLabel5";
            zalverioLabel5.Size = new System.Drawing.Size(51, 17);
            zalverioLabel5.TabIndex = 62;
            zalverioLabel5.Text = "Area :";
            // 
            // cboFromOrdChl
            // 
            cboFromOrdChl.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            cboFromOrdChl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboFromOrdChl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboFromOrdChl.BackColor = System.Drawing.Color.White;
            cboFromOrdChl.ColsToDisp = 1;
            cboFromOrdChl.Database = Liabrary.enumDatabase.CurrDb;
            cboFromOrdChl.DisplayMember = "FromOrdChl";
            cboFromOrdChl.DrawMode = DrawMode.OwnerDrawVariable;
            cboFromOrdChl.EntityName = "";
            cboFromOrdChl.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboFromOrdChl.FormattingEnabled = true;
            cboFromOrdChl.Items.AddRange(new object[] {
            "Direct",
            "Order"});
            cboFromOrdChl.Location = new System.Drawing.Point(849, 136);
            cboFromOrdChl.Margin = new Padding(4);
            cboFromOrdChl.Name = "cboFromOrdChl";
            cboFromOrdChl.Size = new System.Drawing.Size(116, 28);
            cboFromOrdChl.TabIndex = 16;
            cboFromOrdChl.ValueMember = "FromOrdChl";
            cboFromOrdChl.Leave += new System.EventHandler(cboFromOrdChl_Leave);
            // 
            // zalverioLabel27
            // 
            zalverioLabel27.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            zalverioLabel27.AutoSize = true;
            zalverioLabel27.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel27.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel27.Location = new System.Drawing.Point(783, 144);
            zalverioLabel27.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel27.Name = "zalverioLabel27";
            zalverioLabel27.Size = new System.Drawing.Size(60, 17);
            zalverioLabel27.TabIndex = 68;
            zalverioLabel27.Text = "From  :";
            // 
            // cboRdUrd
            // 
            cboRdUrd.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cboRdUrd.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboRdUrd.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboRdUrd.BackColor = System.Drawing.Color.White;
            cboRdUrd.ColsToDisp = 1;
            cboRdUrd.Database = Liabrary.enumDatabase.CurrDb;
            cboRdUrd.DisplayMember = "RdUrd";
            cboRdUrd.DrawMode = DrawMode.OwnerDrawVariable;
            cboRdUrd.EntityName = "";
            cboRdUrd.Font = new System.Drawing.Font("Verdana", 9.75F);
            cboRdUrd.FormattingEnabled = true;
            cboRdUrd.Items.AddRange(new object[] {
            "SUPPLY",
            "EXPORT",
            "JOB WORK",
            "SKD / CKD",
            "RECIPIENT NOT KNOWN",
            "FOR OWN USE",
            "EXHIBITION OR FAIRS",
            "LINES SALES",
            "OTHERS"});
            cboRdUrd.Location = new System.Drawing.Point(315, 494);
            cboRdUrd.Margin = new Padding(4);
            cboRdUrd.Name = "cboRdUrd";
            cboRdUrd.Size = new System.Drawing.Size(99, 28);
            cboRdUrd.TabIndex = 24;
            cboRdUrd.ValueMember = "RdUrd";
            // 
            // cboLocalOgs
            // 
            cboLocalOgs.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cboLocalOgs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboLocalOgs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboLocalOgs.BackColor = System.Drawing.Color.White;
            cboLocalOgs.ColsToDisp = 1;
            cboLocalOgs.Database = Liabrary.enumDatabase.CurrDb;
            cboLocalOgs.DisplayMember = "LocalOgs";
            cboLocalOgs.DrawMode = DrawMode.OwnerDrawVariable;
            cboLocalOgs.EntityName = "";
            cboLocalOgs.Font = new System.Drawing.Font("Verdana", 9.75F);
            cboLocalOgs.FormattingEnabled = true;
            cboLocalOgs.Items.AddRange(new object[] {
            "Local",
            "Ogs",
            "Export",
            "Import"});
            cboLocalOgs.Location = new System.Drawing.Point(143, 494);
            cboLocalOgs.Margin = new Padding(4);
            cboLocalOgs.Name = "cboLocalOgs";
            cboLocalOgs.Size = new System.Drawing.Size(88, 28);
            cboLocalOgs.TabIndex = 23;
            cboLocalOgs.ValueMember = "LocalOgs";
            // 
            // cboTransportId
            // 
            cboTransportId.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cboTransportId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboTransportId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboTransportId.BackColor = System.Drawing.Color.White;
            cboTransportId.ColsToDisp = 1;
            cboTransportId.Database = Liabrary.enumDatabase.CurrDb;
            cboTransportId.DisplayMember = "TransportName";
            cboTransportId.DrawMode = DrawMode.OwnerDrawVariable;
            cboTransportId.EntityName = "TransportMst";
            cboTransportId.Font = new System.Drawing.Font("Verdana", 9.75F);
            cboTransportId.FormattingEnabled = true;
            cboTransportId.FormName_WithDll = "Liabrary.frmTransport";
            cboTransportId.Location = new System.Drawing.Point(143, 398);
            cboTransportId.Margin = new Padding(4);
            cboTransportId.Name = "cboTransportId";
            cboTransportId.Size = new System.Drawing.Size(273, 28);
            cboTransportId.SQLQuery.Add("select  TransportName,  TransportId ");
            cboTransportId.SQLQuery.Add("from CurrDb.TransportMst");
            cboTransportId.SQLQuery.Add("order by TransportName");
            cboTransportId.TabIndex = 18;
            cboTransportId.ValueMember = "TransportId";
            // 
            // cboDAccId
            // 
            cboDAccId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboDAccId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboDAccId.BackColor = System.Drawing.Color.White;
            cboDAccId.ColsToDisp = 1;
            cboDAccId.Database = Liabrary.enumDatabase.CurrDb;
            cboDAccId.DisplayMember = "DelName";
            cboDAccId.DrawMode = DrawMode.OwnerDrawVariable;
            cboDAccId.EntityName = "AccMst";
            cboDAccId.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboDAccId.FormattingEnabled = true;
            cboDAccId.FormName_WithDll = "Liabrary.frmAccount";
            cboDAccId.Location = new System.Drawing.Point(118, 101);
            cboDAccId.Margin = new Padding(4);
            cboDAccId.Name = "cboDAccId";
            cboDAccId.Size = new System.Drawing.Size(305, 28);
            cboDAccId.SQLQuery.Add("select  AM.AccName DelName,  AM.BlockNo,AM.Street,AM.LandMark,CM.CityName,");
            cboDAccId.SQLQuery.Add("isnull(AgentMst.AccName,'') AgentName,isnull(CategoryMst.CategoryName,'') Category,");
            cboDAccId.SQLQuery.Add("isnull(TransportMst.TransportName,'') TransportName,isnull(StationMst.CityName,'') Station,");
            cboDAccId.SQLQuery.Add("isnull(StateMst.StateName,'') StateName,isnull(AM.Range,'') Range,");
            cboDAccId.SQLQuery.Add("AM.AccId as DAccId,isnull(AM.TransportId,0) TransportId,isnull(StationMst.CityId,0) StationId");
            cboDAccId.SQLQuery.Add("from CurrDb.AccMst AM");
            cboDAccId.SQLQuery.Add("left join CurrDb.CityMst CM on AM.CityId = CM.CityId");
            cboDAccId.SQLQuery.Add("left join CurrDb.AccMst AgentMst on AgentMst.AccId = AM.AgentId");
            cboDAccId.SQLQuery.Add("left join CurrDb.CategoryMst on CategoryMst.CategoryId = AM.CategoryId");
            cboDAccId.SQLQuery.Add("left join CurrDb.TransportMst on TransportMst.TransportId = AM.TransportId");
            cboDAccId.SQLQuery.Add("left join CurrDb.CityMst StationMst on StationMst.CityId = AM.StationId");
            cboDAccId.SQLQuery.Add("left join CurrDb.StateMst on StateMst.StateId = AM.StateId");
            cboDAccId.SQLQuery.Add("where AM.AccType  In ('COMMON','SALES','PURCHASE','CASH')");
            cboDAccId.SQLQuery.Add("order by AM.AccName");
            cboDAccId.TabIndex = 4;
            cboDAccId.Tag = "SUPPLIER";
            cboDAccId.ValueMember = "DAccId";
            cboDAccId.SelectedIndexChanged += new System.EventHandler(cboDAccId_SelectedIndexChanged);
            cboDAccId.KeyUp += new KeyEventHandler(cboDAccId_KeyUp);
            cboDAccId.Validated += new System.EventHandler(cboDAccId_Validated);
            // 
            // zalverioLabel36
            // 
            zalverioLabel36.AutoSize = true;
            zalverioLabel36.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel36.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel36.Location = new System.Drawing.Point(9, 106);
            zalverioLabel36.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel36.Name = "zalverioLabel36";
            zalverioLabel36.Size = new System.Drawing.Size(94, 17);
            zalverioLabel36.TabIndex = 79;
            zalverioLabel36.Text = "Delivery.To :";
            // 
            // cboTaxType
            // 
            cboTaxType.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            cboTaxType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboTaxType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboTaxType.BackColor = System.Drawing.Color.White;
            cboTaxType.ColsToDisp = 1;
            cboTaxType.Database = Liabrary.enumDatabase.CurrDb;
            cboTaxType.DisplayMember = "TaxType";
            cboTaxType.DrawMode = DrawMode.OwnerDrawVariable;
            cboTaxType.EntityName = "";
            cboTaxType.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboTaxType.FormattingEnabled = true;
            cboTaxType.Items.AddRange(new object[] {
            "TAX INVOICE",
            "BILL OF SUPPLY",
            "BILL OF ENTRY",
            "CHALLAN",
            "CREDIT NOTE",
            "OTHERS"});
            cboTaxType.Location = new System.Drawing.Point(850, 4);
            cboTaxType.Margin = new Padding(4);
            cboTaxType.Name = "cboTaxType";
            cboTaxType.Size = new System.Drawing.Size(116, 28);
            cboTaxType.TabIndex = 9;
            cboTaxType.ValueMember = "TaxType";
            // 
            // zalverioLabel19
            // 
            zalverioLabel19.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            zalverioLabel19.AutoSize = true;
            zalverioLabel19.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel19.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel19.Location = new System.Drawing.Point(757, 12);
            zalverioLabel19.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel19.Name = "zalverioLabel19";
            zalverioLabel19.Size = new System.Drawing.Size(81, 17);
            zalverioLabel19.TabIndex = 81;
            zalverioLabel19.Text = "TaxType  :";
            // 
            // txtChlChr
            // 
            txtChlChr.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            txtChlChr.BackColor = System.Drawing.Color.White;
            txtChlChr.Charactercasing = CharacterCasing.Upper;
            txtChlChr.CharacterCasing = CharacterCasing.Upper;
            txtChlChr.DataType = Liabrary.enumDataType.Text;
            txtChlChr.DisplayFormat = "";
            txtChlChr.Font = new System.Drawing.Font("Consolas", 9.75F);
            txtChlChr.Location = new System.Drawing.Point(849, 38);
            txtChlChr.Margin = new Padding(4);
            txtChlChr.MaxLength = 3;
            txtChlChr.Name = "txtChlChr";
            txtChlChr.Size = new System.Drawing.Size(25, 27);
            txtChlChr.TabIndex = 10;
            txtChlChr.ToolTip = "";
            txtChlChr.Enter += new System.EventHandler(txtChlChr_Enter);
            txtChlChr.Validating += new System.ComponentModel.CancelEventHandler(txtInvChr_Validating);
            // 
            // zalverioLabel35
            // 
            zalverioLabel35.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel35.AutoSize = true;
            zalverioLabel35.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel35.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel35.Location = new System.Drawing.Point(459, 433);
            zalverioLabel35.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel35.Name = "zalverioLabel35";
            zalverioLabel35.Size = new System.Drawing.Size(66, 17);
            zalverioLabel35.TabIndex = 88;
            zalverioLabel35.Text = "&LrDate :";
            // 
            // txtLrDt
            // 
            txtLrDt.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txtLrDt.BackColor = System.Drawing.Color.White;
            txtLrDt.DataType = Liabrary.enumDataType.Date;
            txtLrDt.DisplayFormat = "dd/MM/yyyy";
            txtLrDt.Font = new System.Drawing.Font("Verdana", 9.75F);
            txtLrDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            txtLrDt.Location = new System.Drawing.Point(531, 429);
            txtLrDt.Margin = new Padding(4);
            txtLrDt.Mask = "00/00/0000";
            txtLrDt.Name = "txtLrDt";
            txtLrDt.Size = new System.Drawing.Size(124, 27);
            txtLrDt.TabIndex = 20;
            // 
            // txtLrNo
            // 
            txtLrNo.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txtLrNo.BackColor = System.Drawing.Color.White;
            txtLrNo.Charactercasing = CharacterCasing.Upper;
            txtLrNo.CharacterCasing = CharacterCasing.Upper;
            txtLrNo.DataType = Liabrary.enumDataType.Text;
            txtLrNo.DisplayFormat = "";
            txtLrNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            txtLrNo.Location = new System.Drawing.Point(143, 430);
            txtLrNo.Margin = new Padding(4);
            txtLrNo.MaxLength = 50;
            txtLrNo.Name = "txtLrNo";
            txtLrNo.Size = new System.Drawing.Size(273, 27);
            txtLrNo.TabIndex = 19;
            txtLrNo.ToolTip = "";
            // 
            // zalverioLabel25
            // 
            zalverioLabel25.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel25.AutoSize = true;
            zalverioLabel25.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel25.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel25.Location = new System.Drawing.Point(86, 435);
            zalverioLabel25.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel25.Name = "zalverioLabel25";
            zalverioLabel25.Size = new System.Drawing.Size(52, 17);
            zalverioLabel25.TabIndex = 87;
            zalverioLabel25.Text = "LrNo :";
            // 
            // txtOrderNo
            // 
            txtOrderNo.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            txtOrderNo.BackColor = System.Drawing.Color.White;
            txtOrderNo.Charactercasing = CharacterCasing.Upper;
            txtOrderNo.CharacterCasing = CharacterCasing.Upper;
            txtOrderNo.DataType = Liabrary.enumDataType.Text;
            txtOrderNo.DisplayFormat = "";
            txtOrderNo.Font = new System.Drawing.Font("Consolas", 9.75F);
            txtOrderNo.Location = new System.Drawing.Point(849, 103);
            txtOrderNo.Margin = new Padding(4);
            txtOrderNo.MaxLength = 50;
            txtOrderNo.Name = "txtOrderNo";
            txtOrderNo.Size = new System.Drawing.Size(300, 27);
            txtOrderNo.TabIndex = 14;
            txtOrderNo.ToolTip = "";
            // 
            // zalverioLabel6
            // 
            zalverioLabel6.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            zalverioLabel6.AutoSize = true;
            zalverioLabel6.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel6.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel6.Location = new System.Drawing.Point(764, 111);
            zalverioLabel6.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel6.Name = "zalverioLabel6";
            zalverioLabel6.Size = new System.Drawing.Size(78, 17);
            zalverioLabel6.TabIndex = 89;
            zalverioLabel6.Text = "OrderNo :";
            // 
            // cboStationId
            // 
            cboStationId.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cboStationId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboStationId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboStationId.BackColor = System.Drawing.Color.White;
            cboStationId.ColsToDisp = 1;
            cboStationId.Database = Liabrary.enumDatabase.CurrDb;
            cboStationId.DisplayMember = "CityName";
            cboStationId.DrawMode = DrawMode.OwnerDrawVariable;
            cboStationId.EntityName = "CityMst";
            cboStationId.Font = new System.Drawing.Font("Verdana", 9.75F);
            cboStationId.FormattingEnabled = true;
            cboStationId.FormName_WithDll = "Liabrary.frmCityMst";
            cboStationId.Location = new System.Drawing.Point(143, 462);
            cboStationId.Margin = new Padding(4);
            cboStationId.Name = "cboStationId";
            cboStationId.Size = new System.Drawing.Size(273, 28);
            cboStationId.SQLQuery.Add("select  CityName ,  isnull(CityId,0)  StationId ");
            cboStationId.SQLQuery.Add("from CurrDb.CityMst");
            cboStationId.SQLQuery.Add("order by CityName ");
            cboStationId.TabIndex = 21;
            cboStationId.ValueMember = "StationId";
            // 
            // zalverioLabel9
            // 
            zalverioLabel9.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel9.AutoSize = true;
            zalverioLabel9.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel9.Font = new System.Drawing.Font("Verdana", 9.75F);
            zalverioLabel9.Location = new System.Drawing.Point(415, 466);
            zalverioLabel9.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel9.Name = "zalverioLabel9";
            zalverioLabel9.Size = new System.Drawing.Size(109, 20);
            zalverioLabel9.TabIndex = 91;
            zalverioLabel9.Text = "To Station :";
            // 
            // cboVehicleId
            // 
            cboVehicleId.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cboVehicleId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboVehicleId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboVehicleId.BackColor = System.Drawing.Color.White;
            cboVehicleId.ColsToDisp = 1;
            cboVehicleId.Database = Liabrary.enumDatabase.CurrDb;
            cboVehicleId.DisplayMember = "VehicleNumber";
            cboVehicleId.DrawMode = DrawMode.OwnerDrawVariable;
            cboVehicleId.EntityName = "VehicleMst";
            cboVehicleId.Font = new System.Drawing.Font("Verdana", 9.75F);
            cboVehicleId.FormattingEnabled = true;
            cboVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
            cboVehicleId.Location = new System.Drawing.Point(143, 527);
            cboVehicleId.Margin = new Padding(4);
            cboVehicleId.Name = "cboVehicleId";
            cboVehicleId.Size = new System.Drawing.Size(271, 28);
            cboVehicleId.SQLQuery.Add("select  isnull(VehicleMst.VehicleNumber,'') VehicleNumber ,  ");
            cboVehicleId.SQLQuery.Add("isnull(VehicleMst.DriverId,0) DriverId, isnull(VehicleMst.VehicleId,0)  VehicleId ");
            cboVehicleId.SQLQuery.Add("from CurrDb.VehicleMst");
            cboVehicleId.SQLQuery.Add("order by isnull(VehicleNumber ,'')");
            cboVehicleId.TabIndex = 25;
            cboVehicleId.ValueMember = "VehicleId";
            cboVehicleId.Validated += new System.EventHandler(cboVehicleId_Validated);
            // 
            // zalverioLabel10
            // 
            zalverioLabel10.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel10.AutoSize = true;
            zalverioLabel10.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel10.Font = new System.Drawing.Font("Verdana", 9.75F);
            zalverioLabel10.Location = new System.Drawing.Point(57, 532);
            zalverioLabel10.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel10.Name = "zalverioLabel10";
            zalverioLabel10.Size = new System.Drawing.Size(84, 20);
            zalverioLabel10.TabIndex = 93;
            zalverioLabel10.Text = "Vehicle :";
            // 
            // cboTStationId
            // 
            cboTStationId.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cboTStationId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboTStationId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboTStationId.BackColor = System.Drawing.Color.White;
            cboTStationId.ColsToDisp = 1;
            cboTStationId.Database = Liabrary.enumDatabase.CurrDb;
            cboTStationId.DisplayMember = "CityName";
            cboTStationId.DrawMode = DrawMode.OwnerDrawVariable;
            cboTStationId.EntityName = "CityMst";
            cboTStationId.Font = new System.Drawing.Font("Verdana", 9.75F);
            cboTStationId.FormattingEnabled = true;
            cboTStationId.FormName_WithDll = "Liabrary.frmCityMst";
            cboTStationId.Location = new System.Drawing.Point(531, 462);
            cboTStationId.Margin = new Padding(4);
            cboTStationId.Name = "cboTStationId";
            cboTStationId.Size = new System.Drawing.Size(124, 28);
            cboTStationId.SQLQuery.Add("select  CityName ,  isnull(CityId,0)  TStationId ");
            cboTStationId.SQLQuery.Add("from CurrDb.CityMst");
            cboTStationId.SQLQuery.Add("order by CityName ");
            cboTStationId.TabIndex = 22;
            cboTStationId.ValueMember = "TStationId";
            // 
            // zalverioLabel13
            // 
            zalverioLabel13.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel13.AutoSize = true;
            zalverioLabel13.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel13.Font = new System.Drawing.Font("Verdana", 9.75F);
            zalverioLabel13.Location = new System.Drawing.Point(6, 467);
            zalverioLabel13.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel13.Name = "zalverioLabel13";
            zalverioLabel13.Size = new System.Drawing.Size(135, 20);
            zalverioLabel13.TabIndex = 95;
            zalverioLabel13.Text = "From Station :";
            // 
            // cboHasteId
            // 
            cboHasteId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboHasteId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboHasteId.BackColor = System.Drawing.Color.White;
            cboHasteId.ColsToDisp = 1;
            cboHasteId.Database = Liabrary.enumDatabase.CurrDb;
            cboHasteId.DisplayMember = "HasteName";
            cboHasteId.DrawMode = DrawMode.OwnerDrawVariable;
            cboHasteId.EntityName = "HasteMst";
            cboHasteId.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboHasteId.FormattingEnabled = true;
            cboHasteId.FormName_WithDll = "Liabrary.frmHasteMst";
            cboHasteId.Location = new System.Drawing.Point(535, 133);
            cboHasteId.Margin = new Padding(4);
            cboHasteId.Name = "cboHasteId";
            cboHasteId.Size = new System.Drawing.Size(201, 28);
            cboHasteId.SQLQuery.Add("select  HasteName ,  isnull(HasteId,0)  HasteId ");
            cboHasteId.SQLQuery.Add("from CurrDb.HasteMst");
            cboHasteId.SQLQuery.Add("order by HasteName ");
            cboHasteId.TabIndex = 6;
            cboHasteId.ValueMember = "HasteId";
            // 
            // zalverioLabel14
            // 
            zalverioLabel14.AutoSize = true;
            zalverioLabel14.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel14.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel14.Location = new System.Drawing.Point(472, 139);
            zalverioLabel14.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel14.Name = "zalverioLabel14";
            zalverioLabel14.Size = new System.Drawing.Size(59, 17);
            zalverioLabel14.TabIndex = 97;
            zalverioLabel14.Text = "Haste :";
            // 
            // txtCurrencyRate
            // 
            txtCurrencyRate.BackColor = System.Drawing.Color.White;
            txtCurrencyRate.Charactercasing = CharacterCasing.Upper;
            txtCurrencyRate.CharacterCasing = CharacterCasing.Upper;
            txtCurrencyRate.DataType = Liabrary.enumDataType.Numeric;
            txtCurrencyRate.DisplayFormat = "N2";
            txtCurrencyRate.Font = new System.Drawing.Font("Consolas", 9.75F);
            txtCurrencyRate.Location = new System.Drawing.Point(535, 37);
            txtCurrencyRate.Margin = new Padding(4);
            txtCurrencyRate.MaxLength = 9;
            txtCurrencyRate.Name = "txtCurrencyRate";
            txtCurrencyRate.Size = new System.Drawing.Size(118, 27);
            txtCurrencyRate.TabIndex = 8;
            txtCurrencyRate.TextAlign = HorizontalAlignment.Right;
            txtCurrencyRate.ToolTip = "";
            // 
            // lblCurrencyRate
            // 
            lblCurrencyRate.AutoSize = true;
            lblCurrencyRate.BackColor = System.Drawing.Color.Transparent;
            lblCurrencyRate.Font = new System.Drawing.Font("Verdana", 9.75F);
            lblCurrencyRate.Location = new System.Drawing.Point(469, 38);
            lblCurrencyRate.Margin = new Padding(4, 0, 4, 0);
            lblCurrencyRate.Name = "lblCurrencyRate";
            lblCurrencyRate.Size = new System.Drawing.Size(62, 20);
            lblCurrencyRate.TabIndex = 134;
            lblCurrencyRate.Text = "Rate :";
            // 
            // cboCurrencyId
            // 
            cboCurrencyId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboCurrencyId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboCurrencyId.BackColor = System.Drawing.Color.White;
            cboCurrencyId.ColsToDisp = 1;
            cboCurrencyId.Database = Liabrary.enumDatabase.CurrDb;
            cboCurrencyId.DisplayMember = "CurrencyName";
            cboCurrencyId.DrawMode = DrawMode.OwnerDrawVariable;
            cboCurrencyId.EntityName = "CurrencyMst";
            cboCurrencyId.Font = new System.Drawing.Font("Consolas", 9.75F);
            cboCurrencyId.FormattingEnabled = true;
            cboCurrencyId.FormName_WithDll = "Liabrary.frmCurrencyMst";
            cboCurrencyId.Location = new System.Drawing.Point(535, 4);
            cboCurrencyId.Margin = new Padding(4);
            cboCurrencyId.Name = "cboCurrencyId";
            cboCurrencyId.Size = new System.Drawing.Size(118, 28);
            cboCurrencyId.SQLQuery.Add("select  CurrencyName,  CurrencyId ");
            cboCurrencyId.SQLQuery.Add("from CurrDb.CurrencyMst");
            cboCurrencyId.SQLQuery.Add("order by CurrencyName");
            cboCurrencyId.TabIndex = 7;
            cboCurrencyId.ValueMember = "CurrencyId";
            cboCurrencyId.SelectedIndexChanged += new System.EventHandler(cboCurrencyId_SelectedIndexChanged);
            // 
            // lblCurrency
            // 
            lblCurrency.AutoSize = true;
            lblCurrency.BackColor = System.Drawing.Color.Transparent;
            lblCurrency.Font = new System.Drawing.Font("Verdana", 9.75F);
            lblCurrency.Location = new System.Drawing.Point(431, 7);
            lblCurrency.Margin = new Padding(4, 0, 4, 0);
            lblCurrency.Name = "lblCurrency";
            lblCurrency.Size = new System.Drawing.Size(100, 20);
            lblCurrency.TabIndex = 133;
            lblCurrency.Text = "Currency :";
            // 
            // txtCurrencyAmt
            // 
            txtCurrencyAmt.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txtCurrencyAmt.BackColor = System.Drawing.Color.White;
            txtCurrencyAmt.Charactercasing = CharacterCasing.Upper;
            txtCurrencyAmt.CharacterCasing = CharacterCasing.Upper;
            txtCurrencyAmt.DataType = Liabrary.enumDataType.Numeric;
            txtCurrencyAmt.DisplayFormat = "N2";
            txtCurrencyAmt.Font = new System.Drawing.Font("Verdana", 9.75F);
            txtCurrencyAmt.Location = new System.Drawing.Point(531, 398);
            txtCurrencyAmt.Margin = new Padding(4);
            txtCurrencyAmt.MaxLength = 9;
            txtCurrencyAmt.Name = "txtCurrencyAmt";
            txtCurrencyAmt.Size = new System.Drawing.Size(124, 27);
            txtCurrencyAmt.TabIndex = 135;
            txtCurrencyAmt.TabStop = false;
            txtCurrencyAmt.TextAlign = HorizontalAlignment.Right;
            txtCurrencyAmt.ToolTip = "";
            // 
            // lblCurrencyAmt
            // 
            lblCurrencyAmt.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            lblCurrencyAmt.AutoSize = true;
            lblCurrencyAmt.BackColor = System.Drawing.Color.Transparent;
            lblCurrencyAmt.Font = new System.Drawing.Font("Verdana", 9.75F);
            lblCurrencyAmt.Location = new System.Drawing.Point(432, 401);
            lblCurrencyAmt.Margin = new Padding(4, 0, 4, 0);
            lblCurrencyAmt.Name = "lblCurrencyAmt";
            lblCurrencyAmt.Size = new System.Drawing.Size(100, 20);
            lblCurrencyAmt.TabIndex = 136;
            lblCurrencyAmt.Text = "Curr.Amt :";
            // 
            // zalverioLabel45
            // 
            zalverioLabel45.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel45.AutoSize = true;
            zalverioLabel45.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel45.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel45.Location = new System.Drawing.Point(462, 535);
            zalverioLabel45.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel45.Name = "zalverioLabel45";
            zalverioLabel45.Size = new System.Drawing.Size(61, 17);
            zalverioLabel45.TabIndex = 142;
            zalverioLabel45.Text = "Driver :";
            // 
            // cboDriverId
            // 
            cboDriverId.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            cboDriverId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboDriverId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboDriverId.BackColor = System.Drawing.Color.White;
            cboDriverId.ColsToDisp = 1;
            cboDriverId.Database = Liabrary.enumDatabase.CurrDb;
            cboDriverId.DisplayMember = "DriverName";
            cboDriverId.DrawMode = DrawMode.OwnerDrawVariable;
            cboDriverId.EntityName = "DriverMst";
            cboDriverId.Font = new System.Drawing.Font("Verdana", 9.75F);
            cboDriverId.FormattingEnabled = true;
            cboDriverId.FormName_WithDll = "Liabrary.frmDriverMst";
            cboDriverId.Location = new System.Drawing.Point(531, 526);
            cboDriverId.Margin = new Padding(4);
            cboDriverId.Name = "cboDriverId";
            cboDriverId.Size = new System.Drawing.Size(205, 28);
            cboDriverId.SQLQuery.Add("select  DriverName,  isnull(MobNo,'') MobNo,DriverId ");
            cboDriverId.SQLQuery.Add("from CurrDb.DriverMst");
            cboDriverId.SQLQuery.Add("order by DriverName");
            cboDriverId.TabIndex = 26;
            cboDriverId.ValueMember = "DriverId";
            // 
            // zalverioLabel12
            // 
            zalverioLabel12.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            zalverioLabel12.AutoSize = true;
            zalverioLabel12.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel12.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel12.Location = new System.Drawing.Point(975, 77);
            zalverioLabel12.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel12.Name = "zalverioLabel12";
            zalverioLabel12.Size = new System.Drawing.Size(52, 17);
            zalverioLabel12.TabIndex = 143;
            zalverioLabel12.Text = "&Time :";
            // 
            // txtChlTime
            // 
            txtChlTime.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            txtChlTime.BackColor = System.Drawing.Color.White;
            txtChlTime.DataType = Liabrary.enumDataType.Time;
            txtChlTime.DisplayFormat = "hh:mm tt";
            txtChlTime.Font = new System.Drawing.Font("Verdana", 9.75F);
            txtChlTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            txtChlTime.Location = new System.Drawing.Point(1032, 71);
            txtChlTime.Margin = new Padding(4);
            txtChlTime.Mask = "00:00 AM";
            txtChlTime.Name = "txtChlTime";
            txtChlTime.Size = new System.Drawing.Size(117, 27);
            txtChlTime.TabIndex = 13;
            txtChlTime.Enter += new System.EventHandler(txtChlTime_Enter);
            txtChlTime.Validated += new System.EventHandler(txtChlTime_Validated);
            // 
            // txtContainerNo
            // 
            txtContainerNo.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txtContainerNo.BackColor = System.Drawing.Color.White;
            txtContainerNo.Charactercasing = CharacterCasing.Upper;
            txtContainerNo.CharacterCasing = CharacterCasing.Upper;
            txtContainerNo.DataType = Liabrary.enumDataType.Text;
            txtContainerNo.DisplayFormat = "";
            txtContainerNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            txtContainerNo.Location = new System.Drawing.Point(141, 560);
            txtContainerNo.Margin = new Padding(4);
            txtContainerNo.MaxLength = 20;
            txtContainerNo.Name = "txtContainerNo";
            txtContainerNo.Size = new System.Drawing.Size(273, 27);
            txtContainerNo.TabIndex = 27;
            txtContainerNo.ToolTip = "";
            // 
            // zalverioLabel15
            // 
            zalverioLabel15.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel15.AutoSize = true;
            zalverioLabel15.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel15.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel15.Location = new System.Drawing.Point(23, 565);
            zalverioLabel15.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel15.Name = "zalverioLabel15";
            zalverioLabel15.Size = new System.Drawing.Size(111, 17);
            zalverioLabel15.TabIndex = 145;
            zalverioLabel15.Text = "Container No :";
            // 
            // txtContainerSealNo
            // 
            txtContainerSealNo.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txtContainerSealNo.BackColor = System.Drawing.Color.White;
            txtContainerSealNo.Charactercasing = CharacterCasing.Upper;
            txtContainerSealNo.CharacterCasing = CharacterCasing.Upper;
            txtContainerSealNo.DataType = Liabrary.enumDataType.Text;
            txtContainerSealNo.DisplayFormat = "";
            txtContainerSealNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            txtContainerSealNo.Location = new System.Drawing.Point(531, 558);
            txtContainerSealNo.Margin = new Padding(4);
            txtContainerSealNo.MaxLength = 20;
            txtContainerSealNo.Name = "txtContainerSealNo";
            txtContainerSealNo.Size = new System.Drawing.Size(205, 27);
            txtContainerSealNo.TabIndex = 28;
            txtContainerSealNo.ToolTip = "";
            // 
            // zalverioLabel16
            // 
            zalverioLabel16.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel16.AutoSize = true;
            zalverioLabel16.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel16.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel16.Location = new System.Drawing.Point(417, 568);
            zalverioLabel16.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel16.Name = "zalverioLabel16";
            zalverioLabel16.Size = new System.Drawing.Size(106, 17);
            zalverioLabel16.TabIndex = 147;
            zalverioLabel16.Text = "Cont.SealNo :";
            // 
            // txtDimension
            // 
            txtDimension.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txtDimension.BackColor = System.Drawing.Color.White;
            txtDimension.Charactercasing = CharacterCasing.Upper;
            txtDimension.CharacterCasing = CharacterCasing.Upper;
            txtDimension.DataType = Liabrary.enumDataType.Text;
            txtDimension.DisplayFormat = "";
            txtDimension.Font = new System.Drawing.Font("Verdana", 9.75F);
            txtDimension.Location = new System.Drawing.Point(531, 494);
            txtDimension.Margin = new Padding(4);
            txtDimension.MaxLength = 20;
            txtDimension.Name = "txtDimension";
            txtDimension.Size = new System.Drawing.Size(205, 27);
            txtDimension.TabIndex = 148;
            txtDimension.ToolTip = "";
            // 
            // zalverioLabel20
            // 
            zalverioLabel20.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel20.AutoSize = true;
            zalverioLabel20.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel20.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel20.Location = new System.Drawing.Point(428, 500);
            zalverioLabel20.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel20.Name = "zalverioLabel20";
            zalverioLabel20.Size = new System.Drawing.Size(92, 17);
            zalverioLabel20.TabIndex = 149;
            zalverioLabel20.Text = "Dimension :";
            // 
            // txteBillNo
            // 
            txteBillNo.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txteBillNo.BackColor = System.Drawing.Color.White;
            txteBillNo.Charactercasing = CharacterCasing.Upper;
            txteBillNo.CharacterCasing = CharacterCasing.Upper;
            txteBillNo.DataType = Liabrary.enumDataType.Text;
            txteBillNo.DisplayFormat = "";
            txteBillNo.Font = new System.Drawing.Font("Verdana", 9.75F);
            txteBillNo.Location = new System.Drawing.Point(143, 591);
            txteBillNo.Margin = new Padding(4);
            txteBillNo.MaxLength = 20;
            txteBillNo.Name = "txteBillNo";
            txteBillNo.Size = new System.Drawing.Size(107, 27);
            txteBillNo.TabIndex = 29;
            txteBillNo.ToolTip = "";
            // 
            // zalverioLabel33
            // 
            zalverioLabel33.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel33.AutoSize = true;
            zalverioLabel33.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel33.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel33.Location = new System.Drawing.Point(60, 598);
            zalverioLabel33.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel33.Name = "zalverioLabel33";
            zalverioLabel33.Size = new System.Drawing.Size(74, 17);
            zalverioLabel33.TabIndex = 169;
            zalverioLabel33.Text = "eBill_No :";
            // 
            // zalverioLabel32
            // 
            zalverioLabel32.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            zalverioLabel32.AutoSize = true;
            zalverioLabel32.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel32.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel32.Location = new System.Drawing.Point(262, 598);
            zalverioLabel32.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel32.Name = "zalverioLabel32";
            zalverioLabel32.Size = new System.Drawing.Size(84, 17);
            zalverioLabel32.TabIndex = 167;
            zalverioLabel32.Text = "eBill.Date :";
            // 
            // txteBillDt
            // 
            txteBillDt.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            txteBillDt.BackColor = System.Drawing.Color.White;
            txteBillDt.DataType = Liabrary.enumDataType.Date;
            txteBillDt.Enabled = false;
            txteBillDt.DisplayFormat = "dd/MM/yyyy";
            txteBillDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            txteBillDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            txteBillDt.Location = new System.Drawing.Point(355, 590);
            txteBillDt.Margin = new Padding(4);
            txteBillDt.Mask = "00/00/0000";
            txteBillDt.Name = "txteBillDt";
            txteBillDt.Size = new System.Drawing.Size(116, 29);
            txteBillDt.TabIndex = 30;
            // 
            // textFreePcs
            // 
            textFreePcs.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            textFreePcs.BackColor = System.Drawing.Color.White;
            textFreePcs.Charactercasing = CharacterCasing.Upper;
            textFreePcs.CharacterCasing = CharacterCasing.Upper;
            textFreePcs.DataType = Liabrary.enumDataType.Text;
            textFreePcs.DisplayFormat = "";
            textFreePcs.Font = new System.Drawing.Font("Consolas", 11.25F);
            textFreePcs.Location = new System.Drawing.Point(1115, 135);
            textFreePcs.Margin = new Padding(4);
            textFreePcs.MaxLength = 2;
            textFreePcs.Name = "textFreePcs";
            textFreePcs.Size = new System.Drawing.Size(34, 29);
            textFreePcs.TabIndex = 15;
            textFreePcs.ToolTip = "";
            // 
            // lblFreePcs
            // 
            lblFreePcs.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            lblFreePcs.AutoSize = true;
            lblFreePcs.BackColor = System.Drawing.Color.Transparent;
            lblFreePcs.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblFreePcs.Location = new System.Drawing.Point(975, 141);
            lblFreePcs.Margin = new Padding(4, 0, 4, 0);
            lblFreePcs.Name = "lblFreePcs";
            lblFreePcs.Size = new System.Drawing.Size(137, 17);
            lblFreePcs.TabIndex = 172;
            lblFreePcs.Text = "GST on free Pcs  :";
            // 
            // txtNetAmt
            // 
            txtNetAmt.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            txtNetAmt.BackColor = System.Drawing.Color.White;
            txtNetAmt.Charactercasing = CharacterCasing.Upper;
            txtNetAmt.CharacterCasing = CharacterCasing.Upper;
            txtNetAmt.DataType = Liabrary.enumDataType.Numeric;
            txtNetAmt.DisplayFormat = "N2";
            txtNetAmt.Enabled = false;
            txtNetAmt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold);
            txtNetAmt.Location = new System.Drawing.Point(1014, 582);
            txtNetAmt.Margin = new Padding(4);
            txtNetAmt.MaxLength = 6;
            txtNetAmt.Name = "txtNetAmt";
            txtNetAmt.Size = new System.Drawing.Size(130, 29);
            txtNetAmt.TabIndex = 173;
            txtNetAmt.TextAlign = HorizontalAlignment.Right;
            txtNetAmt.ToolTip = "";
            // 
            // zalverioLabel21
            // 
            zalverioLabel21.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            zalverioLabel21.AutoSize = true;
            zalverioLabel21.BackColor = System.Drawing.Color.Transparent;
            zalverioLabel21.Enabled = false;
            zalverioLabel21.Font = new System.Drawing.Font("Verdana", 8.25F);
            zalverioLabel21.Location = new System.Drawing.Point(908, 590);
            zalverioLabel21.Margin = new Padding(4, 0, 4, 0);
            zalverioLabel21.Name = "zalverioLabel21";
            zalverioLabel21.Size = new System.Drawing.Size(98, 17);
            zalverioLabel21.TabIndex = 174;
            zalverioLabel21.Text = "Net Amount ";
            // 
            // ColSrNo
            // 
            ColSrNo.DataPropertyName = "SrNo";
            ColSrNo.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColSrNo.DefaultCellStyle = dataGridViewCellStyle21;
            ColSrNo.HeaderText = "SNo";
            ColSrNo.MaxInputLength = 3;
            ColSrNo.MinimumWidth = 6;
            ColSrNo.Name = "ColSrNo";
            ColSrNo.ReadOnly = true;
            ColSrNo.SumThisColumn = false;
            ColSrNo.TabStop = false;
            ColSrNo.Width = 35;
            // 
            // ColItemCode
            // 
            ColItemCode.Database = Liabrary.enumDatabase.CurrDb;
            ColItemCode.DataPropertyName = "ItemId";
            ColItemCode.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ColItemCode.DispMember = "ItemCode";
            ColItemCode.EntityName = "ItemMst";
            ColItemCode.Filter = "";
            ColItemCode.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            ColItemCode.HeaderText = "Item Code";
            ColItemCode.MinimumWidth = 6;
            ColItemCode.Name = "ColItemCode";
            ColItemCode.SQLQuery = (List<string>)(resources.GetObject("ColItemCode.SQLQuery"));
            ColItemCode.TabStop = true;
            ColItemCode.ValMember = "ItemId";
            ColItemCode.Width = 80;
            // 
            // ColItemId
            // 
            ColItemId.Database = Liabrary.enumDatabase.CurrDb;
            ColItemId.DataPropertyName = "ItemId";
            ColItemId.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ColItemId.DispMember = "ItemName";
            ColItemId.EntityName = "ItemMst";
            ColItemId.Filter = "";
            ColItemId.FormName_WithDll = "Liabrary.frmItemMstGeneral";
            ColItemId.HeaderText = "Item Name";
            ColItemId.Mendatory = true;
            ColItemId.MinimumWidth = 250;
            ColItemId.Name = "ColItemId";
            ColItemId.SQLQuery = (List<string>)(resources.GetObject("ColItemId.SQLQuery"));
            ColItemId.TabStop = true;
            ColItemId.ValMember = "ItemId";
            ColItemId.Width = 250;
            // 
            // ColScreenId
            // 
            ColScreenId.Database = Liabrary.enumDatabase.CurrDb;
            ColScreenId.DataPropertyName = "ScreenId";
            ColScreenId.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ColScreenId.DispMember = "ScreenName";
            ColScreenId.EntityName = "ScreenMst";
            ColScreenId.Filter = "";
            ColScreenId.FormName_WithDll = "Liabrary.frmScreen";
            ColScreenId.HeaderText = "Screen";
            ColScreenId.MinimumWidth = 6;
            ColScreenId.Name = "ColScreenId";
            ColScreenId.SQLQuery = (List<string>)(resources.GetObject("ColScreenId.SQLQuery"));
            ColScreenId.TabStop = true;
            ColScreenId.ValMember = "ScreenId";
            ColScreenId.Width = 125;
            // 
            // ColItemSubGrpId
            // 
            ColItemSubGrpId.Database = Liabrary.enumDatabase.CurrDb;
            ColItemSubGrpId.DataPropertyName = "ItemSubGrpId";
            ColItemSubGrpId.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ColItemSubGrpId.DispMember = "ManuFName";
            ColItemSubGrpId.EntityName = "ItemSubGrpMst";
            ColItemSubGrpId.Filter = "";
            ColItemSubGrpId.FormName_WithDll = "Liabrary.frmItemSubGrpMst";
            ColItemSubGrpId.HeaderText = "ManuF";
            ColItemSubGrpId.MinimumWidth = 6;
            ColItemSubGrpId.Name = "ColItemSubGrpId";
            ColItemSubGrpId.SQLQuery = (List<string>)(resources.GetObject("ColItemSubGrpId.SQLQuery"));
            ColItemSubGrpId.TabStop = true;
            ColItemSubGrpId.ValMember = "ItemSubGrpId";
            ColItemSubGrpId.Width = 125;
            // 
            // ColLotId
            // 
            ColLotId.Database = Liabrary.enumDatabase.CurrDb;
            ColLotId.DataPropertyName = "LotId";
            ColLotId.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            ColLotId.DispMember = "Batch";
            ColLotId.EntityName = "LotMst";
            ColLotId.Filter = "";
            ColLotId.FormName_WithDll = "Liabrary.frmLotMst";
            ColLotId.HeaderText = "Batch";
            ColLotId.MinimumWidth = 6;
            ColLotId.Name = "ColLotId";
            ColLotId.SQLQuery = (List<string>)(resources.GetObject("ColLotId.SQLQuery"));
            ColLotId.TabStop = true;
            ColLotId.ValMember = "LotId";
            ColLotId.Width = 125;
            // 
            // ColExpDt
            // 
            ColExpDt.DataPropertyName = "ExpDt";
            ColExpDt.DataType = Liabrary.enumDataType.Text;
            ColExpDt.HeaderText = "Exp.Dt";
            ColExpDt.MaxInputLength = 5;
            ColExpDt.MinimumWidth = 6;
            ColExpDt.Name = "ColExpDt";
            ColExpDt.SumThisColumn = false;
            ColExpDt.TabStop = true;
            ColExpDt.Width = 55;
            // 
            // ColPkgDt
            // 
            ColPkgDt.DataPropertyName = "PkgDt";
            ColPkgDt.DataType = Liabrary.enumDataType.Text;
            ColPkgDt.HeaderText = "Pkg.Dt";
            ColPkgDt.MaxInputLength = 5;
            ColPkgDt.MinimumWidth = 6;
            ColPkgDt.Name = "ColPkgDt";
            ColPkgDt.SumThisColumn = false;
            ColPkgDt.TabStop = true;
            ColPkgDt.Width = 55;
            // 
            // colPCase
            // 
            colPCase.DataPropertyName = "PCase";
            colPCase.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N0";
            dataGridViewCellStyle20.NullValue = "0";
            colPCase.DefaultCellStyle = dataGridViewCellStyle20;
            colPCase.HeaderText = "Case";
            colPCase.MaxInputLength = 8;
            colPCase.MinimumWidth = 6;
            colPCase.Name = "colPCase";
            colPCase.SumThisColumn = true;
            colPCase.TabStop = true;
            colPCase.Width = 60;
            // 
            // ColBox
            // 
            ColBox.DataPropertyName = "Box";
            ColBox.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Format = "N0";
            dataGridViewCellStyle22.NullValue = "0";
            ColBox.DefaultCellStyle = dataGridViewCellStyle22;
            ColBox.HeaderText = "Box";
            ColBox.MinimumWidth = 6;
            ColBox.Name = "ColBox";
            ColBox.SumThisColumn = true;
            ColBox.TabStop = true;
            ColBox.Width = 60;
            // 
            // ColPcs
            // 
            ColPcs.DataPropertyName = "Pcs";
            ColPcs.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N3";
            dataGridViewCellStyle23.NullValue = "0";
            ColPcs.DefaultCellStyle = dataGridViewCellStyle23;
            ColPcs.HeaderText = "Pcs";
            ColPcs.MinimumWidth = 6;
            ColPcs.Name = "ColPcs";
            ColPcs.Resizable = DataGridViewTriState.True;
            ColPcs.SumThisColumn = true;
            ColPcs.TabStop = true;
            ColPcs.Width = 70;
            // 
            // ColNetPcs
            // 
            ColNetPcs.DataPropertyName = "NetPcs";
            ColNetPcs.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.Format = "N2";
            ColNetPcs.DefaultCellStyle = dataGridViewCellStyle24;
            ColNetPcs.HeaderText = "NetPcs";
            ColNetPcs.MaxInputLength = 9;
            ColNetPcs.MinimumWidth = 6;
            ColNetPcs.Name = "ColNetPcs";
            ColNetPcs.SumThisColumn = false;
            ColNetPcs.TabStop = true;
            ColNetPcs.Width = 70;
            // 
            // ColFCase
            // 
            ColFCase.DataPropertyName = "FCase";
            ColFCase.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N0";
            dataGridViewCellStyle25.NullValue = "0";
            ColFCase.DefaultCellStyle = dataGridViewCellStyle25;
            ColFCase.HeaderText = "Free Case";
            ColFCase.MinimumWidth = 6;
            ColFCase.Name = "ColFCase";
            ColFCase.Resizable = DataGridViewTriState.True;
            ColFCase.SumThisColumn = false;
            ColFCase.TabStop = true;
            ColFCase.Width = 60;
            // 
            // ColFBox
            // 
            ColFBox.DataPropertyName = "FBox";
            ColFBox.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N0";
            dataGridViewCellStyle26.NullValue = "0";
            ColFBox.DefaultCellStyle = dataGridViewCellStyle26;
            ColFBox.HeaderText = "Free Box";
            ColFBox.MinimumWidth = 6;
            ColFBox.Name = "ColFBox";
            ColFBox.Resizable = DataGridViewTriState.True;
            ColFBox.SumThisColumn = false;
            ColFBox.TabStop = true;
            ColFBox.Width = 60;
            // 
            // ColFPcs
            // 
            ColFPcs.DataPropertyName = "FPcs";
            ColFPcs.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "N3";
            dataGridViewCellStyle27.NullValue = "0";
            ColFPcs.DefaultCellStyle = dataGridViewCellStyle27;
            ColFPcs.HeaderText = "Free Pcs";
            ColFPcs.MinimumWidth = 6;
            ColFPcs.Name = "ColFPcs";
            ColFPcs.SumThisColumn = false;
            ColFPcs.TabStop = true;
            ColFPcs.Width = 70;
            // 
            // ColFNetPcs
            // 
            ColFNetPcs.DataPropertyName = "FNetPcs";
            ColFNetPcs.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle28.Format = "N2";
            ColFNetPcs.DefaultCellStyle = dataGridViewCellStyle28;
            ColFNetPcs.HeaderText = "FNetPcs";
            ColFNetPcs.MaxInputLength = 9;
            ColFNetPcs.MinimumWidth = 6;
            ColFNetPcs.Name = "ColFNetPcs";
            ColFNetPcs.SumThisColumn = false;
            ColFNetPcs.TabStop = true;
            ColFNetPcs.Width = 70;
            // 
            // ColMstRate
            // 
            ColMstRate.DataPropertyName = "MstRate";
            ColMstRate.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N3";
            ColMstRate.DefaultCellStyle = dataGridViewCellStyle35;
            ColMstRate.HeaderText = "MstRate";
            ColMstRate.MaxInputLength = 9;
            ColMstRate.MinimumWidth = 6;
            ColMstRate.Name = "ColMstRate";
            ColMstRate.SumThisColumn = false;
            ColMstRate.TabStop = true;
            ColMstRate.Width = 60;
            // 
            // ColPackPer
            // 
            ColPackPer.DataPropertyName = "PackPer";
            ColPackPer.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle36.Format = "N3";
            ColPackPer.DefaultCellStyle = dataGridViewCellStyle36;
            ColPackPer.HeaderText = "PackPer";
            ColPackPer.MinimumWidth = 6;
            ColPackPer.Name = "ColPackPer";
            ColPackPer.SumThisColumn = false;
            ColPackPer.TabStop = true;
            ColPackPer.Width = 60;
            // 
            // ColRate
            // 
            ColRate.DataPropertyName = "Rate";
            ColRate.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle37.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Format = "N2";
            dataGridViewCellStyle37.NullValue = "0";
            ColRate.DefaultCellStyle = dataGridViewCellStyle37;
            ColRate.HeaderText = "Rate";
            ColRate.MinimumWidth = 6;
            ColRate.Name = "ColRate";
            ColRate.SumThisColumn = false;
            ColRate.TabStop = true;
            ColRate.Width = 60;
            // 
            // ColPRate
            // 
            ColPRate.DataPropertyName = "PRate";
            ColPRate.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle38.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle38.Format = "N2";
            dataGridViewCellStyle38.NullValue = "0";
            ColPRate.DefaultCellStyle = dataGridViewCellStyle38;
            ColPRate.HeaderText = "PRate";
            ColPRate.MinimumWidth = 6;
            ColPRate.Name = "ColPRate";
            ColPRate.SumThisColumn = false;
            ColPRate.TabStop = true;
            ColPRate.Width = 60;
            // 
            // ColMrp
            // 
            ColMrp.DataPropertyName = "Mrp";
            ColMrp.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.Format = "N2";
            ColMrp.DefaultCellStyle = dataGridViewCellStyle29;
            ColMrp.HeaderText = "Mrp";
            ColMrp.MaxInputLength = 9;
            ColMrp.MinimumWidth = 6;
            ColMrp.Name = "ColMrp";
            ColMrp.SumThisColumn = false;
            ColMrp.TabStop = true;
            ColMrp.Width = 60;
            // 
            // ColNMrpPer
            // 
            ColNMrpPer.DataPropertyName = "NMrpPer";
            ColNMrpPer.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Format = "N2";
            ColNMrpPer.DefaultCellStyle = dataGridViewCellStyle30;
            ColNMrpPer.HeaderText = "NMrpPer";
            ColNMrpPer.MaxInputLength = 5;
            ColNMrpPer.MinimumWidth = 6;
            ColNMrpPer.Name = "ColNMrpPer";
            ColNMrpPer.SumThisColumn = false;
            ColNMrpPer.TabStop = true;
            ColNMrpPer.Width = 70;
            // 
            // ColNMrp
            // 
            ColNMrp.DataPropertyName = "NMrp";
            ColNMrp.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N2";
            ColNMrp.DefaultCellStyle = dataGridViewCellStyle31;
            ColNMrp.HeaderText = "NMrp";
            ColNMrp.MaxInputLength = 9;
            ColNMrp.MinimumWidth = 6;
            ColNMrp.Name = "ColNMrp";
            ColNMrp.SumThisColumn = false;
            ColNMrp.TabStop = true;
            ColNMrp.Width = 60;
            // 
            // ColRateApp
            // 
            ColRateApp.Database = Liabrary.enumDatabase.CurrDb;
            ColRateApp.DataPropertyName = "RateApp";
            ColRateApp.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            ColRateApp.DispMember = "RateApp";
            ColRateApp.EntityName = "";
            ColRateApp.Filter = "";
            ColRateApp.FormName_WithDll = "";
            ColRateApp.HeaderText = "Per";
            ColRateApp.MinimumWidth = 6;
            ColRateApp.Name = "ColRateApp";
            ColRateApp.Resizable = DataGridViewTriState.True;
            ColRateApp.SortMode = DataGridViewColumnSortMode.Automatic;
            ColRateApp.SQLQuery = (List<string>)(resources.GetObject("ColRateApp.SQLQuery"));
            ColRateApp.TabStop = true;
            ColRateApp.ValMember = "RateApp";
            ColRateApp.Width = 60;
            // 
            // ColType
            // 
            ColType.DataPropertyName = "Type";
            ColType.DataType = Liabrary.enumDataType.Text;
            ColType.HeaderText = "Type";
            ColType.MaxInputLength = 1;
            ColType.MinimumWidth = 6;
            ColType.Name = "ColType";
            ColType.SumThisColumn = false;
            ColType.TabStop = true;
            ColType.Width = 50;
            // 
            // colAmt
            // 
            colAmt.DataPropertyName = "Amt";
            colAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Format = "N2";
            dataGridViewCellStyle32.NullValue = "0";
            colAmt.DefaultCellStyle = dataGridViewCellStyle32;
            colAmt.HeaderText = "Amount";
            colAmt.MaxInputLength = 9;
            colAmt.MinimumWidth = 6;
            colAmt.Name = "colAmt";
            colAmt.SumThisColumn = true;
            colAmt.TabStop = true;
            colAmt.Width = 70;
            // 
            // ColPTR
            // 
            ColPTR.DataPropertyName = "PTR";
            ColPTR.DataType = Liabrary.enumDataType.Text;
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N3";
            ColPTR.DefaultCellStyle = dataGridViewCellStyle33;
            ColPTR.FillWeight = 60F;
            ColPTR.HeaderText = "PTR";
            ColPTR.MaxInputLength = 9;
            ColPTR.MinimumWidth = 6;
            ColPTR.Name = "ColPTR";
            ColPTR.SumThisColumn = false;
            ColPTR.TabStop = true;
            ColPTR.Width = 125;
            // 
            // ColPTS
            // 
            ColPTS.DataPropertyName = "PTS";
            ColPTS.DataType = Liabrary.enumDataType.Text;
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Format = "N3";
            ColPTS.DefaultCellStyle = dataGridViewCellStyle34;
            ColPTS.FillWeight = 60F;
            ColPTS.HeaderText = "PTS";
            ColPTS.MaxInputLength = 9;
            ColPTS.MinimumWidth = 6;
            ColPTS.Name = "ColPTS";
            ColPTS.SumThisColumn = false;
            ColPTS.TabStop = true;
            ColPTS.Width = 125;
            // 
            // ColDiscPer
            // 
            ColDiscPer.DataPropertyName = "DiscPer";
            ColDiscPer.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle39.Format = "N2";
            dataGridViewCellStyle39.NullValue = "0";
            ColDiscPer.DefaultCellStyle = dataGridViewCellStyle39;
            ColDiscPer.HeaderText = "Disc %";
            ColDiscPer.MaxInputLength = 5;
            ColDiscPer.MinimumWidth = 6;
            ColDiscPer.Name = "ColDiscPer";
            ColDiscPer.SumThisColumn = false;
            ColDiscPer.TabStop = true;
            ColDiscPer.Width = 60;
            // 
            // ColDiscAmt
            // 
            ColDiscAmt.DataPropertyName = "DiscAmt";
            ColDiscAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle40.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle40.Format = "N2";
            dataGridViewCellStyle40.NullValue = "0";
            ColDiscAmt.DefaultCellStyle = dataGridViewCellStyle40;
            ColDiscAmt.HeaderText = "Disc. Amt";
            ColDiscAmt.MaxInputLength = 8;
            ColDiscAmt.MinimumWidth = 6;
            ColDiscAmt.Name = "ColDiscAmt";
            ColDiscAmt.SumThisColumn = false;
            ColDiscAmt.TabStop = true;
            ColDiscAmt.Width = 70;
            // 
            // ColDisc1Per
            // 
            ColDisc1Per.DataPropertyName = "Disc1Per";
            ColDisc1Per.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle41.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle41.Format = "N2";
            ColDisc1Per.DefaultCellStyle = dataGridViewCellStyle41;
            ColDisc1Per.HeaderText = "Disc1Per";
            ColDisc1Per.MaxInputLength = 5;
            ColDisc1Per.MinimumWidth = 6;
            ColDisc1Per.Name = "ColDisc1Per";
            ColDisc1Per.SumThisColumn = false;
            ColDisc1Per.TabStop = true;
            ColDisc1Per.Width = 70;
            // 
            // ColDisc1Amt
            // 
            ColDisc1Amt.DataPropertyName = "Disc1Amt";
            ColDisc1Amt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle42.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle42.Format = "N2";
            ColDisc1Amt.DefaultCellStyle = dataGridViewCellStyle42;
            ColDisc1Amt.HeaderText = "Disc1Amt";
            ColDisc1Amt.MaxInputLength = 8;
            ColDisc1Amt.MinimumWidth = 6;
            ColDisc1Amt.Name = "ColDisc1Amt";
            ColDisc1Amt.SumThisColumn = false;
            ColDisc1Amt.TabStop = true;
            ColDisc1Amt.Width = 70;
            // 
            // ColDisc2Per
            // 
            ColDisc2Per.DataPropertyName = "Disc2Per";
            ColDisc2Per.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle43.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle43.Format = "N2";
            ColDisc2Per.DefaultCellStyle = dataGridViewCellStyle43;
            ColDisc2Per.HeaderText = "DiscPer2";
            ColDisc2Per.MinimumWidth = 6;
            ColDisc2Per.Name = "ColDisc2Per";
            ColDisc2Per.SumThisColumn = false;
            ColDisc2Per.TabStop = true;
            ColDisc2Per.Width = 125;
            // 
            // ColDisc2Amt
            // 
            ColDisc2Amt.DataPropertyName = "Disc2Amt";
            ColDisc2Amt.DataType = Liabrary.enumDataType.Text;
            dataGridViewCellStyle44.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle44.Format = "N2";
            ColDisc2Amt.DefaultCellStyle = dataGridViewCellStyle44;
            ColDisc2Amt.HeaderText = "DiscAmt2";
            ColDisc2Amt.MinimumWidth = 6;
            ColDisc2Amt.Name = "ColDisc2Amt";
            ColDisc2Amt.SumThisColumn = false;
            ColDisc2Amt.TabStop = true;
            ColDisc2Amt.Width = 125;
            // 
            // ColVatPer
            // 
            ColVatPer.DataPropertyName = "VatPer";
            ColVatPer.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle45.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle45.Format = "N2";
            dataGridViewCellStyle45.NullValue = "0";
            ColVatPer.DefaultCellStyle = dataGridViewCellStyle45;
            ColVatPer.HeaderText = "Vat %";
            ColVatPer.MaxInputLength = 5;
            ColVatPer.MinimumWidth = 6;
            ColVatPer.Name = "ColVatPer";
            ColVatPer.SumThisColumn = false;
            ColVatPer.TabStop = true;
            ColVatPer.Width = 60;
            // 
            // ColVatAmt
            // 
            ColVatAmt.DataPropertyName = "VatAmt";
            ColVatAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle46.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle46.Format = "N2";
            dataGridViewCellStyle46.NullValue = "0";
            ColVatAmt.DefaultCellStyle = dataGridViewCellStyle46;
            ColVatAmt.HeaderText = "Vat Amt";
            ColVatAmt.MaxInputLength = 8;
            ColVatAmt.MinimumWidth = 6;
            ColVatAmt.Name = "ColVatAmt";
            ColVatAmt.SumThisColumn = false;
            ColVatAmt.TabStop = true;
            ColVatAmt.Width = 70;
            // 
            // ColCessPer
            // 
            ColCessPer.DataPropertyName = "CessPer";
            ColCessPer.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle47.Format = "N2";
            dataGridViewCellStyle47.NullValue = "0";
            ColCessPer.DefaultCellStyle = dataGridViewCellStyle47;
            ColCessPer.HeaderText = "A.Vat %";
            ColCessPer.MaxInputLength = 5;
            ColCessPer.MinimumWidth = 6;
            ColCessPer.Name = "ColCessPer";
            ColCessPer.SumThisColumn = false;
            ColCessPer.TabStop = true;
            ColCessPer.Width = 60;
            // 
            // ColCessAmt
            // 
            ColCessAmt.DataPropertyName = "CessAmt";
            ColCessAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle48.Format = "N2";
            dataGridViewCellStyle48.NullValue = "0";
            ColCessAmt.DefaultCellStyle = dataGridViewCellStyle48;
            ColCessAmt.HeaderText = "A.Vat Amt";
            ColCessAmt.MaxInputLength = 8;
            ColCessAmt.MinimumWidth = 6;
            ColCessAmt.Name = "ColCessAmt";
            ColCessAmt.SumThisColumn = false;
            ColCessAmt.TabStop = true;
            ColCessAmt.Width = 70;
            // 
            // ColSGstPer
            // 
            ColSGstPer.DataPropertyName = "SGstPer";
            ColSGstPer.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle49.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle49.Format = "N2";
            ColSGstPer.DefaultCellStyle = dataGridViewCellStyle49;
            ColSGstPer.HeaderText = "SGst %";
            ColSGstPer.MinimumWidth = 6;
            ColSGstPer.Name = "ColSGstPer";
            ColSGstPer.SumThisColumn = false;
            ColSGstPer.TabStop = true;
            ColSGstPer.Width = 70;
            // 
            // ColSGstAmt
            // 
            ColSGstAmt.DataPropertyName = "SGstAmt";
            ColSGstAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle51.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle51.Format = "N2";
            ColSGstAmt.DefaultCellStyle = dataGridViewCellStyle51;
            ColSGstAmt.HeaderText = "SGst";
            ColSGstAmt.MinimumWidth = 6;
            ColSGstAmt.Name = "ColSGstAmt";
            ColSGstAmt.SumThisColumn = false;
            ColSGstAmt.TabStop = true;
            ColSGstAmt.Width = 80;
            // 
            // ColCGstPer
            // 
            ColCGstPer.DataPropertyName = "CGstPer";
            ColCGstPer.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle52.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle52.Format = "N2";
            ColCGstPer.DefaultCellStyle = dataGridViewCellStyle52;
            ColCGstPer.HeaderText = "CGst %";
            ColCGstPer.MinimumWidth = 6;
            ColCGstPer.Name = "ColCGstPer";
            ColCGstPer.SumThisColumn = false;
            ColCGstPer.TabStop = true;
            ColCGstPer.Width = 70;
            // 
            // ColCGstAmt
            // 
            ColCGstAmt.DataPropertyName = "CGstAmt";
            ColCGstAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle53.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle53.Format = "N2";
            ColCGstAmt.DefaultCellStyle = dataGridViewCellStyle53;
            ColCGstAmt.HeaderText = "CGst";
            ColCGstAmt.MinimumWidth = 6;
            ColCGstAmt.Name = "ColCGstAmt";
            ColCGstAmt.SumThisColumn = false;
            ColCGstAmt.TabStop = true;
            ColCGstAmt.Width = 80;
            // 
            // ColIGstPer
            // 
            ColIGstPer.DataPropertyName = "IGstPer";
            ColIGstPer.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle54.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle54.Format = "N2";
            ColIGstPer.DefaultCellStyle = dataGridViewCellStyle54;
            ColIGstPer.HeaderText = "IGst %";
            ColIGstPer.MinimumWidth = 6;
            ColIGstPer.Name = "ColIGstPer";
            ColIGstPer.SumThisColumn = false;
            ColIGstPer.TabStop = true;
            ColIGstPer.Width = 70;
            // 
            // ColIGstAmt
            // 
            ColIGstAmt.DataPropertyName = "IGstAmt";
            ColIGstAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle55.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle55.Format = "N2";
            ColIGstAmt.DefaultCellStyle = dataGridViewCellStyle55;
            ColIGstAmt.HeaderText = "IGst";
            ColIGstAmt.MinimumWidth = 6;
            ColIGstAmt.Name = "ColIGstAmt";
            ColIGstAmt.SumThisColumn = false;
            ColIGstAmt.TabStop = true;
            ColIGstAmt.Width = 80;
            // 
            // ColGAmt
            // 
            ColGAmt.DataPropertyName = "gAmt";
            ColGAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle50.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle50.Format = "N2";
            dataGridViewCellStyle50.NullValue = "0";
            ColGAmt.DefaultCellStyle = dataGridViewCellStyle50;
            ColGAmt.HeaderText = "Grs. Amt";
            ColGAmt.MaxInputLength = 8;
            ColGAmt.MinimumWidth = 6;
            ColGAmt.Name = "ColGAmt";
            ColGAmt.ReadOnly = true;
            ColGAmt.SumThisColumn = false;
            ColGAmt.TabStop = true;
            ColGAmt.Width = 70;
            // 
            // ColRemarks
            // 
            ColRemarks.DataPropertyName = "Remarks";
            ColRemarks.DataType = Liabrary.enumDataType.Text;
            ColRemarks.HeaderText = "Remarks";
            ColRemarks.MaxInputLength = 2000;
            ColRemarks.MinimumWidth = 6;
            ColRemarks.Name = "ColRemarks";
            ColRemarks.SumThisColumn = false;
            ColRemarks.TabStop = true;
            ColRemarks.Width = 125;
            // 
            // ColGstGAmt
            // 
            ColGstGAmt.DataPropertyName = "GstGAmt";
            ColGstGAmt.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle56.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle56.Format = "N2";
            ColGstGAmt.DefaultCellStyle = dataGridViewCellStyle56;
            ColGstGAmt.HeaderText = "GstGAmt";
            ColGstGAmt.MaxInputLength = 9;
            ColGstGAmt.MinimumWidth = 6;
            ColGstGAmt.Name = "ColGstGAmt";
            ColGstGAmt.SumThisColumn = false;
            ColGstGAmt.TabStop = true;
            ColGstGAmt.Width = 80;
            // 
            // ColFSGstPer
            // 
            ColFSGstPer.DataPropertyName = "FSGstPer";
            ColFSGstPer.DataType = Liabrary.enumDataType.Numeric;
            ColFSGstPer.HeaderText = "FSGstPer";
            ColFSGstPer.MinimumWidth = 6;
            ColFSGstPer.Name = "ColFSGstPer";
            ColFSGstPer.ReadOnly = true;
            ColFSGstPer.SumThisColumn = false;
            ColFSGstPer.TabStop = true;
            ColFSGstPer.Visible = false;
            ColFSGstPer.Width = 125;
            // 
            // ColFSGstAmt
            // 
            ColFSGstAmt.DataPropertyName = "FSGstAmt";
            ColFSGstAmt.DataType = Liabrary.enumDataType.Numeric;
            ColFSGstAmt.HeaderText = "FSGstAmt";
            ColFSGstAmt.MinimumWidth = 6;
            ColFSGstAmt.Name = "ColFSGstAmt";
            ColFSGstAmt.ReadOnly = true;
            ColFSGstAmt.SumThisColumn = false;
            ColFSGstAmt.TabStop = true;
            ColFSGstAmt.Visible = false;
            ColFSGstAmt.Width = 125;
            // 
            // ColFCGstPer
            // 
            ColFCGstPer.DataPropertyName = "FCGstPer";
            ColFCGstPer.DataType = Liabrary.enumDataType.Numeric;
            ColFCGstPer.HeaderText = "FCGstPer";
            ColFCGstPer.MinimumWidth = 6;
            ColFCGstPer.Name = "ColFCGstPer";
            ColFCGstPer.ReadOnly = true;
            ColFCGstPer.SumThisColumn = false;
            ColFCGstPer.TabStop = true;
            ColFCGstPer.Visible = false;
            ColFCGstPer.Width = 125;
            // 
            // ColFCGstAmt
            // 
            ColFCGstAmt.DataPropertyName = "FCGstAmt";
            ColFCGstAmt.DataType = Liabrary.enumDataType.Numeric;
            ColFCGstAmt.HeaderText = "FCGstAmt";
            ColFCGstAmt.MinimumWidth = 6;
            ColFCGstAmt.Name = "ColFCGstAmt";
            ColFCGstAmt.ReadOnly = true;
            ColFCGstAmt.SumThisColumn = false;
            ColFCGstAmt.TabStop = true;
            ColFCGstAmt.Visible = false;
            ColFCGstAmt.Width = 125;
            // 
            // ColFIGstPer
            // 
            ColFIGstPer.DataPropertyName = "FIGstPer";
            ColFIGstPer.DataType = Liabrary.enumDataType.Numeric;
            ColFIGstPer.HeaderText = "FIGstPer";
            ColFIGstPer.MinimumWidth = 6;
            ColFIGstPer.Name = "ColFIGstPer";
            ColFIGstPer.ReadOnly = true;
            ColFIGstPer.SumThisColumn = false;
            ColFIGstPer.TabStop = true;
            ColFIGstPer.Visible = false;
            ColFIGstPer.Width = 125;
            // 
            // ColFIGstAmt
            // 
            ColFIGstAmt.DataPropertyName = "FIGstAmt";
            ColFIGstAmt.DataType = Liabrary.enumDataType.Numeric;
            ColFIGstAmt.HeaderText = "FIGstAmt";
            ColFIGstAmt.MinimumWidth = 6;
            ColFIGstAmt.Name = "ColFIGstAmt";
            ColFIGstAmt.ReadOnly = true;
            ColFIGstAmt.SumThisColumn = false;
            ColFIGstAmt.TabStop = true;
            ColFIGstAmt.Visible = false;
            ColFIGstAmt.Width = 125;
            // 
            // ColFGstGAmt
            // 
            ColFGstGAmt.DataPropertyName = "FGstGAmt";
            ColFGstGAmt.DataType = Liabrary.enumDataType.Numeric;
            ColFGstGAmt.HeaderText = "FGstGAmt";
            ColFGstGAmt.MinimumWidth = 6;
            ColFGstGAmt.Name = "ColFGstGAmt";
            ColFGstGAmt.ReadOnly = true;
            ColFGstGAmt.SumThisColumn = false;
            ColFGstGAmt.TabStop = true;
            ColFGstGAmt.Visible = false;
            ColFGstGAmt.Width = 125;
            // 
            // ColVatGAmt
            // 
            ColVatGAmt.DataPropertyName = "VatGAmt";
            ColVatGAmt.DataType = Liabrary.enumDataType.PercentageOrAmount;
            dataGridViewCellStyle57.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle57.Format = "N2";
            ColVatGAmt.DefaultCellStyle = dataGridViewCellStyle57;
            ColVatGAmt.HeaderText = "VatGAmt";
            ColVatGAmt.MinimumWidth = 6;
            ColVatGAmt.Name = "ColVatGAmt";
            ColVatGAmt.ReadOnly = true;
            ColVatGAmt.SumThisColumn = false;
            ColVatGAmt.TabStop = true;
            ColVatGAmt.Visible = false;
            ColVatGAmt.Width = 70;
            // 
            // ColRatePerUnit
            // 
            ColRatePerUnit.DataPropertyName = "RatePerUnit";
            ColRatePerUnit.DataType = Liabrary.enumDataType.Numeric;
            dataGridViewCellStyle58.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle58.Format = "N2";
            ColRatePerUnit.DefaultCellStyle = dataGridViewCellStyle58;
            ColRatePerUnit.HeaderText = "RatePerUnit";
            ColRatePerUnit.MinimumWidth = 6;
            ColRatePerUnit.Name = "ColRatePerUnit";
            ColRatePerUnit.ReadOnly = true;
            ColRatePerUnit.SumThisColumn = false;
            ColRatePerUnit.TabStop = true;
            ColRatePerUnit.Visible = false;
            ColRatePerUnit.Width = 60;
            // 
            // ColSchemeItemDetId
            // 
            ColSchemeItemDetId.DataPropertyName = "SchemeItemDetId";
            ColSchemeItemDetId.DataType = Liabrary.enumDataType.Text;
            ColSchemeItemDetId.HeaderText = "SchemeItemDetId";
            ColSchemeItemDetId.MinimumWidth = 6;
            ColSchemeItemDetId.Name = "ColSchemeItemDetId";
            ColSchemeItemDetId.ReadOnly = true;
            ColSchemeItemDetId.SumThisColumn = false;
            ColSchemeItemDetId.TabStop = true;
            ColSchemeItemDetId.Visible = false;
            ColSchemeItemDetId.Width = 125;
            // 
            // ColItemGrpId
            // 
            ColItemGrpId.DataPropertyName = "ItemGrpId";
            ColItemGrpId.DataType = Liabrary.enumDataType.Text;
            ColItemGrpId.HeaderText = "ItemGrpId";
            ColItemGrpId.MinimumWidth = 6;
            ColItemGrpId.Name = "ColItemGrpId";
            ColItemGrpId.ReadOnly = true;
            ColItemGrpId.SumThisColumn = false;
            ColItemGrpId.TabStop = true;
            ColItemGrpId.Visible = false;
            ColItemGrpId.Width = 125;
            // 
            // frmSaleChlnMst
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1161, 655);
            Controls.Add(txtNetAmt);
            Controls.Add(zalverioLabel21);
            Controls.Add(textFreePcs);
            Controls.Add(lblFreePcs);
            Controls.Add(txteBillNo);
            Controls.Add(zalverioLabel33);
            Controls.Add(zalverioLabel32);
            Controls.Add(txteBillDt);
            Controls.Add(txtDimension);
            Controls.Add(zalverioLabel20);
            Controls.Add(zalverioLabel16);
            Controls.Add(txtContainerSealNo);
            Controls.Add(txtContainerNo);
            Controls.Add(zalverioLabel15);
            Controls.Add(txtChlTime);
            Controls.Add(zalverioLabel12);
            Controls.Add(zalverioLabel45);
            Controls.Add(cboDriverId);
            Controls.Add(txtCurrencyAmt);
            Controls.Add(lblCurrencyAmt);
            Controls.Add(txtCurrencyRate);
            Controls.Add(lblCurrencyRate);
            Controls.Add(cboCurrencyId);
            Controls.Add(lblCurrency);
            Controls.Add(cboHasteId);
            Controls.Add(zalverioLabel14);
            Controls.Add(cboTStationId);
            Controls.Add(zalverioLabel13);
            Controls.Add(cboVehicleId);
            Controls.Add(zalverioLabel10);
            Controls.Add(cboStationId);
            Controls.Add(zalverioLabel9);
            Controls.Add(txtOrderNo);
            Controls.Add(zalverioLabel6);
            Controls.Add(zalverioLabel35);
            Controls.Add(txtLrDt);
            Controls.Add(txtLrNo);
            Controls.Add(zalverioLabel25);
            Controls.Add(txtChlChr);
            Controls.Add(cboTaxType);
            Controls.Add(zalverioLabel19);
            Controls.Add(cboDAccId);
            Controls.Add(zalverioLabel36);
            Controls.Add(cboRdUrd);
            Controls.Add(cboLocalOgs);
            Controls.Add(cboTransportId);
            Controls.Add(cboFromOrdChl);
            Controls.Add(zalverioLabel27);
            Controls.Add(cboAreaId);
            Controls.Add(zalverioLabel5);
            Controls.Add(zalverioLabel18);
            Controls.Add(TextAddress);
            Controls.Add(zalverioLabel11);
            Controls.Add(zalverioLabel17);
            Controls.Add(cboBookId);
            Controls.Add(zalverioLabel7);
            Controls.Add(txtChlDt);
            Controls.Add(txtChlNo);
            Controls.Add(zalverioLabel8);
            Controls.Add(cboAgentId);
            Controls.Add(zalverioLabel4);
            Controls.Add(grdPurc);
            Controls.Add(txtRemarks);
            Controls.Add(zalverioLabel3);
            Controls.Add(cboAccId);
            Controls.Add(zalverioLabel2);
            Controls.Add(zalverioLabel1);
            EntityName = "SaleChlnMst";
            Margin = new Padding(6, 5, 6, 5);
            MinimumSize = new System.Drawing.Size(881, 204);
            Name = "frmSaleChlnMst";
            Text = "Sale Challan Module";
            ViewBoxWidth = 400;
            InsertBefore_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_InsertBefore_Click);
            InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_InsertAfter_Click);
            EditBefore_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_EditBefore_Click);
            EditAfter_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_EditAfter_Click);
            DeleteBefore_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_DeleteBefore_Click);
            DeleteAfter_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_DeleteAfter_Click);
            SaveBefore_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_SaveBefore_Click);
            SaveAfter_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_SaveAfter_Click);
            Print_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_Print_Click);
            View_Click += new Liabrary.frmNavigation.eventDelegate(frmSaleChlnMst_View_Click);
            OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(frmSaleChlnMst_OnLoadNav);
            Load += new System.EventHandler(frmSaleChlnMst_Load);
            Controls.SetChildIndex(zalverioLabel1, 0);
            Controls.SetChildIndex(zalverioLabel2, 0);
            Controls.SetChildIndex(cboAccId, 0);
            Controls.SetChildIndex(zalverioLabel3, 0);
            Controls.SetChildIndex(txtRemarks, 0);
            Controls.SetChildIndex(grdPurc, 0);
            Controls.SetChildIndex(zalverioLabel4, 0);
            Controls.SetChildIndex(cboAgentId, 0);
            Controls.SetChildIndex(zalverioLabel8, 0);
            Controls.SetChildIndex(txtChlNo, 0);
            Controls.SetChildIndex(txtChlDt, 0);
            Controls.SetChildIndex(zalverioLabel7, 0);
            Controls.SetChildIndex(cboBookId, 0);
            Controls.SetChildIndex(zalverioLabel17, 0);
            Controls.SetChildIndex(zalverioLabel11, 0);
            Controls.SetChildIndex(TextAddress, 0);
            Controls.SetChildIndex(zalverioLabel18, 0);
            Controls.SetChildIndex(zalverioLabel5, 0);
            Controls.SetChildIndex(cboAreaId, 0);
            Controls.SetChildIndex(zalverioLabel27, 0);
            Controls.SetChildIndex(cboFromOrdChl, 0);
            Controls.SetChildIndex(cboTransportId, 0);
            Controls.SetChildIndex(cboLocalOgs, 0);
            Controls.SetChildIndex(cboRdUrd, 0);
            Controls.SetChildIndex(zalverioLabel36, 0);
            Controls.SetChildIndex(cboDAccId, 0);
            Controls.SetChildIndex(zalverioLabel19, 0);
            Controls.SetChildIndex(cboTaxType, 0);
            Controls.SetChildIndex(txtChlChr, 0);
            Controls.SetChildIndex(zalverioLabel25, 0);
            Controls.SetChildIndex(txtLrNo, 0);
            Controls.SetChildIndex(txtLrDt, 0);
            Controls.SetChildIndex(zalverioLabel35, 0);
            Controls.SetChildIndex(zalverioLabel6, 0);
            Controls.SetChildIndex(txtOrderNo, 0);
            Controls.SetChildIndex(zalverioLabel9, 0);
            Controls.SetChildIndex(cboStationId, 0);
            Controls.SetChildIndex(zalverioLabel10, 0);
            Controls.SetChildIndex(cboVehicleId, 0);
            Controls.SetChildIndex(zalverioLabel13, 0);
            Controls.SetChildIndex(cboTStationId, 0);
            Controls.SetChildIndex(zalverioLabel14, 0);
            Controls.SetChildIndex(cboHasteId, 0);
            Controls.SetChildIndex(lblCurrency, 0);
            Controls.SetChildIndex(cboCurrencyId, 0);
            Controls.SetChildIndex(lblCurrencyRate, 0);
            Controls.SetChildIndex(txtCurrencyRate, 0);
            Controls.SetChildIndex(lblCurrencyAmt, 0);
            Controls.SetChildIndex(txtCurrencyAmt, 0);
            Controls.SetChildIndex(cboDriverId, 0);
            Controls.SetChildIndex(zalverioLabel45, 0);
            Controls.SetChildIndex(zalverioLabel12, 0);
            Controls.SetChildIndex(txtChlTime, 0);
            Controls.SetChildIndex(zalverioLabel15, 0);
            Controls.SetChildIndex(txtContainerNo, 0);
            Controls.SetChildIndex(txtContainerSealNo, 0);
            Controls.SetChildIndex(zalverioLabel16, 0);
            Controls.SetChildIndex(zalverioLabel20, 0);
            Controls.SetChildIndex(txtDimension, 0);
            Controls.SetChildIndex(txteBillDt, 0);
            Controls.SetChildIndex(zalverioLabel32, 0);
            Controls.SetChildIndex(zalverioLabel33, 0);
            Controls.SetChildIndex(txteBillNo, 0);
            Controls.SetChildIndex(lblFreePcs, 0);
            Controls.SetChildIndex(textFreePcs, 0);
            Controls.SetChildIndex(zalverioLabel21, 0);
            Controls.SetChildIndex(txtNetAmt, 0);
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grdPurc)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
