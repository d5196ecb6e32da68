using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Liabrary;
using Transaction.Models;
using Transaction.Models.Services;
using Transaction.Models.LRLoadMst;
using System.Reflection;

namespace Transaction
{
	partial class frmDeliveryLoadMst
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeliveryLoadMst));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.zalverioLabel1 = new Liabrary.ZalverioLabel(this.components);
			this.txtRemarks = new Liabrary.ZalverioTextBox(this.components);
			this.zalverioLabel3 = new Liabrary.ZalverioLabel(this.components);
			this.grdPurc = new Liabrary.ZalverioDataGridView(this.components);
			this.zalverioLabel7 = new Liabrary.ZalverioLabel(this.components);
			this.txtChlDt = new Liabrary.ZalverioMaskTextBox(this.components);
			this.txtChlNo = new Liabrary.ZalverioTextBox(this.components);
			this.zalverioLabel8 = new Liabrary.ZalverioLabel(this.components);
			this.cboAgentId = new Liabrary.ZalverioMultiCombo(this.components);
			this.cboCityId = new Liabrary.ZalverioMultiCombo(this.components);
			this.zalverioLabel2 = new Liabrary.ZalverioLabel(this.components);
			this.zalverioLabel45 = new Liabrary.ZalverioLabel(this.components);
			this.cboDriverId = new Liabrary.ZalverioMultiCombo(this.components);
			this.cboVehicleId = new Liabrary.ZalverioMultiCombo(this.components);
			this.zalverioLabel42 = new Liabrary.ZalverioLabel(this.components);
			this.TextOwner = new Liabrary.ZalverioTextBox(this.components);
			this.TextLicNo = new Liabrary.ZalverioTextBox(this.components);
			this.cboAreaId = new Liabrary.ZalverioMultiCombo(this.components);
			this.zalverioLabel4 = new Liabrary.ZalverioLabel(this.components);
			this.zalverioLabel35 = new Liabrary.ZalverioLabel(this.components);
			this.txtLrDt = new Liabrary.ZalverioMaskTextBox(this.components);
			this.txtLrNo = new Liabrary.ZalverioTextBox(this.components);
			this.zalverioLabel25 = new Liabrary.ZalverioLabel(this.components);
			this.cboTransportId = new Liabrary.ZalverioMultiCombo(this.components);
			this.zalverioLabel17 = new Liabrary.ZalverioLabel(this.components);
			this.cboFromChl = new Liabrary.ZalverioMultiCombo(this.components);
			this.zalverioLabel27 = new Liabrary.ZalverioLabel(this.components);
			this.zalverioLabel5 = new Liabrary.ZalverioLabel(this.components);
			this.cboBookId = new Liabrary.ZalverioMultiCombo(this.components);
			this.colSrNo = new Liabrary.ZalverioTextBoxColumn();
			this.ColChlInvNo = new Liabrary.ZalverioTextBoxColumn();
			this.ColAccName = new Liabrary.ZalverioTextBoxColumn();
			this.ColAddress = new Liabrary.ZalverioTextBoxColumn();
			this.ColAmt = new Liabrary.ZalverioTextBoxColumn();
			this.ColSaleChlnId = new Liabrary.ZalverioTextBoxColumn();
			this.ColSaleId = new Liabrary.ZalverioTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdPurc)).BeginInit();
			this.SuspendLayout();
			// 
			// zalverioLabel1
			// 
			this.zalverioLabel1.AutoSize = true;
			this.zalverioLabel1.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel1.Location = new System.Drawing.Point(2, 17);
			this.zalverioLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel1.Name = "zalverioLabel1";
			this.zalverioLabel1.Size = new System.Drawing.Size(94, 17);
			this.zalverioLabel1.TabIndex = 5;
			this.zalverioLabel1.Text = "BookName :";
			// 
			// txtRemarks
			// 
			this.txtRemarks.BackColor = System.Drawing.Color.White;
			this.txtRemarks.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtRemarks.DataType = Liabrary.enumDataType.Varchar;
			this.txtRemarks.DisplayFormat = "";
			this.txtRemarks.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRemarks.Location = new System.Drawing.Point(793, 518);
			this.txtRemarks.Margin = new System.Windows.Forms.Padding(4);
			this.txtRemarks.MaxLength = 50;
			this.txtRemarks.Name = "txtRemarks";
			this.txtRemarks.Size = new System.Drawing.Size(448, 29);
			this.txtRemarks.TabIndex = 14;
			this.txtRemarks.ToolTip = "";
			// 
			// zalverioLabel3
			// 
			this.zalverioLabel3.AutoSize = true;
			this.zalverioLabel3.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel3.Location = new System.Drawing.Point(699, 526);
			this.zalverioLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel3.Name = "zalverioLabel3";
			this.zalverioLabel3.Size = new System.Drawing.Size(80, 17);
			this.zalverioLabel3.TabIndex = 11;
			this.zalverioLabel3.Text = "Remarks :";
			// 
			// grdPurc
			// 
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
			this.grdPurc.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.grdPurc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.grdPurc.BackgroundColor = System.Drawing.Color.White;
			this.grdPurc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdPurc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grdPurc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdPurc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrNo,
            this.ColChlInvNo,
            this.ColAccName,
            this.ColAddress,
            this.ColAmt,
            this.ColSaleChlnId,
            this.ColSaleId});
			this.grdPurc.ColumnToSkip = -1;
			this.grdPurc.EnableHeadersVisualStyles = false;
			this.grdPurc.Fields_TO_Display = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_Display")));
			this.grdPurc.Fields_TO_SubDisplay = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_SubDisplay")));
			this.grdPurc.Fields_TO_Update = ((System.Collections.Generic.List<string>)(resources.GetObject("grdPurc.Fields_TO_Update")));
			this.grdPurc.FooterTotal = false;
			this.grdPurc.GridColor = System.Drawing.Color.Blue;
			this.grdPurc.Location = new System.Drawing.Point(5, 118);
			this.grdPurc.Margin = new System.Windows.Forms.Padding(4);
			this.grdPurc.Method_For_List = "";
			this.grdPurc.Method_For_SubList = "";
			this.grdPurc.Name = "grdPurc";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdPurc.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.grdPurc.RowHeadersWidth = 20;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdPurc.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.grdPurc.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdPurc.SelectionList_Width = 0;
			this.grdPurc.Size = new System.Drawing.Size(1242, 280);
			this.grdPurc.SubParameters = ((System.Collections.Generic.List<object>)(resources.GetObject("grdPurc.SubParameters")));
			this.grdPurc.TabIndex = 8;
			this.grdPurc.TabOnEnterKey = true;
			this.grdPurc.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellContentClick);
			this.grdPurc.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPurc_CellValidated);
			this.grdPurc.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdPurc_RowsAdded);
			this.grdPurc.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grdPurc_UserDeletingRow);
			// 
			// zalverioLabel7
			// 
			this.zalverioLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zalverioLabel7.AutoSize = true;
			this.zalverioLabel7.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel7.Location = new System.Drawing.Point(1054, 47);
			this.zalverioLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel7.Name = "zalverioLabel7";
			this.zalverioLabel7.Size = new System.Drawing.Size(52, 17);
			this.zalverioLabel7.TabIndex = 7;
			this.zalverioLabel7.Text = "&Date :";
			// 
			// txtChlDt
			// 
			this.txtChlDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtChlDt.BackColor = System.Drawing.Color.White;
			this.txtChlDt.CurrentDateTime = true;
			this.txtChlDt.DataType = Liabrary.enumDataType.DateTime;
			this.txtChlDt.DisplayFormat = "dd/MM/yyyy";
			this.txtChlDt.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtChlDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.txtChlDt.Location = new System.Drawing.Point(1112, 41);
			this.txtChlDt.Margin = new System.Windows.Forms.Padding(4);
			this.txtChlDt.Mask = "00/00/0000";
			this.txtChlDt.Mendatory = true;
			this.txtChlDt.Name = "txtChlDt";
			this.txtChlDt.Size = new System.Drawing.Size(129, 29);
			this.txtChlDt.TabIndex = 2;
			this.txtChlDt.Validated += new System.EventHandler(this.txtSerialDt_Validated);
			// 
			// txtChlNo
			// 
			this.txtChlNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtChlNo.BackColor = System.Drawing.Color.White;
			this.txtChlNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtChlNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtChlNo.DataType = Liabrary.enumDataType.Integer;
			this.txtChlNo.DisplayFormat = "N0";
			this.txtChlNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtChlNo.Location = new System.Drawing.Point(1112, 4);
			this.txtChlNo.Margin = new System.Windows.Forms.Padding(4);
			this.txtChlNo.MaxLength = 20;
			this.txtChlNo.Name = "txtChlNo";
			this.txtChlNo.Size = new System.Drawing.Size(129, 29);
			this.txtChlNo.TabIndex = 1;
			this.txtChlNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtChlNo.ToolTip = "";
			this.txtChlNo.Enter += new System.EventHandler(this.txtSerialNo_Enter);
			this.txtChlNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSerialNo_Validating);
			// 
			// zalverioLabel8
			// 
			this.zalverioLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zalverioLabel8.AutoSize = true;
			this.zalverioLabel8.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel8.Location = new System.Drawing.Point(1016, 13);
			this.zalverioLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel8.Name = "zalverioLabel8";
			this.zalverioLabel8.Size = new System.Drawing.Size(86, 17);
			this.zalverioLabel8.TabIndex = 5;
			this.zalverioLabel8.Text = "Serial No. :";
			// 
			// cboAgentId
			// 
			this.cboAgentId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboAgentId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboAgentId.BackColor = System.Drawing.Color.White;
			this.cboAgentId.ColsToDisp = 1;
			this.cboAgentId.Database = Liabrary.enumDatabase.Current;
			this.cboAgentId.DisplayMember = "AgentName";
			this.cboAgentId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboAgentId.EntityName = "AgentMst";
			this.cboAgentId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboAgentId.FormattingEnabled = true;
			this.cboAgentId.FormName_WithDll = "Liabrary.frmAgentMst";
			this.cboAgentId.Location = new System.Drawing.Point(697, 10);
			this.cboAgentId.Margin = new System.Windows.Forms.Padding(4);
			this.cboAgentId.Name = "cboAgentId";
			this.cboAgentId.Size = new System.Drawing.Size(313, 30);
			this.cboAgentId.SQLQuery.Add("select  isnull(AccMst.AccName,\'\') AgentName,isnull(AccMst.AccId,0) AgentId");
			this.cboAgentId.SQLQuery.Add("from CurrDb.AccMst ");
			this.cboAgentId.SQLQuery.Add("where isnull(AccType,\'\') = \'Agent\'");
			this.cboAgentId.SQLQuery.Add("order by isnull(AccMst.AccName,\'\')");
			this.cboAgentId.TabIndex = 4;
			this.cboAgentId.Tag = "";
			this.cboAgentId.ValueMember = "AgentId";
			// 
			// cboCityId
			// 
			this.cboCityId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboCityId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboCityId.BackColor = System.Drawing.Color.White;
			this.cboCityId.ColsToDisp = 1;
			this.cboCityId.Database = Liabrary.enumDatabase.Current;
			this.cboCityId.DisplayMember = "CityName";
			this.cboCityId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboCityId.EntityName = "CityMst";
			this.cboCityId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboCityId.FormattingEnabled = true;
			this.cboCityId.FormName_WithDll = "Liabrary.frmCityMst";
			this.cboCityId.Location = new System.Drawing.Point(109, 46);
			this.cboCityId.Margin = new System.Windows.Forms.Padding(4);
			this.cboCityId.Name = "cboCityId";
			this.cboCityId.Size = new System.Drawing.Size(448, 30);
			this.cboCityId.SQLQuery.Add("select  isnull(CityMst.CityName,\'\') CityName,isnull(CityMst.CityId,0) CityId");
			this.cboCityId.SQLQuery.Add("from CurrDb.CityMst order by isnull(CityMst.CityName,\'\')");
			this.cboCityId.TabIndex = 5;
			this.cboCityId.Tag = "";
			this.cboCityId.ValueMember = "CityId";
			// 
			// zalverioLabel2
			// 
			this.zalverioLabel2.AutoSize = true;
			this.zalverioLabel2.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel2.Location = new System.Drawing.Point(45, 53);
			this.zalverioLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel2.Name = "zalverioLabel2";
			this.zalverioLabel2.Size = new System.Drawing.Size(51, 17);
			this.zalverioLabel2.TabIndex = 53;
			this.zalverioLabel2.Text = "City  :";
			// 
			// zalverioLabel45
			// 
			this.zalverioLabel45.AutoSize = true;
			this.zalverioLabel45.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel45.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel45.Location = new System.Drawing.Point(719, 452);
			this.zalverioLabel45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel45.Name = "zalverioLabel45";
			this.zalverioLabel45.Size = new System.Drawing.Size(61, 17);
			this.zalverioLabel45.TabIndex = 150;
			this.zalverioLabel45.Text = "Driver :";
			// 
			// cboDriverId
			// 
			this.cboDriverId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboDriverId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboDriverId.BackColor = System.Drawing.Color.White;
			this.cboDriverId.ColsToDisp = 1;
			this.cboDriverId.Database = Liabrary.enumDatabase.Current;
			this.cboDriverId.DisplayMember = "DriverName";
			this.cboDriverId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboDriverId.EntityName = "DriverMst";
			this.cboDriverId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboDriverId.FormattingEnabled = true;
			this.cboDriverId.FormName_WithDll = "Liabrary.frmDriverMst";
			this.cboDriverId.Location = new System.Drawing.Point(793, 443);
			this.cboDriverId.Margin = new System.Windows.Forms.Padding(4);
			this.cboDriverId.Name = "cboDriverId";
			this.cboDriverId.Size = new System.Drawing.Size(220, 30);
			this.cboDriverId.SQLQuery.Add("select  DriverName, isnull(DriverMst.LicNo,\'\') LicNo, DriverId ");
			this.cboDriverId.SQLQuery.Add("from CurrDb.DriverMst");
			this.cboDriverId.SQLQuery.Add("order by DriverName");
			this.cboDriverId.TabIndex = 10;
			this.cboDriverId.ValueMember = "DriverId";
			this.cboDriverId.Validated += new System.EventHandler(this.cboDriverId_Validated);
			// 
			// cboVehicleId
			// 
			this.cboVehicleId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboVehicleId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboVehicleId.BackColor = System.Drawing.Color.White;
			this.cboVehicleId.ColsToDisp = 1;
			this.cboVehicleId.Database = Liabrary.enumDatabase.Current;
			this.cboVehicleId.DisplayMember = "VehicleNumber";
			this.cboVehicleId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboVehicleId.EntityName = "VehicleMst";
			this.cboVehicleId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboVehicleId.FormattingEnabled = true;
			this.cboVehicleId.FormName_WithDll = "Liabrary.frmVehicleMst";
			this.cboVehicleId.Location = new System.Drawing.Point(134, 443);
			this.cboVehicleId.Margin = new System.Windows.Forms.Padding(4);
			this.cboVehicleId.Name = "cboVehicleId";
			this.cboVehicleId.Size = new System.Drawing.Size(273, 30);
			this.cboVehicleId.SQLQuery.Add("select  isnull(VehicleMst.VehicleNumber,\'\') VehicleNumber , isnull(VehicleMst.Owner,\'\') Owner,");
			this.cboVehicleId.SQLQuery.Add("isnull(VehicleMst.VehicleId,0)  VehicleId,isnull(VehicleMst.DriverId,0) DriverId");
			this.cboVehicleId.SQLQuery.Add("from CurrDb.VehicleMst");
			this.cboVehicleId.SQLQuery.Add("order by isnull(VehicleNumber ,\'\')");
			this.cboVehicleId.TabIndex = 9;
			this.cboVehicleId.ValueMember = "VehicleId";
			this.cboVehicleId.Validated += new System.EventHandler(this.cboVehicleId_Validated);
			// 
			// zalverioLabel42
			// 
			this.zalverioLabel42.AutoSize = true;
			this.zalverioLabel42.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel42.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel42.Location = new System.Drawing.Point(50, 447);
			this.zalverioLabel42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel42.Name = "zalverioLabel42";
			this.zalverioLabel42.Size = new System.Drawing.Size(84, 20);
			this.zalverioLabel42.TabIndex = 149;
			this.zalverioLabel42.Text = "Vehicle :";
			// 
			// TextOwner
			// 
			this.TextOwner.BackColor = System.Drawing.Color.White;
			this.TextOwner.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TextOwner.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TextOwner.DataType = Liabrary.enumDataType.Varchar;
			this.TextOwner.DisplayFormat = "";
			this.TextOwner.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TextOwner.Location = new System.Drawing.Point(419, 443);
			this.TextOwner.Margin = new System.Windows.Forms.Padding(4);
			this.TextOwner.Name = "TextOwner";
			this.TextOwner.Size = new System.Drawing.Size(197, 29);
			this.TextOwner.TabIndex = 151;
			this.TextOwner.ToolTip = "";
			// 
			// TextLicNo
			// 
			this.TextLicNo.BackColor = System.Drawing.Color.White;
			this.TextLicNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TextLicNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TextLicNo.DataType = Liabrary.enumDataType.Varchar;
			this.TextLicNo.DisplayFormat = "";
			this.TextLicNo.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TextLicNo.Location = new System.Drawing.Point(1020, 445);
			this.TextLicNo.Margin = new System.Windows.Forms.Padding(4);
			this.TextLicNo.Name = "TextLicNo";
			this.TextLicNo.Size = new System.Drawing.Size(221, 29);
			this.TextLicNo.TabIndex = 152;
			this.TextLicNo.ToolTip = "";
			// 
			// cboAreaId
			// 
			this.cboAreaId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboAreaId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboAreaId.BackColor = System.Drawing.Color.White;
			this.cboAreaId.ColsToDisp = 1;
			this.cboAreaId.Database = Liabrary.enumDatabase.Current;
			this.cboAreaId.DisplayMember = "AreaName";
			this.cboAreaId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboAreaId.EntityName = "AreaMst";
			this.cboAreaId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboAreaId.FormattingEnabled = true;
			this.cboAreaId.FormName_WithDll = "Liabrary.frmAreaMst";
			this.cboAreaId.Location = new System.Drawing.Point(697, 46);
			this.cboAreaId.Margin = new System.Windows.Forms.Padding(4);
			this.cboAreaId.Name = "cboAreaId";
			this.cboAreaId.Size = new System.Drawing.Size(313, 30);
			this.cboAreaId.SQLQuery.Add("select  isnull(AreaMst.AreaName,\'\') AreaName,isnull(AreaMst.AreaId,0) AreaId");
			this.cboAreaId.SQLQuery.Add("from CurrDb.AreaMst order by isnull(AreaMst.AreaName,\'\')");
			this.cboAreaId.TabIndex = 6;
			this.cboAreaId.Tag = "";
			this.cboAreaId.ValueMember = "AreaId";
			this.cboAreaId.Validated += new System.EventHandler(this.cboAreaId_Validated);
			// 
			// zalverioLabel4
			// 
			this.zalverioLabel4.AutoSize = true;
			this.zalverioLabel4.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel4.Location = new System.Drawing.Point(633, 52);
			this.zalverioLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel4.Name = "zalverioLabel4";
			this.zalverioLabel4.Size = new System.Drawing.Size(56, 17);
			this.zalverioLabel4.TabIndex = 154;
			this.zalverioLabel4.Text = "Area  :";
			// 
			// zalverioLabel35
			// 
			this.zalverioLabel35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.zalverioLabel35.AutoSize = true;
			this.zalverioLabel35.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel35.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel35.Location = new System.Drawing.Point(415, 526);
			this.zalverioLabel35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel35.Name = "zalverioLabel35";
			this.zalverioLabel35.Size = new System.Drawing.Size(66, 17);
			this.zalverioLabel35.TabIndex = 160;
			this.zalverioLabel35.Text = "&LrDate :";
			// 
			// txtLrDt
			// 
			this.txtLrDt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtLrDt.BackColor = System.Drawing.Color.White;
			this.txtLrDt.DataType = Liabrary.enumDataType.DateTime;
			this.txtLrDt.DisplayFormat = "dd/MM/yyyy";
			this.txtLrDt.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLrDt.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.txtLrDt.Location = new System.Drawing.Point(492, 519);
			this.txtLrDt.Margin = new System.Windows.Forms.Padding(4);
			this.txtLrDt.Mask = "00/00/0000";
			this.txtLrDt.Name = "txtLrDt";
			this.txtLrDt.Size = new System.Drawing.Size(124, 27);
			this.txtLrDt.TabIndex = 13;
			// 
			// txtLrNo
			// 
			this.txtLrNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtLrNo.BackColor = System.Drawing.Color.White;
			this.txtLrNo.Charactercasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtLrNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtLrNo.DataType = Liabrary.enumDataType.Varchar;
			this.txtLrNo.DisplayFormat = "";
			this.txtLrNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLrNo.Location = new System.Drawing.Point(134, 519);
			this.txtLrNo.Margin = new System.Windows.Forms.Padding(4);
			this.txtLrNo.MaxLength = 50;
			this.txtLrNo.Name = "txtLrNo";
			this.txtLrNo.Size = new System.Drawing.Size(273, 27);
			this.txtLrNo.TabIndex = 12;
			this.txtLrNo.ToolTip = "";
			// 
			// zalverioLabel25
			// 
			this.zalverioLabel25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.zalverioLabel25.AutoSize = true;
			this.zalverioLabel25.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel25.Location = new System.Drawing.Point(76, 526);
			this.zalverioLabel25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel25.Name = "zalverioLabel25";
			this.zalverioLabel25.Size = new System.Drawing.Size(52, 17);
			this.zalverioLabel25.TabIndex = 159;
			this.zalverioLabel25.Text = "LrNo :";
			// 
			// cboTransportId
			// 
			this.cboTransportId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboTransportId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboTransportId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboTransportId.BackColor = System.Drawing.Color.White;
			this.cboTransportId.ColsToDisp = 1;
			this.cboTransportId.Database = Liabrary.enumDatabase.Current;
			this.cboTransportId.DisplayMember = "TransportName";
			this.cboTransportId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboTransportId.EntityName = "TransportMst";
			this.cboTransportId.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboTransportId.FormattingEnabled = true;
			this.cboTransportId.FormName_WithDll = "Liabrary.frmTransport";
			this.cboTransportId.Location = new System.Drawing.Point(134, 484);
			this.cboTransportId.Margin = new System.Windows.Forms.Padding(4);
			this.cboTransportId.Name = "cboTransportId";
			this.cboTransportId.Size = new System.Drawing.Size(482, 28);
			this.cboTransportId.SQLQuery.Add("select  TransportName,  TransportId ");
			this.cboTransportId.SQLQuery.Add("from CurrDb.TransportMst");
			this.cboTransportId.SQLQuery.Add("order by TransportName");
			this.cboTransportId.TabIndex = 11;
			this.cboTransportId.ValueMember = "TransportId";
			// 
			// zalverioLabel17
			// 
			this.zalverioLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.zalverioLabel17.AutoSize = true;
			this.zalverioLabel17.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel17.Location = new System.Drawing.Point(41, 489);
			this.zalverioLabel17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel17.Name = "zalverioLabel17";
			this.zalverioLabel17.Size = new System.Drawing.Size(88, 17);
			this.zalverioLabel17.TabIndex = 158;
			this.zalverioLabel17.Text = "Transport :";
			// 
			// cboFromChl
			// 
			this.cboFromChl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboFromChl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboFromChl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboFromChl.BackColor = System.Drawing.Color.White;
			this.cboFromChl.ColsToDisp = 1;
			this.cboFromChl.Database = Liabrary.enumDatabase.Current;
			this.cboFromChl.DisplayMember = "FromChl";
			this.cboFromChl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboFromChl.EntityName = "";
			this.cboFromChl.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboFromChl.FormattingEnabled = true;
			this.cboFromChl.Items.AddRange(new object[] {
            "Challan",
            "Invoice"});
			this.cboFromChl.Location = new System.Drawing.Point(1112, 78);
			this.cboFromChl.Margin = new System.Windows.Forms.Padding(4);
			this.cboFromChl.Name = "cboFromChl";
			this.cboFromChl.Size = new System.Drawing.Size(129, 28);
			this.cboFromChl.TabIndex = 7;
			this.cboFromChl.ValueMember = "FromChl";
			this.cboFromChl.Leave += new System.EventHandler(this.cboFromChl_Leave);
			// 
			// zalverioLabel27
			// 
			this.zalverioLabel27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zalverioLabel27.AutoSize = true;
			this.zalverioLabel27.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel27.Location = new System.Drawing.Point(1047, 84);
			this.zalverioLabel27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel27.Name = "zalverioLabel27";
			this.zalverioLabel27.Size = new System.Drawing.Size(60, 17);
			this.zalverioLabel27.TabIndex = 162;
			this.zalverioLabel27.Text = "From  :";
			// 
			// zalverioLabel5
			// 
			this.zalverioLabel5.AutoSize = true;
			this.zalverioLabel5.BackColor = System.Drawing.Color.Transparent;
			this.zalverioLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zalverioLabel5.Location = new System.Drawing.Point(623, 17);
			this.zalverioLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.zalverioLabel5.Name = "zalverioLabel5";
			this.zalverioLabel5.Size = new System.Drawing.Size(66, 17);
			this.zalverioLabel5.TabIndex = 163;
			this.zalverioLabel5.Text = "Agent  :";
			// 
			// cboBookId
			// 
			this.cboBookId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboBookId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboBookId.BackColor = System.Drawing.Color.White;
			this.cboBookId.ColsToDisp = 1;
			this.cboBookId.Database = Liabrary.enumDatabase.Current;
			this.cboBookId.DisplayMember = "BookName";
			this.cboBookId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboBookId.Enabled = false;
			this.cboBookId.EntityName = "AccMst";
			this.cboBookId.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboBookId.FormattingEnabled = true;
			this.cboBookId.FormName_WithDll = "Liabrary.frmAccount";
			this.cboBookId.Location = new System.Drawing.Point(109, 12);
			this.cboBookId.Margin = new System.Windows.Forms.Padding(4);
			this.cboBookId.Name = "cboBookId";
			this.cboBookId.Size = new System.Drawing.Size(448, 30);
			this.cboBookId.SQLQuery.Add("select  AM.AccName as BookName,AM.AccId as BookId,");
			this.cboBookId.SQLQuery.Add("isnull(AM.CurBal,0) CurBal, isnull(Am.CurCrDr,\'\') CurCrDr,");
			this.cboBookId.SQLQuery.Add("isnull(AM.IsDnd,\'\') IsDnd,isnull(AM.BookChr,\'\') BookChr,");
			this.cboBookId.SQLQuery.Add("isnull(AM.ApplyRcm,\'\') ApplyRcm,isnull(AM.RdUrd,\'\') RdUrd,");
			this.cboBookId.SQLQuery.Add("isnull(AM.DrLimit,0) DrLimit,isnull(AM.CrLimit,0) CrLimit,isnull(AM.TaxType,\'\') TaxType,");
			this.cboBookId.SQLQuery.Add("AM.ApplyGrSrNo as ApplyGrSrNo,isnull(Am.ApplyTcs,\'\') ApplyTcs ");
			this.cboBookId.SQLQuery.Add("from CurrDb.AccMst AM");
			this.cboBookId.SQLQuery.Add("where AM.AccType = \'SALES BOOK\'");
			this.cboBookId.SQLQuery.Add("order by AM.AccName");
			this.cboBookId.TabIndex = 3;
			this.cboBookId.Tag = "SALES BOOK";
			this.cboBookId.ValueMember = "BookId";
			// 
			// colSrNo
			// 
			this.colSrNo.DataPropertyName = "SrNo";
			this.colSrNo.DataType = Liabrary.enumDataType.Integer;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "N0";
			dataGridViewCellStyle5.NullValue = "0";
			this.colSrNo.DefaultCellStyle = dataGridViewCellStyle5;
			this.colSrNo.HeaderText = "SrNo";
			this.colSrNo.MaxInputLength = 3;
			this.colSrNo.MinimumWidth = 6;
			this.colSrNo.Name = "colSrNo";
			this.colSrNo.ReadOnly = true;
			this.colSrNo.SumThisColumn = true;
			this.colSrNo.TabStop = false;
			this.colSrNo.Width = 40;
			// 
			// ColChlInvNo
			// 
			this.ColChlInvNo.DataPropertyName = "ChlInvNo";
			this.ColChlInvNo.DataType = Liabrary.enumDataType.Varchar;
			this.ColChlInvNo.HeaderText = "Chl/InvNo";
			this.ColChlInvNo.MaxInputLength = 20;
			this.ColChlInvNo.MinimumWidth = 6;
			this.ColChlInvNo.Name = "ColChlInvNo";
			this.ColChlInvNo.ReadOnly = true;
			this.ColChlInvNo.SumThisColumn = false;
			this.ColChlInvNo.TabStop = true;
			this.ColChlInvNo.Width = 125;
			// 
			// ColAccName
			// 
			this.ColAccName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColAccName.DataType = Liabrary.enumDataType.Varchar;
			this.ColAccName.HeaderText = "Account";
			this.ColAccName.MinimumWidth = 230;
			this.ColAccName.Name = "ColAccName";
			this.ColAccName.SumThisColumn = false;
			this.ColAccName.TabStop = true;
			// 
			// ColAddress
			// 
			this.ColAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColAddress.DataType = Liabrary.enumDataType.Varchar;
			this.ColAddress.HeaderText = "Address";
			this.ColAddress.MinimumWidth = 230;
			this.ColAddress.Name = "ColAddress";
			this.ColAddress.ReadOnly = true;
			this.ColAddress.SumThisColumn = false;
			this.ColAddress.TabStop = true;
			// 
			// ColAmt
			// 
			this.ColAmt.DataPropertyName = "Amt";
			this.ColAmt.DataType = Liabrary.enumDataType.Integer;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "N2";
			this.ColAmt.DefaultCellStyle = dataGridViewCellStyle6;
			this.ColAmt.HeaderText = "Net Amt";
			this.ColAmt.MaxInputLength = 9;
			this.ColAmt.MinimumWidth = 6;
			this.ColAmt.Name = "ColAmt";
			this.ColAmt.SumThisColumn = false;
			this.ColAmt.TabStop = true;
			this.ColAmt.Width = 125;
			// 
			// ColSaleChlnId
			// 
			this.ColSaleChlnId.DataPropertyName = "SaleChlnId";
			this.ColSaleChlnId.DataType = Liabrary.enumDataType.Integer;
			this.ColSaleChlnId.HeaderText = "SaleChlnId";
			this.ColSaleChlnId.MinimumWidth = 6;
			this.ColSaleChlnId.Name = "ColSaleChlnId";
			this.ColSaleChlnId.ReadOnly = true;
			this.ColSaleChlnId.SumThisColumn = false;
			this.ColSaleChlnId.TabStop = true;
			this.ColSaleChlnId.Visible = false;
			this.ColSaleChlnId.Width = 125;
			// 
			// ColSaleId
			// 
			this.ColSaleId.DataPropertyName = "SaleId";
			this.ColSaleId.DataType = Liabrary.enumDataType.Integer;
			this.ColSaleId.HeaderText = "SaleId";
			this.ColSaleId.MinimumWidth = 6;
			this.ColSaleId.Name = "ColSaleId";
			this.ColSaleId.ReadOnly = true;
			this.ColSaleId.SumThisColumn = false;
			this.ColSaleId.TabStop = true;
			this.ColSaleId.Visible = false;
			this.ColSaleId.Width = 125;
			// 
			// frmDeliveryLoadMst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1257, 588);
			this.Controls.Add(this.cboBookId);
			this.Controls.Add(this.zalverioLabel5);
			this.Controls.Add(this.cboFromChl);
			this.Controls.Add(this.zalverioLabel27);
			this.Controls.Add(this.zalverioLabel35);
			this.Controls.Add(this.txtLrDt);
			this.Controls.Add(this.txtLrNo);
			this.Controls.Add(this.zalverioLabel25);
			this.Controls.Add(this.cboTransportId);
			this.Controls.Add(this.zalverioLabel17);
			this.Controls.Add(this.cboAreaId);
			this.Controls.Add(this.zalverioLabel4);
			this.Controls.Add(this.TextLicNo);
			this.Controls.Add(this.TextOwner);
			this.Controls.Add(this.zalverioLabel45);
			this.Controls.Add(this.cboDriverId);
			this.Controls.Add(this.cboVehicleId);
			this.Controls.Add(this.zalverioLabel42);
			this.Controls.Add(this.cboCityId);
			this.Controls.Add(this.zalverioLabel2);
			this.Controls.Add(this.cboAgentId);
			this.Controls.Add(this.zalverioLabel7);
			this.Controls.Add(this.txtChlDt);
			this.Controls.Add(this.txtChlNo);
			this.Controls.Add(this.zalverioLabel8);
			this.Controls.Add(this.grdPurc);
			this.Controls.Add(this.txtRemarks);
			this.Controls.Add(this.zalverioLabel3);
			this.Controls.Add(this.zalverioLabel1);
			this.EntityName = "LrLoadMst";
			this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.MinimumSize = new System.Drawing.Size(881, 204);
			this.msgInsertNotify = false;
			this.Name = "frmDeliveryLoadMst";
			this.Text = "Delivery Load Module";
			this.ViewBoxWidth = 400;
			this.InsertBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmDeliveryLoadMst_InsertBefore_Click);
			this.InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmDeliveryLoadMst_InsertAfter_Click);
			this.EditBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmDeliveryLoadMst_EditBefore_Click);
			this.EditAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmDeliveryLoadMst_EditAfter_Click);
			this.DeleteAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmDeliveryLoadMst_DeleteAfter_Click);
			this.SaveBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmDeliveryLoadMst_SaveBefore_Click);
			this.SaveAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.FrmDeliveryLoadMst_SaveAfter_Click);
			this.Print_Click += new Liabrary.frmNavigation.eventDelegate(this.frmDeliveryLoadMst_Print_Click);
			this.View_Click += new Liabrary.frmNavigation.eventDelegate(this.frmDeliveryLoadMst_View_Click);
			this.OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(this.frmDeliveryLoadMst_OnLoadNav);
			this.Load += new System.EventHandler(this.frmDeliveryLoadMst_Load);
			// The fields' bindings to the load (the designer had none, so nothing typed reached it),
			// and the detail source following the line AddNew adds (under Mono too).
			ScreenBinding.Bind(this.txtChlNo, "Text", this.bindingSource, "ChlNo");
			ScreenBinding.Bind(this.txtChlDt, "Text", this.bindingSource, "ChlDt", "dd/MM/yyyy");
			ScreenBinding.Bind(this.txtRemarks, "Text", this.bindingSource, "Remarks");
			ScreenBinding.Bind(this.cboFromChl, "Text", this.bindingSource, "FromChl");
			ScreenBinding.Bind(this.cboAgentId, "SelectedValue", this.bindingSource, "AgentId");
			ScreenBinding.Bind(this.cboCityId, "SelectedValue", this.bindingSource, "CityId");
			ScreenBinding.Bind(this.cboAreaId, "SelectedValue", this.bindingSource, "AreaId");
			ScreenBinding.Bind(this.cboTransportId, "SelectedValue", this.bindingSource, "TransportId");
			ScreenBinding.Bind(this.cboVehicleId, "SelectedValue", this.bindingSource, "VehicleId");
			ScreenBinding.Bind(this.cboDriverId, "SelectedValue", this.bindingSource, "DriverId");
			this.Controls.SetChildIndex(this.zalverioLabel1, 0);
			this.Controls.SetChildIndex(this.zalverioLabel3, 0);
			this.Controls.SetChildIndex(this.txtRemarks, 0);
			this.Controls.SetChildIndex(this.grdPurc, 0);
			this.Controls.SetChildIndex(this.zalverioLabel8, 0);
			this.Controls.SetChildIndex(this.txtChlNo, 0);
			this.Controls.SetChildIndex(this.txtChlDt, 0);
			this.Controls.SetChildIndex(this.zalverioLabel7, 0);
			this.Controls.SetChildIndex(this.cboAgentId, 0);
			this.Controls.SetChildIndex(this.zalverioLabel2, 0);
			this.Controls.SetChildIndex(this.cboCityId, 0);
			this.Controls.SetChildIndex(this.zalverioLabel42, 0);
			this.Controls.SetChildIndex(this.cboVehicleId, 0);
			this.Controls.SetChildIndex(this.cboDriverId, 0);
			this.Controls.SetChildIndex(this.zalverioLabel45, 0);
			this.Controls.SetChildIndex(this.TextOwner, 0);
			this.Controls.SetChildIndex(this.TextLicNo, 0);
			this.Controls.SetChildIndex(this.zalverioLabel4, 0);
			this.Controls.SetChildIndex(this.cboAreaId, 0);
			this.Controls.SetChildIndex(this.zalverioLabel17, 0);
			this.Controls.SetChildIndex(this.cboTransportId, 0);
			this.Controls.SetChildIndex(this.zalverioLabel25, 0);
			this.Controls.SetChildIndex(this.txtLrNo, 0);
			this.Controls.SetChildIndex(this.txtLrDt, 0);
			this.Controls.SetChildIndex(this.zalverioLabel35, 0);
			this.Controls.SetChildIndex(this.zalverioLabel27, 0);
			this.Controls.SetChildIndex(this.cboFromChl, 0);
			this.Controls.SetChildIndex(this.zalverioLabel5, 0);
			this.Controls.SetChildIndex(this.cboBookId, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdPurc)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private ZalverioLabel zalverioLabel1;
		private ZalverioTextBox txtRemarks;
		private ZalverioLabel zalverioLabel3;
		private ZalverioDataGridView grdPurc;
		private ZalverioLabel zalverioLabel7;
		private ZalverioMaskTextBox txtChlDt;
		private ZalverioTextBox txtChlNo;
		private ZalverioLabel zalverioLabel8;
		private ZalverioMultiCombo cboAgentId;
		private ZalverioMultiCombo cboCityId;
		private ZalverioLabel zalverioLabel2;
		private ZalverioLabel zalverioLabel45;
		private ZalverioMultiCombo cboDriverId;
		private ZalverioMultiCombo cboVehicleId;
		private ZalverioLabel zalverioLabel42;
		private ZalverioTextBox TextOwner;
		private ZalverioTextBox TextLicNo;
		private ZalverioMultiCombo cboAreaId;
		private ZalverioLabel zalverioLabel4;
		private ZalverioLabel zalverioLabel35;
		private ZalverioMaskTextBox txtLrDt;
		private ZalverioTextBox txtLrNo;
		private ZalverioLabel zalverioLabel25;
		private ZalverioMultiCombo cboTransportId;
		private ZalverioLabel zalverioLabel17;
		private ZalverioMultiCombo cboFromChl;
		private ZalverioLabel zalverioLabel27;
		private ZalverioLabel zalverioLabel5;
		private ZalverioMultiCombo cboBookId;
		private ZalverioTextBoxColumn colSrNo;
		private ZalverioTextBoxColumn ColChlInvNo;
		private ZalverioTextBoxColumn ColAccName;
		private ZalverioTextBoxColumn ColAddress;
		private ZalverioTextBoxColumn ColAmt;
		private ZalverioTextBoxColumn ColSaleChlnId;
		private ZalverioTextBoxColumn ColSaleId;
	}
}
