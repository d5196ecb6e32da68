/*
 * Field declarations of the sale challan form's controls. Its InitializeComponent
 * (frmSaleChlnMst.Layout.Designer.cs) creates and places these controls but no piece declares them; they are
 * declared here under the names and control classes InitializeComponent creates them with, and
 * its header fields are bound to bindingSource as the code reads them back from
 * bindingSource.Current (the grid columns are bound by their DataPropertyName already).
 */
namespace Transaction
{
    public partial class frmSaleChlnMst
    {
        private Liabrary.ZalverioLabel zalverioLabel1;
        private Liabrary.ZalverioLabel zalverioLabel2;
        private Liabrary.ZalverioMultiCombo cboAccId;
        private Liabrary.ZalverioTextBox txtRemarks;
        private Liabrary.ZalverioLabel zalverioLabel3;
        private Liabrary.ZalverioDataGridView grdPurc;
        private Liabrary.ZalverioMultiCombo cboAgentId;
        private Liabrary.ZalverioLabel zalverioLabel4;
        private Liabrary.ZalverioLabel zalverioLabel7;
        private Liabrary.ZalverioMaskTextBox txtChlDt;
        private Liabrary.ZalverioTextBox txtChlNo;
        private Liabrary.ZalverioLabel zalverioLabel8;
        private Liabrary.ZalverioMultiCombo cboBookId;
        private Liabrary.ZalverioLabel zalverioLabel11;
        private Liabrary.ZalverioLabel zalverioLabel17;
        private Liabrary.ZalverioTextBox TextAddress;
        private Liabrary.ZalverioLabel zalverioLabel18;
        private Liabrary.ZalverioMultiCombo cboAreaId;
        private Liabrary.ZalverioLabel zalverioLabel5;
        private Liabrary.ZalverioMultiCombo cboFromOrdChl;
        private Liabrary.ZalverioLabel zalverioLabel27;
        private Liabrary.ZalverioMultiCombo cboRdUrd;
        private Liabrary.ZalverioMultiCombo cboLocalOgs;
        private Liabrary.ZalverioMultiCombo cboTransportId;
        private Liabrary.ZalverioMultiCombo cboDAccId;
        private Liabrary.ZalverioLabel zalverioLabel36;
        private Liabrary.ZalverioMultiCombo cboTaxType;
        private Liabrary.ZalverioLabel zalverioLabel19;
        private Liabrary.ZalverioTextBox txtChlChr;
        private Liabrary.ZalverioLabel zalverioLabel35;
        private Liabrary.ZalverioMaskTextBox txtLrDt;
        private Liabrary.ZalverioTextBox txtLrNo;
        private Liabrary.ZalverioLabel zalverioLabel25;
        private Liabrary.ZalverioTextBox txtOrderNo;
        private Liabrary.ZalverioLabel zalverioLabel6;
        private Liabrary.ZalverioMultiCombo cboStationId;
        private Liabrary.ZalverioLabel zalverioLabel9;
        private Liabrary.ZalverioMultiCombo cboVehicleId;
        private Liabrary.ZalverioLabel zalverioLabel10;
        private Liabrary.ZalverioMultiCombo cboTStationId;
        private Liabrary.ZalverioLabel zalverioLabel13;
        private Liabrary.ZalverioMultiCombo cboHasteId;
        private Liabrary.ZalverioLabel zalverioLabel14;
        private Liabrary.ZalverioTextBox txtCurrencyRate;
        private Liabrary.ZalverioLabel lblCurrencyRate;
        private Liabrary.ZalverioMultiCombo cboCurrencyId;
        private Liabrary.ZalverioLabel lblCurrency;
        private Liabrary.ZalverioTextBox txtCurrencyAmt;
        private Liabrary.ZalverioLabel lblCurrencyAmt;
        private Liabrary.ZalverioLabel zalverioLabel45;
        private Liabrary.ZalverioMultiCombo cboDriverId;
        private Liabrary.ZalverioLabel zalverioLabel12;
        private Liabrary.ZalverioMaskTextBox txtChlTime;
        private Liabrary.ZalverioTextBox txtContainerNo;
        private Liabrary.ZalverioLabel zalverioLabel15;
        private Liabrary.ZalverioTextBox txtContainerSealNo;
        private Liabrary.ZalverioLabel zalverioLabel16;
        private Liabrary.ZalverioTextBox txtDimension;
        private Liabrary.ZalverioLabel zalverioLabel20;
        private Liabrary.ZalverioTextBox txteBillNo;
        private Liabrary.ZalverioLabel zalverioLabel33;
        private Liabrary.ZalverioLabel zalverioLabel32;
        private Liabrary.ZalverioMaskTextBox txteBillDt;
        private Liabrary.ZalverioTextBox textFreePcs;
        private Liabrary.ZalverioLabel lblFreePcs;
        private Liabrary.ZalverioTextBox txtNetAmt;
        private Liabrary.ZalverioLabel zalverioLabel21;
        private Liabrary.ZalverioTextBoxColumn ColSrNo;
        private Liabrary.ZalverioComboColumn ColItemCode;
        private Liabrary.ZalverioComboColumn ColItemId;
        private Liabrary.ZalverioComboColumn ColScreenId;
        private Liabrary.ZalverioComboColumn ColItemSubGrpId;
        private Liabrary.ZalverioComboColumn ColLotId;
        private Liabrary.ZalverioTextBoxColumn ColExpDt;
        private Liabrary.ZalverioTextBoxColumn ColPkgDt;
        private Liabrary.ZalverioTextBoxColumn colPCase;
        private Liabrary.ZalverioTextBoxColumn ColBox;
        private Liabrary.ZalverioTextBoxColumn ColPcs;
        private Liabrary.ZalverioTextBoxColumn ColNetPcs;
        private Liabrary.ZalverioTextBoxColumn ColFCase;
        private Liabrary.ZalverioTextBoxColumn ColFBox;
        private Liabrary.ZalverioTextBoxColumn ColFPcs;
        private Liabrary.ZalverioTextBoxColumn ColFNetPcs;
        private Liabrary.ZalverioTextBoxColumn ColMstRate;
        private Liabrary.ZalverioTextBoxColumn ColPackPer;
        private Liabrary.ZalverioTextBoxColumn ColRate;
        private Liabrary.ZalverioTextBoxColumn ColPRate;
        private Liabrary.ZalverioTextBoxColumn ColMrp;
        private Liabrary.ZalverioTextBoxColumn ColNMrpPer;
        private Liabrary.ZalverioTextBoxColumn ColNMrp;
        private Liabrary.ZalverioComboColumn ColRateApp;
        private Liabrary.ZalverioTextBoxColumn ColType;
        private Liabrary.ZalverioTextBoxColumn colAmt;
        private Liabrary.ZalverioTextBoxColumn ColPTR;
        private Liabrary.ZalverioTextBoxColumn ColPTS;
        private Liabrary.ZalverioTextBoxColumn ColDiscPer;
        private Liabrary.ZalverioTextBoxColumn ColDiscAmt;
        private Liabrary.ZalverioTextBoxColumn ColDisc1Per;
        private Liabrary.ZalverioTextBoxColumn ColDisc1Amt;
        private Liabrary.ZalverioTextBoxColumn ColDisc2Per;
        private Liabrary.ZalverioTextBoxColumn ColDisc2Amt;
        private Liabrary.ZalverioTextBoxColumn ColVatPer;
        private Liabrary.ZalverioTextBoxColumn ColVatAmt;
        private Liabrary.ZalverioTextBoxColumn ColCessPer;
        private Liabrary.ZalverioTextBoxColumn ColCessAmt;
        private Liabrary.ZalverioTextBoxColumn ColSGstPer;
        private Liabrary.ZalverioTextBoxColumn ColSGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColCGstPer;
        private Liabrary.ZalverioTextBoxColumn ColCGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColIGstPer;
        private Liabrary.ZalverioTextBoxColumn ColIGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColGAmt;
        private Liabrary.ZalverioTextBoxColumn ColRemarks;
        private Liabrary.ZalverioTextBoxColumn ColGstGAmt;
        private Liabrary.ZalverioTextBoxColumn ColFSGstPer;
        private Liabrary.ZalverioTextBoxColumn ColFSGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColFCGstPer;
        private Liabrary.ZalverioTextBoxColumn ColFCGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColFIGstPer;
        private Liabrary.ZalverioTextBoxColumn ColFIGstAmt;
        private Liabrary.ZalverioTextBoxColumn ColFGstGAmt;
        private Liabrary.ZalverioTextBoxColumn ColVatGAmt;
        private Liabrary.ZalverioTextBoxColumn ColRatePerUnit;
        private Liabrary.ZalverioTextBoxColumn ColSchemeItemDetId;
        private Liabrary.ZalverioTextBoxColumn ColItemGrpId;

        // The bindings go on before frmNavigation's OnLoad, whose OnLoadNav puts the challan
        // in bindingSource.
        protected override void OnLoad(System.EventArgs e)
        {
            if (!DesignMode)
            {
                cboBookId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "BookId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtChlDt.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "ChlDt", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "dd/MM/yyyy"));
                txtChlNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "ChlNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtChlChr.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "ChlChr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboTaxType.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "TaxType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtChlTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "ChlTime", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "hh:mm tt"));
                cboAccId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "AccId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboDAccId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "DAccId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboAgentId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "AgentId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboFromOrdChl.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "FromOrdChl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboRdUrd.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "RdUrd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboLocalOgs.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "LocalOgs", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboTransportId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "TransportId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtLrNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "LrNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtLrDt.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "LrDt", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "dd/MM/yyyy"));
                txtOrderNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "OrderNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboStationId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "StationId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboTStationId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "TStationId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboVehicleId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "VehicleId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboDriverId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "DriverId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboHasteId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "HasteId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                cboCurrencyId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource, "CurrencyId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtCurrencyRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "CurrencyRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtCurrencyAmt.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "CurrencyAmt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtContainerNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "ContainerNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtContainerSealNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "ContainerSealNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtDimension.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "Dimension", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txteBillNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "eBillNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txteBillDt.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "eBillDt", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "dd/MM/yyyy"));
                txtNetAmt.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "NetAmt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                txtRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource, "Remarks", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            }
            base.OnLoad(e);
        }
    }
}
